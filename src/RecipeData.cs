/*
 * Sealed recipe data node that adds only a GetImpObj narrowing the base node pointer to the recipe
 * data type; ownership follows the base node.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRecipeData")]
  public sealed class RecipeData : RecipeSpecificationBaseNode
  {
    internal new unsafe AecRecipeData *GetImpObj()
    {
      return (AecRecipeData*) base.GetImpObj();
    }

    protected internal RecipeData(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }
}
