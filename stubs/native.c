/* Plain stand-in for the CAD host's native recipe engine: exports the functions that the library's
   [DllImport]s name, doing plain work on their input. It is not the host. Every native object
   begins with a pointer to its class name, the [Wrapper] name of its managed wrapper. */
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

/* Error statuses: 0 is OK. */
enum { Ok, NullPointer, InvalidInput };

/* Jig (UI) statuses, converted to the library's RcpStatus by JigUtilities. */
enum { UiNormal, UiCancel, UiModeless, UiError };
enum { Eok, Eek, Emodeless, ErrApp };

/* An object's counters, flags and links, each readable and settable by the host under its name. */
enum { Count, Xforms, Placed, AllowPartial, AddComponentId, AddSubComponentId, Boundary, Associative,
  Style, Block, Table, Row, FieldCount };
static const char *fieldNames[FieldCount] = { "count", "xforms", "placed", "allowPartial",
  "addComponentId", "addSubComponentId", "boundary", "associative", "style", "block", "table", "row" };

/* A component identifier's strings: the recipe id, the database GUID and the identifier's own. */
enum { RecipeId, DatabaseGuid, IdText };

/* Recipe information: its database data, parameter data, recipe data and recipe options. */
enum { DatabaseData, ParameterData, RecipeDataNode, RecipeOptionsNode, PartCount };

typedef struct Obj {
  char *cls;
  intptr_t f[FieldCount];
  struct Obj **items; /* a builder's entities, in the order they were added */
  char16_t *str[3]; /* a component identifier's strings; &str[i] is the host's string object */
  struct Obj *parts[PartCount]; /* recipe information, or what is attached to a drawing object */
  struct Obj *db;
} Obj;

static Obj *drawing; /* the host's one open drawing */

/* The host's own side: make and free a native object by class name, and read or set its fields. */
Obj *Host_Create(const char *cls) {
  Obj *o = calloc(1, sizeof(Obj));
  o->cls = strdup(cls);
  if (strncmp(cls, "AecRecipeInfo", 13) == 0) {
    static const char *partClasses[PartCount] = { "AecRcpDataGroup", "AecRcpDataGroup", "AecRecipeData",
      "AecRecipeOptions" };
    for (int i = 0; i < PartCount; i++) {
      o->parts[i] = Host_Create(partClasses[i]);
    }
    o->db = drawing ? drawing : (drawing = Host_Create("AcDbDatabase"));
  }
  return o;
}

static size_t U16Len(const char16_t *s) {
  size_t n = 0;
  while (s[n]) {
    n++;
  }
  return n;
}

static char16_t *U16Dup(const char16_t *s) {
  size_t n = U16Len(s);
  return memcpy(malloc((n + 1) * sizeof(char16_t)), s, (n + 1) * sizeof(char16_t));
}

Obj *Host_CreateComponentId(const char16_t *recipeId, const char16_t *databaseGuid) {
  Obj *id = Host_Create("AecRcpCompId");
  id->str[RecipeId] = U16Dup(recipeId);
  id->str[DatabaseGuid] = U16Dup(databaseGuid);
  id->f[Table] = id->f[Row] = -1;
  return id;
}

/* Recipe information's parts are shared once copied, so they are not freed with it. */
void Host_Free(Obj *o) {
  if (o) {
    for (int i = 0; i < 3; i++) {
      free(o->str[i]);
    }
    free(o->items);
    free(o->cls);
    free(o);
  }
}

static intptr_t *Field(Obj *o, const char *name) {
  for (int i = 0; i < FieldCount; i++) {
    if (strcmp(fieldNames[i], name) == 0) {
      return &o->f[i];
    }
  }
  abort();
}

intptr_t Host_Get(Obj *o, const char *name) { return *Field(o, name); }
void Host_Set(Obj *o, const char *name, intptr_t value) { *Field(o, name) = value; }

/* Component builders: a builder holds the entities added to it, in order, and its options. */
static int Append(Obj *b, Obj *e) {
  if (!e) {
    return NullPointer;
  }
  b->items = realloc(b->items, (b->f[Count] + 1) * sizeof(Obj *));
  b->items[b->f[Count]++] = e;
  return Ok;
}

