/*
 * Wraps a native component builder so managed code can add entities and hatches to it, read back
 * the last entity and set builder flags. Every member gets the native pointer from GetImpObj,
 * forwards the call, and ends with GC.KeepAlive so the wrapper stays alive until the native call
 * returns. Entities passed in are handed to the native side by clearing their auto-delete flag
 * first.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpCompBldr")]
  public abstract partial class ComponentBuilder : DisposableWrapper
  {
    /// <summary>
    /// Reinterprets the wrapped pointer as the native builder type; subclasses hide this with
    /// narrowing casts built on it.
    /// </summary>
    internal unsafe AecRcpCompBldr *GetImpObj()
    {
      unsafe
      {
        AecRcpCompBldr *pRet = (AecRcpCompBldr*) this.UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return pRet;
      }
    }

    protected internal ComponentBuilder(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    public unsafe void AddHatchToPreviousBoundary(Hatch newHatch, [MarshalAs(UnmanagedType.U1)] bool makeAssociative)
    {
      // Auto-delete is cleared before the native call so the Hatch wrapper will not free the
      // native hatch the builder now holds; it stays cleared even if Interop.Check then throws.
      Interop.SetAutoDelete(newHatch, false);
      unsafe
      {
        Interop.Check(ComponentBuilder_AddHatchToPreviousBoundary(this.GetImpObj(), newHatch != null ? (AcDbHatch *) newHatch.UnmanagedObject.ToPointer() : null, makeAssociative));
      }
      GC.KeepAlive(this);
    }

    public unsafe void AddHatchToBoundaries(Hatch newHatch, ObjectIdCollection idArray, [MarshalAs(UnmanagedType.U1)] bool makeAssociative, HatchStyle hatchStyle)
    {
      Interop.SetAutoDelete(newHatch, false);
      unsafe
      {
        // A null hatch or a null id collection each become a null pointer; the collection is
        // passed as its own wrapped native array.
        Interop.Check(ComponentBuilder_AddHatchToBoundaries(this.GetImpObj(), newHatch != null ? (AcDbHatch *) newHatch.UnmanagedObject.ToPointer() : null, idArray != null ? (AcDbObjectIdArray *) idArray.UnmanagedObject.ToPointer() : null, makeAssociative, hatchStyle));
      }
      GC.KeepAlive(this);
    }

    public unsafe void AddToDatabase(Entity entity)
    {
      Interop.SetAutoDelete(entity, false);
      unsafe
      {
        Interop.Check(ComponentBuilder_AddToDatabase(this.GetImpObj(), entity != null ? (AcDbEntity *) entity.UnmanagedObject.ToPointer() : null));
      }
      GC.KeepAlive(this);
    }

    public unsafe void AddToDatabaseNoXform(Entity entity)
    {
      Interop.SetAutoDelete(entity, false);
      unsafe
      {
        Interop.Check(ComponentBuilder_AddToDatabaseNoXform(this.GetImpObj(), entity != null ? (AcDbEntity *) entity.UnmanagedObject.ToPointer() : null));
      }
      GC.KeepAlive(this);
    }

    public unsafe Entity GetLastEntity()
    {
      // Wrapped with auto-delete off, so disposing the returned Entity does not free the native
      // entity the builder still refers to.
      Entity ret = (Entity) RXObject.Create((IntPtr) ComponentBuilder_GetLastEntity(this.GetImpObj()), false);
      GC.KeepAlive(this);
      return ret;
    }

    public unsafe void PopXform()
    {
      ComponentBuilder_PopXform(this.GetImpObj());
      GC.KeepAlive(this);
    }

    public unsafe void SetAllowPartial([MarshalAs(UnmanagedType.U1)] bool allowIt)
    {
      ComponentBuilder_SetAllowPartial(this.GetImpObj(), allowIt);
      GC.KeepAlive(this);
    }

    public unsafe void SetAddDetailComponentId([MarshalAs(UnmanagedType.U1)] bool addIt)
    {
      ComponentBuilder_SetAddDetailComponentId(this.GetImpObj(), addIt);
      GC.KeepAlive(this);
    }

    public unsafe void SetAddDetailSubComponentId([MarshalAs(UnmanagedType.U1)] bool addIt)
    {
      ComponentBuilder_SetAddDetailSubComponentId(this.GetImpObj(), addIt);
      GC.KeepAlive(this);
    }
  }
}
