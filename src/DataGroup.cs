/*
 * Sealed wrapper over a native data group that never frees the native object, plus a status-check
 * helper.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpDataGroup")]
  public sealed class DataGroup : DisposableWrapper
  {
    internal unsafe AecRcpDataGroup *GetImpObj()
    {
      unsafe
      {
        AecRcpDataGroup *pRet = (AecRcpDataGroup*) this.UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return pRet;
      }
    }

    protected internal DataGroup(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    /// <summary>
    /// Left empty, so disposing never deletes the native group, whatever autoDelete was passed.
    /// </summary>
    protected sealed override void DeleteUnmanagedObject() {}

    protected void CheckStatus(Acad.ErrorStatus es, [MarshalAs(UnmanagedType.U1)] bool isRequired)
    {
      // Throws only when the status is not OK and the caller marked it required; other failures
      // pass without error.
      if (es != Acad.ErrorStatus.OK && isRequired)
      {
        Interop.ThrowExceptionForErrorStatus((int) es);
      }
      GC.KeepAlive(this);
    }
  }
}
