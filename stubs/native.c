/* Plain stand-in for the CAD host's native recipe engine: exports the functions that the library's
   [DllImport]s name, doing plain work on their input. It is not the host. Every native object
   begins with a pointer to its class name, the [Wrapper] name of its managed wrapper. */
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

typedef struct Obj {
  char *cls;
} Obj;

/* The host's own side: make and free a native object by class name. */
Obj *Host_Create(const char *cls) {
  Obj *o = calloc(1, sizeof(Obj));
  o->cls = strdup(cls);
  return o;
}

void Host_Free(Obj *o) {
  if (o) {
    free(o->cls);
    free(o);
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
