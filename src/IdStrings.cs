/*
 * Exposes a fixed set of string constants as static properties, each read from its own native
 * getter. The class cannot be instantiated, so the properties are the only way in, and every read
 * builds a new managed string from the native characters.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpIdStr")]
  public sealed partial class IdString
  {
    /// <summary>
    /// Private so IdString serves only as a holder for static members.
    /// </summary>
    private IdString()
    {
    }

    /// <summary>
    /// Getters are numbered from 0 in declaration order: Block reads getter 0 and Washer, declared
    /// last, reads getter 25, so the 26 properties map one-to-one onto getters 0 through 25.
    /// </summary>
    [Category("IdString")]
    public static unsafe string Block { get
    {
      // Characters are copied up to the first null, so callers get an independent string and
      // comparisons with == are by value.
      return new string(IdString_GetString0());
    } }

    /// <summary>
    /// The Category attribute groups these properties under one heading in property browsers.
    /// </summary>
    [Category("IdString")]
    public static unsafe string BlockStart { get
    {
      return new string(IdString_GetString1());
    } }

    [Category("IdString")]
    public static unsafe string BlockEnd { get
    {
      return new string(IdString_GetString2());
    } }

    [Category("IdString")]
    public static unsafe string BlockRepeat { get
    {
      return new string(IdString_GetString3());
    } }

    [Category("IdString")]
    public static unsafe string Boundary { get
    {
      return new string(IdString_GetString4());
    } }

    [Category("IdString")]
    public static unsafe string Breakline { get
    {
      return new string(IdString_GetString5());
    } }

    [Category("IdString")]
    public static unsafe string Columns { get
    {
      return new string(IdString_GetString6());
    } }

    [Category("IdString")]
    public static unsafe string ColumnSpacing { get
    {
      return new string(IdString_GetString7());
    } }

    [Category("IdString")]
    public static unsafe string Filled { get
    {
      return new string(IdString_GetString8());
    } }

    [Category("IdString")]
    public static unsafe string Hatch { get
    {
      return new string(IdString_GetString9());
    } }

    [Category("IdString")]
    public static unsafe string Head { get
    {
      return new string(IdString_GetString10());
    } }

    [Category("IdString")]
    public static unsafe string Hidden { get
    {
      return new string(IdString_GetString11());
    } }

    [Category("IdString")]
    public static unsafe string Holes { get
    {
      return new string(IdString_GetString12());
    } }

    [Category("IdString")]
    public static unsafe string Infill { get
    {
      return new string(IdString_GetString13());
    } }

    [Category("IdString")]
    public static unsafe string Interior { get
    {
      return new string(IdString_GetString14());
    } }

    [Category("IdString")]
    public static unsafe string MInsert { get
    {
      return new string(IdString_GetString15());
    } }

    [Category("IdString")]
    public static unsafe string Nut { get
    {
      return new string(IdString_GetString16());
    } }

    [Category("IdString")]
    public static unsafe string Rows { get
    {
      return new string(IdString_GetString17());
    } }

    [Category("IdString")]
    public static unsafe string RowSpacing { get
    {
      return new string(IdString_GetString18());
    } }

    /// <summary>
    /// Each read allocates a new string, so a value used repeatedly in a loop is cheaper to read
    /// once and keep.
    /// </summary>
    [Category("IdString")]
    public static unsafe string Shaft { get
    {
      return new string(IdString_GetString19());
    } }

    [Category("IdString")]
    public static unsafe string Standard { get
    {
      return new string(IdString_GetString20());
    } }

    [Category("IdString")]
    public static unsafe string Tip { get
    {
      return new string(IdString_GetString21());
    } }

    [Category("IdString")]
    public static unsafe string Web { get
    {
      return new string(IdString_GetString22());
    } }

    [Category("IdString")]
    public static unsafe string Width { get
    {
      return new string(IdString_GetString23());
    } }

    [Category("IdString")]
    public static unsafe string X { get
    {
      return new string(IdString_GetString24());
    } }

    /// <summary>
    /// Washer comes after X in declaration order and so takes the last getter index, 25, not a
    /// position by name.
    /// </summary>
    [Category("IdString")]
    public static unsafe string Washer { get
    {
      return new string(IdString_GetString25());
    } }
  }
}
