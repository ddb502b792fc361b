/*
 * Runs native jig operations on a block-definition component builder and reports the outcome as an
 * AutoCAD PromptStatus. Each method passes the jig's native status through
 * ComponentBuilderCreateBreakEntity, then maps that result with
 * RecipeInformationAccess.RecipeStatusToPromptStatus.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRcpJigUtils")]
  public sealed partial class JigUtilities
  {
    internal JigUtilities()
    {
    }

    public static PromptStatus StampIt(ComponentBuilderBlockDefinition componentBuilder)
    {
      unsafe
      {
        // A null builder throws NullReferenceException when GetImpObj is called, before any native
        // code runs.
        return RecipeInformationAccess.RecipeStatusToPromptStatus(JigUtilities_ComponentBuilderCreateBreakEntity(JigUtilities_JigUtilityStampIt(componentBuilder.GetImpObj())));
      }
    }

    public static PromptStatus StampItAndExplode(ComponentBuilderBlockDefinition componentBuilder)
    {
      unsafe
      {
        return RecipeInformationAccess.RecipeStatusToPromptStatus(JigUtilities_ComponentBuilderCreateBreakEntity(JigUtilities_JigUtilityStampAndExplodeIt(componentBuilder.GetImpObj())));
      }
    }

    public static PromptStatus LinearArrayIt(ComponentBuilderBlockDefinition componentBuilder, double width, double spacing)
    {
      unsafe
      {
        return RecipeInformationAccess.RecipeStatusToPromptStatus(JigUtilities_ComponentBuilderCreateBreakEntity(JigUtilities_JigUtilityLinearArrayIt(componentBuilder.GetImpObj(), width, spacing)));
      }
    }

    /// <summary>
    /// Calls the native overload that takes no width or spacing.
    /// </summary>
    public static PromptStatus LinearArrayIt(ComponentBuilderBlockDefinition componentBuilder)
    {
      unsafe
      {
        return RecipeInformationAccess.RecipeStatusToPromptStatus(JigUtilities_ComponentBuilderCreateBreakEntity(JigUtilities_JigUtilityLinearArrayIt(componentBuilder.GetImpObj())));
      }
    }

    /// <summary>
    /// Applies the same two-step conversion to a status obtained elsewhere, so internal callers
    /// report it the same way as the public jig methods.
    /// </summary>
    internal static PromptStatus RcpResult(AecUiPr.Status stat)
    {
      return RecipeInformationAccess.RecipeStatusToPromptStatus(JigUtilities_ComponentBuilderCreateBreakEntity(stat));
    }
  }
}
