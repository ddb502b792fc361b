/*
 * Abstract base for recipe specification nodes: it exposes the native node pointer and a status
 * check, and its empty DeleteUnmanagedObject means disposal does not free the native node unless a
 * subclass overrides it.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRecipeSpecBaseNode")]
  public abstract class RecipeSpecificationBaseNode : RXObject
  {
    internal unsafe AecRecipeSpecBaseNode *GetImpObj()
    {
      unsafe
      {
        AecRecipeSpecBaseNode *pRet = (AecRecipeSpecBaseNode*) this.UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return pRet;
      }
    }

    /// <summary>
    /// private protected limits construction to subclasses in this assembly.
    /// </summary>
    private protected RecipeSpecificationBaseNode(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    private protected void CheckStatus(Acad.ErrorStatus es, [MarshalAs(UnmanagedType.U1)] bool isRequired)
    {
      if (es != Acad.ErrorStatus.OK && isRequired)
      {
        Interop.ThrowExceptionForErrorStatus((int) es);
      }
      GC.KeepAlive(this);
    }

    protected override void DeleteUnmanagedObject() {}
  }
}
