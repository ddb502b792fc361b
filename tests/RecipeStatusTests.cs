/*
 * Checks the two static RecipeInformationAccess conversions between RcpStatus and PromptStatus in
 * both directions. Each of the four recipe statuses maps to its prompt status and back, with
 * ErrApp paired with Error, and only these four pairs are checked.
 */
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.EditorInput;
using Xunit;

public class RecipeStatusTests
{
  [Fact]
  public void RecipeAndPromptStatusesMapEachWayWithErrorGoingToErrApp()
  {
    Assert.Equal(PromptStatus.OK, RecipeInformationAccess.RecipeStatusToPromptStatus(RcpStatus.Eok));
    Assert.Equal(PromptStatus.Cancel, RecipeInformationAccess.RecipeStatusToPromptStatus(RcpStatus.Eek));
    Assert.Equal(PromptStatus.Modeless, RecipeInformationAccess.RecipeStatusToPromptStatus(RcpStatus.Emodeless));
    Assert.Equal(PromptStatus.Error, RecipeInformationAccess.RecipeStatusToPromptStatus(RcpStatus.ErrApp));
    Assert.Equal(RcpStatus.Eok, RecipeInformationAccess.PromptStatusToRecipeStatus(PromptStatus.OK));
    Assert.Equal(RcpStatus.Eek, RecipeInformationAccess.PromptStatusToRecipeStatus(PromptStatus.Cancel));
    Assert.Equal(RcpStatus.Emodeless, RecipeInformationAccess.PromptStatusToRecipeStatus(PromptStatus.Modeless));
    Assert.Equal(RcpStatus.ErrApp, RecipeInformationAccess.PromptStatusToRecipeStatus(PromptStatus.Error));
  }
}
