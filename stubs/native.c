/* Plain stand-in for the CAD host's native recipe engine: exports the functions that the library's
   [DllImport]s name, doing plain work on their input. It is not the host. Every native object
   begins with a pointer to its class name, the [Wrapper] name of its managed wrapper. */
#include <stdbool.h>
#include <stdint.h>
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
  Style, Block, FieldCount };
static const char *fieldNames[FieldCount] = { "count", "xforms", "placed", "allowPartial",
  "addComponentId", "addSubComponentId", "boundary", "associative", "style", "block" };

typedef struct Obj {
  char *cls;
  intptr_t f[FieldCount];
  struct Obj **items; /* a builder's entities, in the order they were added */
} Obj;

/* The host's own side: make and free a native object by class name, and read or set its fields. */
Obj *Host_Create(const char *cls) {
  Obj *o = calloc(1, sizeof(Obj));
  o->cls = strdup(cls);
  return o;
}

void Host_Free(Obj *o) {
  if (o) {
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
