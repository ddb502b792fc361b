/*
 * Sealed recipe options node; it adds only a GetImpObj that narrows the base node pointer, and
 * RecipeInformationAccess wraps one without ownership.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRecipeOptions")]
  public sealed class RecipeOptions : RecipeSpecificationBaseNode
  {
    internal new unsafe AecRecipeOptions *GetImpObj()
    {
      return (AecRecipeOptions*) base.GetImpObj();
    }

    protected internal RecipeOptions(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }
}
