/*
 * Block-definition form of the component builder: it adds GetNewReference, which returns a
 * BlockReference wrapper over a native reference obtained from the builder, and a Create factory
 * that wraps an existing native pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpCompBldrBlkDef")]
  public partial class ComponentBuilderBlockDefinition : ComponentBuilder
  {
    internal new unsafe AecRcpCompBldrBlkDef *GetImpObj()
    {
      return (AecRcpCompBldrBlkDef*) base.GetImpObj();
    }

    internal static ComponentBuilderBlockDefinition Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
    {
      return new ComponentBuilderBlockDefinition(unmanagedPointer, autoDelete);
    }

    protected internal ComponentBuilderBlockDefinition(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    public unsafe BlockReference GetNewReference()
    {
      // Wrapped with auto-delete on, so the returned wrapper, not the builder, owns the native
      // reference.
      BlockReference ret = (BlockReference) RXObject.Create((IntPtr) ComponentBuilderBlockDefinition_GetNewReference(this.GetImpObj()), true);
      GC.KeepAlive(this);
      return ret;
    }
  }
}
