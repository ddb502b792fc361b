/*
 * Declares the native entry points that the recipe wrappers call, as P/Invoke imports from one
 * shared native library, with opaque structs typing each pointer argument so that a builder, hatch
 * or identifier pointer cannot be passed where another is expected. Shared functions sit in
 * NativeMethods, while the rest are private imports placed in partial halves of ComponentBuilder,
 * ComponentBuilderBlockDefinition, ComponentIdentifier, JigUtilities and IdString, so each wrapper
 * alone calls its own. Calls that can fail return an int or Acad.ErrorStatus, with 0 for success.
 * Text comes back as native pointers to 16-bit characters. The enums and struct at the end give
 * the types these signatures name.
 */
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  // The native side of the wrappers: every function below is exported by the one native library
  // named in NativeMethods.Library, and every struct is an opaque native type used by pointer only.
  internal struct AecRcpCompBldr {}
  internal struct AecRcpCompBldrBlkDef {}
  internal struct AecRcpCompBldrCurSpace {}
  internal struct AecRcpCompId {}
  internal struct AecRcpDataGroup {}
  internal struct AecRecipeData {}
  internal struct AecRecipeInfo {}
  internal struct AecRecipeInfoAcc {}
  internal struct AecRecipeOptions {}
  internal struct AecRecipeSpecBaseNode {}
  internal struct AcDbHatch {}
  internal struct AcDbEntity {}
  internal struct AcDbObject {}
  internal struct AcDbObjectIdArray {}
  internal struct AcDbDatabase {}

  /// <summary>
  /// The tests map these, through RecipeInformationAccess, to PromptStatus OK, Cancel, Modeless and
  /// Error and back again, with ErrApp being the one paired with Error.
  /// </summary>
  internal enum RcpStatus
  {
    Eok,
    Eek,
    Emodeless,
    ErrApp,
  }

  /// <summary>
  /// With no members it is still an int-sized enum, so any numeric key passed as it reaches the
  /// native side unchanged, and the native side decides which keys it accepts.
  /// </summary>
  internal enum CaheKey {}

  internal static unsafe class NativeMethods
  {
    /// <summary>
    /// NativeHost in the host API imports this same library name, so the objects it makes and the
    /// fields it reads are the ones these functions work on.
    /// </summary>
    internal const string Library = "AecRcpNative";

    /// <summary>
    /// Acad.ErrorStatus names only OK (0), so any other status comes back as an unnamed number,
    /// which Interop.Check turns into an exception.
    /// </summary>
    [DllImport(Library)] internal static extern Acad.ErrorStatus RecipeInfoGetFromObject(AecRecipeInfo *info, AcDbObject *obj);
    [DllImport(Library)] internal static extern Acad.ErrorStatus RecipeInfoSetOnObject(AecRecipeInfo *info, AcDbObject *obj);
    [DllImport(Library)] internal static extern Acad.ErrorStatus RecipeInfoRemoveFromObject(AecRecipeInfo *info, AcDbObject *obj);
    [DllImport(Library)] internal static extern Acad.ErrorStatus RecipeInfoLoadRecipeDataFromXml(AecRecipeInfo *info, CaheKey key);
    [DllImport(Library)] internal static extern Acad.ErrorStatus RecipeInfoSaveRecipeDataToXml(AecRecipeInfo *info, CaheKey key);
    /// <summary>
    /// The tests expect the two data group getters to return different native objects for the same
    /// access object.
    /// </summary>
    [DllImport(Library)] internal static extern AecRcpDataGroup *RecipeInfoAccGetDatabaseData(AecRecipeInfoAcc *info);
    [DllImport(Library)] internal static extern AecRcpDataGroup *RecipeInfoAccGetParameterData(AecRecipeInfoAcc *info);
    [DllImport(Library)] internal static extern AecRecipeData *RecipeInfoAccGetRecipeData(AecRecipeInfoAcc *info);
    [DllImport(Library)] internal static extern AecRecipeOptions *RecipeInfoAccGetRecipeOptions(AecRecipeInfoAcc *info);
    [DllImport(Library)] internal static extern AcDbDatabase *RecipeInfoAccGetDatabase(AecRecipeInfoAcc *info);
  }

  public abstract partial class ComponentBuilder
  {
    /// <summary>
    /// MarshalAs U1 passes each bool as one byte, where the runtime's default would be a four-byte
    /// Win32 BOOL.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentBuilder_AddHatchToPreviousBoundary(AecRcpCompBldr *builder, AcDbHatch *hatch, [MarshalAs(UnmanagedType.U1)] bool makeAssociative);
    /// <summary>
    /// HatchStyle crosses as its int value (Normal 0, Outer 1, Ignore 2), which the tests read back
    /// from the hatch's style field.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentBuilder_AddHatchToBoundaries(AecRcpCompBldr *builder, AcDbHatch *hatch, AcDbObjectIdArray *idArray, [MarshalAs(UnmanagedType.U1)] bool makeAssociative, HatchStyle hatchStyle);
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentBuilder_AddToDatabase(AecRcpCompBldr *builder, AcDbEntity *entity);
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentBuilder_AddToDatabaseNoXform(AecRcpCompBldr *builder, AcDbEntity *entity);
    /// <summary>
    /// Returns null while the builder holds no entity, as the tests check before anything is added.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe AcDbEntity *ComponentBuilder_GetLastEntity(AecRcpCompBldr *builder);
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentBuilder_PopXform(AecRcpCompBldr *builder);
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentBuilder_SetAllowPartial(AecRcpCompBldr *builder, [MarshalAs(UnmanagedType.U1)] bool allowIt);
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentBuilder_SetAddDetailComponentId(AecRcpCompBldr *builder, [MarshalAs(UnmanagedType.U1)] bool addIt);
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentBuilder_SetAddDetailSubComponentId(AecRcpCompBldr *builder, [MarshalAs(UnmanagedType.U1)] bool addIt);
  }

  public partial class ComponentBuilderBlockDefinition
  {
    /// <summary>
    /// The result is typed as a plain entity pointer although the wrapper method hands back a
    /// BlockReference, and the tests find that reference's block field set to the builder.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe AcDbEntity *ComponentBuilderBlockDefinition_GetNewReference(AecRcpCompBldrBlkDef *builder);
  }

  public partial class ComponentIdentifier
  {
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentIdentifier_op_Assign(AecRcpCompId *id, AecRcpCompId *other);
    /// <summary>
    /// Equality comes back as an int, while IsValid below returns a one-byte bool marshalled with
    /// U1.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentIdentifier_op_Equality(AecRcpCompId *id, AecRcpCompId *other);
    [DllImport(NativeMethods.Library)] [return: MarshalAs(UnmanagedType.U1)] private static extern unsafe bool ComponentIdentifier_IsValid(AecRcpCompId *id);
    [DllImport(NativeMethods.Library)] private static extern unsafe void ComponentIdentifier_SetToNull(AecRcpCompId *id);
    /// <summary>
    /// These three return native string objects rather than characters, and UniString_GetBuffer
    /// below takes such a pointer and returns its 16-bit characters.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe ATL.CUniString *ComponentIdentifier_ComponentIdString(AecRcpCompId *id);
    [DllImport(NativeMethods.Library)] private static extern unsafe ATL.CUniString *ComponentIdentifier_GetDatabaseGuid(AecRcpCompId *id);
    [DllImport(NativeMethods.Library)] private static extern unsafe ATL.CUniString *ComponentIdentifier_RecipeIdString(AecRcpCompId *id);
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentIdentifier_GetTableIdentifier(AecRcpCompId *id);
    /// <summary>
    /// The setters return a status, and the tests show a negative table or row ending in an
    /// exception while the stored values stay as they were.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentIdentifier_SetTableIdentifier(AecRcpCompId *id, int tableId);
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentIdentifier_GetRowIdentifier(AecRcpCompId *id);
    [DllImport(NativeMethods.Library)] private static extern unsafe int ComponentIdentifier_SetRowIdentifier(AecRcpCompId *id, int rowId);
    /// <summary>
    /// A C# char is 16 bits, matching the LPWStr text the host passes in when it creates an
    /// identifier.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe char *UniString_GetBuffer(ATL.CUniString *str);
  }

  public sealed partial class JigUtilities
  {
    [DllImport(NativeMethods.Library)] private static extern unsafe AecUiPr.Status JigUtilities_JigUtilityStampIt(AecRcpCompBldrBlkDef *builder);
    [DllImport(NativeMethods.Library)] private static extern unsafe AecUiPr.Status JigUtilities_JigUtilityStampAndExplodeIt(AecRcpCompBldrBlkDef *builder);
    [DllImport(NativeMethods.Library)] private static extern unsafe AecUiPr.Status JigUtilities_JigUtilityLinearArrayIt(AecRcpCompBldrBlkDef *builder);
    /// <summary>
    /// EntryPoint names the spaced export so that this overload can share the C# name, whereas
    /// otherwise both would bind to the unspaced export and this one would call it with two extra
    /// arguments.
    /// </summary>
    [DllImport(NativeMethods.Library, EntryPoint = "JigUtilities_JigUtilityLinearArrayItSpaced")] private static extern unsafe AecUiPr.Status JigUtilities_JigUtilityLinearArrayIt(AecRcpCompBldrBlkDef *builder, double width, double spacing);
    [DllImport(NativeMethods.Library)] private static extern RcpStatus JigUtilities_ComponentBuilderCreateBreakEntity(AecUiPr.Status status);
  }

  public sealed partial class IdString
  {
    /// <summary>
    /// There are twenty-six parameterless exports, numbered 0 to 25, matching the count of IdString
    /// properties in the tests, and each returns a pointer to 16-bit characters.
    /// </summary>
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString0();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString1();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString2();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString3();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString4();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString5();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString6();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString7();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString8();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString9();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString10();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString11();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString12();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString13();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString14();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString15();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString16();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString17();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString18();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString19();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString20();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString21();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString22();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString23();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString24();
    [DllImport(NativeMethods.Library)] private static extern unsafe char *IdString_GetString25();
  }
}

namespace ATL
{
  /// <summary>
  /// Opaque like the structs above, so only pointers to it cross into managed code.
  /// </summary>
  internal struct CUniString {}
}

namespace AecUiPr
{
  /// <summary>
  /// Being empty, it crosses as a plain int, and the jig wrappers report these results as
  /// PromptStatus, OK or Error in the tests.
  /// </summary>
  internal enum Status {}
}

namespace Acad
{
  public enum ErrorStatus
  {
    OK = 0,
  }
}