int ComponentBuilder_AddToDatabase(Obj *b, Obj *e) { return Append(b, e); }
int ComponentBuilder_AddToDatabaseNoXform(Obj *b, Obj *e) { return Append(b, e); }
Obj *ComponentBuilder_GetLastEntity(Obj *b) { return b->f[Count] ? b->items[b->f[Count] - 1] : NULL; }

void ComponentBuilder_PopXform(Obj *b) {
  if (b->f[Xforms] > 0) {
    b->f[Xforms]--;
  }
}

int ComponentBuilder_AddHatchToPreviousBoundary(Obj *b, Obj *hatch, bool associative) {
  if (!hatch) {
    return NullPointer;
  }
  if (!b->f[Count]) {
    return InvalidInput;
  }
  hatch->f[Boundary] = (intptr_t) b->items[b->f[Count] - 1];
  hatch->f[Associative] = associative;
  return Append(b, hatch);
}

int ComponentBuilder_AddHatchToBoundaries(Obj *b, Obj *hatch, Obj *ids, bool associative, int style) {
  if (!hatch || !ids) {
    return NullPointer;
  }
  hatch->f[Boundary] = (intptr_t) ids;
  hatch->f[Associative] = associative;
  hatch->f[Style] = style;
  return Append(b, hatch);
}

void ComponentBuilder_SetAllowPartial(Obj *b, bool allow) { b->f[AllowPartial] = allow; }
void ComponentBuilder_SetAddDetailComponentId(Obj *b, bool add) { b->f[AddComponentId] = add; }
void ComponentBuilder_SetAddDetailSubComponentId(Obj *b, bool add) { b->f[AddSubComponentId] = add; }

Obj *ComponentBuilderBlockDefinition_GetNewReference(Obj *b) {
  Obj *r = Host_Create("AcDbBlockReference");
  r->f[Block] = (intptr_t) b;
  return r;
}

/* Jigs, with no user at the screen: the block is placed at once, as many times as asked. */
static int Place(Obj *b, intptr_t times) {
  if (!b->f[Count]) {
    return UiError;
  }
  b->f[Placed] += times;
  return UiNormal;
}

int JigUtilities_JigUtilityStampIt(Obj *b) { return Place(b, 1); }
int JigUtilities_JigUtilityStampAndExplodeIt(Obj *b) { return Place(b, 1); }
int JigUtilities_JigUtilityLinearArrayIt(Obj *b) { return Place(b, 1); }

int JigUtilities_JigUtilityLinearArrayItSpaced(Obj *b, double width, double spacing) {
  if (spacing <= 0 || width < 0) {
    return UiError;
  }
  return Place(b, (intptr_t) (width / spacing) + 1);
}

int JigUtilities_ComponentBuilderCreateBreakEntity(int status) {
  switch (status) {
    case UiNormal: return Eok;
    case UiCancel: return Eek;
    case UiModeless: return Emodeless;
    default: return ErrApp;
  }
}

/* Id strings, by the index of IdString's property of the same name. */
static const char16_t *idStrings[] = {
  u"Block", u"BlockStart", u"BlockEnd", u"BlockRepeat", u"Boundary", u"Breakline", u"Columns",
  u"ColumnSpacing", u"Filled", u"Hatch", u"Head", u"Hidden", u"Holes", u"Infill", u"Interior",
  u"MInsert", u"Nut", u"Rows", u"RowSpacing", u"Shaft", u"Standard", u"Tip", u"Web", u"Width",
  u"X", u"Washer",
};

#define ID_STRING(n) const char16_t *IdString_GetString##n(void) { return idStrings[n]; }
ID_STRING(0) ID_STRING(1) ID_STRING(2) ID_STRING(3) ID_STRING(4) ID_STRING(5) ID_STRING(6)
ID_STRING(7) ID_STRING(8) ID_STRING(9) ID_STRING(10) ID_STRING(11) ID_STRING(12) ID_STRING(13)
ID_STRING(14) ID_STRING(15) ID_STRING(16) ID_STRING(17) ID_STRING(18) ID_STRING(19) ID_STRING(20)
ID_STRING(21) ID_STRING(22) ID_STRING(23) ID_STRING(24) ID_STRING(25)

/* Component identifiers: a table and row id (-1 while unset) with the recipe id and database GUID. */
char16_t *UniString_GetBuffer(char16_t **str) { return *str; }
char16_t **ComponentIdentifier_GetDatabaseGuid(Obj *id) { return &id->str[DatabaseGuid]; }
char16_t **ComponentIdentifier_RecipeIdString(Obj *id) { return &id->str[RecipeId]; }

