/*
 * Sealed component builder for the current space; apart from its narrowing GetImpObj and a Create
 * factory it has no members, so all behaviour comes from the ComponentBuilder base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpCompBldrCurSpace")]
  public sealed class ComponentBuilderCurrentSpace : ComponentBuilder
  {
    internal new unsafe AecRcpCompBldrCurSpace *GetImpObj()
    {
      return (AecRcpCompBldrCurSpace*) base.GetImpObj();
    }

    internal static ComponentBuilderCurrentSpace Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete)
    {
      return new ComponentBuilderCurrentSpace(unmanagedPointer, bAutoDelete);
    }

    protected internal ComponentBuilderCurrentSpace(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }
}
