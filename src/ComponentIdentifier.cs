/*
 * Wraps a native component identifier, exposing its string forms, table and row numbers and
 * validity, plus assignment and equality that delegate to native operators. Every member reads the
 * native pointer through GetImpObj and keeps the wrapper alive until the native call finishes;
 * string properties copy into a new managed string on each read.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpCompId")]
  public partial class ComponentIdentifier : DisposableWrapper
  {
    internal unsafe AecRcpCompId *GetImpObj()
    {
      unsafe
      {
        AecRcpCompId *pRet = (AecRcpCompId*) this.UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return pRet;
      }
    }

    protected internal ComponentIdentifier(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    [SpecialName]
    public unsafe ComponentIdentifier op_Assign(ComponentIdentifier componentIdentifier)
    {
      // Null is rejected up front, so the native assignment always receives a real identifier.
      if (componentIdentifier == null)
      {
        throw new ArgumentNullException("componentIdentifier");
      }
      // Copies the other identifier into this one's native object and returns this, which allows
      // chained assignment.
      ComponentIdentifier_op_Assign(this.GetImpObj(), componentIdentifier != null ? (AecRcpCompId *) componentIdentifier.UnmanagedObject.ToPointer() : null);
      GC.KeepAlive(this);
      return this;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool op_Equality(ComponentIdentifier componentIdentifier)
    {
      bool ret = false;
      // A null argument compares as unequal without touching native code; otherwise the native
      // result counts as true when non-zero.
      if (componentIdentifier != null)
      {
        ret = ComponentIdentifier_op_Equality(this.GetImpObj(), componentIdentifier != null ? (AecRcpCompId *) componentIdentifier.UnmanagedObject.ToPointer() : null) != 0;
      }
      GC.KeepAlive(this);
      return ret;
    }

    [Category("Miscellaneous")]
    public unsafe bool IsValid { [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool ret = ComponentIdentifier_IsValid(this.GetImpObj());
      GC.KeepAlive(this);
      return ret;
    } }

    public unsafe void SetToNull()
    {
      ComponentIdentifier_SetToNull(this.GetImpObj());
      GC.KeepAlive(this);
    }

    [Category("Miscellaneous")]
    public unsafe string ComponentIdentifierString { get
    {
      // new string(char*) copies characters up to the first null, so the returned string does not
      // depend on the native buffer afterwards.
      string ret = new string(UniString_GetBuffer((ATL.CUniString *) ComponentIdentifier_ComponentIdString(GetImpObj())));
      GC.KeepAlive(this);
      return ret;
    } }

    [Category("Miscellaneous")]
    public unsafe string DatabaseGuid { get
    {
      string ret = new string(UniString_GetBuffer((ATL.CUniString *) ComponentIdentifier_GetDatabaseGuid(GetImpObj())));
      GC.KeepAlive(this);
      return ret;
    } }

    [Category("Miscellaneous")]
    public unsafe long TableIdentifier { get
    {
      long ret = ComponentIdentifier_GetTableIdentifier(this.GetImpObj());
      GC.KeepAlive(this);
      return ret;
    } set
    {
      // The long value is cast to int unchecked, so only its low 32 bits reach native code:
      // 4294967297 would be stored as 1.
      Interop.Check(ComponentIdentifier_SetTableIdentifier(this.GetImpObj(), (int) value));
      GC.KeepAlive(this);
    } }

    [Category("Miscellaneous")]
    public unsafe long RowIdentifier { get
    {
      long ret = ComponentIdentifier_GetRowIdentifier(this.GetImpObj());
      GC.KeepAlive(this);
      return ret;
    } set
    {
      // Same narrowing as TableIdentifier: values outside the int range lose their high bits.
      Interop.Check(ComponentIdentifier_SetRowIdentifier(this.GetImpObj(), (int) value));
      GC.KeepAlive(this);
    } }

    [Category("Miscellaneous")]
    public unsafe string RecipeIdentifierString { get
    {
      string ret = new string(UniString_GetBuffer((ATL.CUniString *) ComponentIdentifier_RecipeIdString(GetImpObj())));
      GC.KeepAlive(this);
      return ret;
    } }
  }
}