char16_t **ComponentIdentifier_ComponentIdString(Obj *id) {
  char ids[48];
  int n = snprintf(ids, sizeof ids, "/%ld/%ld", (long) id->f[Table], (long) id->f[Row]);
  size_t g = U16Len(id->str[DatabaseGuid]);
  free(id->str[IdText]);
  id->str[IdText] = malloc((g + n + 1) * sizeof(char16_t));
  memcpy(id->str[IdText], id->str[DatabaseGuid], g * sizeof(char16_t));
  for (int i = 0; i <= n; i++) {
    id->str[IdText][g + i] = ids[i];
  }
  return &id->str[IdText];
}

int ComponentIdentifier_GetTableIdentifier(Obj *id) { return id->f[Table]; }
int ComponentIdentifier_GetRowIdentifier(Obj *id) { return id->f[Row]; }

static int SetId(Obj *id, int field, int value) {
  if (value < 0) {
    return InvalidInput;
  }
  id->f[field] = value;
  return Ok;
}

int ComponentIdentifier_SetTableIdentifier(Obj *id, int table) { return SetId(id, Table, table); }
int ComponentIdentifier_SetRowIdentifier(Obj *id, int row) { return SetId(id, Row, row); }
bool ComponentIdentifier_IsValid(Obj *id) { return id->f[Table] >= 0 && id->f[Row] >= 0; }
void ComponentIdentifier_SetToNull(Obj *id) { id->f[Table] = id->f[Row] = -1; }

void ComponentIdentifier_op_Assign(Obj *id, Obj *other) {
  for (int i = RecipeId; i <= DatabaseGuid; i++) {
    free(id->str[i]);
    id->str[i] = U16Dup(other->str[i]);
  }
  id->f[Table] = other->f[Table];
  id->f[Row] = other->f[Row];
}

static int U16Equal(const char16_t *a, const char16_t *b) {
  while (*a && *a == *b) {
    a++, b++;
  }
  return *a == *b;
}

int ComponentIdentifier_op_Equality(Obj *id, Obj *other) {
  return U16Equal(id->str[DatabaseGuid], other->str[DatabaseGuid]) && U16Equal(id->str[RecipeId], other->str[RecipeId])
    && id->f[Table] == other->f[Table] && id->f[Row] == other->f[Row];
}

/* Recipe information access: the native object's parts and its database. */
Obj *RecipeInfoAccGetDatabaseData(Obj *info) { return info->parts[DatabaseData]; }
Obj *RecipeInfoAccGetParameterData(Obj *info) { return info->parts[ParameterData]; }
Obj *RecipeInfoAccGetRecipeData(Obj *info) { return info->parts[RecipeDataNode]; }
Obj *RecipeInfoAccGetRecipeOptions(Obj *info) { return info->parts[RecipeOptionsNode]; }
Obj *RecipeInfoAccGetDatabase(Obj *info) { return info->db; }

/* Recipe information on drawing objects and in the host's XML cache, one entry per cache key:
   attaching or storing copies the information's parts, reading them back copies them again. */
static Obj xmlCache[2];

static int HasParts(Obj *o) {
  return !o ? NullPointer : !o->parts[DatabaseData] ? InvalidInput : Ok;
}

static int CopyParts(Obj *to, Obj *from) {
  int status = to ? HasParts(from) : NullPointer;
  if (status == Ok) {
    memcpy(to->parts, from->parts, sizeof to->parts);
  }
  return status;
}

int RecipeInfoSetOnObject(Obj *info, Obj *obj) { return CopyParts(obj, info); }
int RecipeInfoGetFromObject(Obj *info, Obj *obj) { return CopyParts(info, obj); }

int RecipeInfoRemoveFromObject(Obj *info, Obj *obj) {
  int status = HasParts(obj);
  if (status == Ok) {
    memset(obj->parts, 0, sizeof obj->parts);
  }
  return status;
}

int RecipeInfoSaveRecipeDataToXml(Obj *info, int key) {
  return key == 0 || key == 1 ? CopyParts(&xmlCache[key], info) : InvalidInput;
}

int RecipeInfoLoadRecipeDataFromXml(Obj *info, int key) {
  return key == 0 || key == 1 ? CopyParts(info, &xmlCache[key]) : InvalidInput;
}
