/*
 * Tests recipe information wrappers over native objects from HostSide.FromHost: the access
 * wrapper's getters, attaching information to a hatch and reading it into a second object, and
 * saving and loading recipe data through the XML cache by key. Results are compared by native
 * pointer, with RecipeDataNow reading each one through a fresh wrapper made after the change.
 */
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Xunit;
using static HostSide;

public class RecipeInformationTests
{
  // Reads the recipe data through a new wrapper of the same native object, made after it changed.
  static RecipeData RecipeDataNow(RecipeInformation info) => ((RecipeInformation) RXObject.Create(info.UnmanagedObject, false)).RecipeData;

  [Fact]
  public void AccessGivesTheNativeObjectsDataGroupsNodesAndDatabase()
  {
    using var access = FromHost<RecipeInformationAccess>("AecRecipeInfoAcc");
    Assert.IsType<DataGroup>(access.DatabaseData);
    Assert.IsType<DataGroup>(access.ParameterData);
    Assert.NotEqual(access.DatabaseData.UnmanagedObject, access.ParameterData.UnmanagedObject);
    Assert.IsType<RecipeData>(access.RecipeData);
    Assert.IsType<RecipeOptions>(access.RecipeOptions);
    Assert.IsType<Database>(access.Database);
  }

  [Fact]
  public void InformationIsAttachedToObjectsReadBackAndRemoved()
  {
    using var info = FromHost<RecipeInformation>("AecRecipeInfo");
    using var reader = FromHost<RecipeInformation>("AecRecipeInfo");
    using var hatch = new Hatch();
    // Until information is set on the hatch, getting or removing it fails, and a null object fails
    // too.
    Assert.Throws<Exception>(() => reader.GetFromObject(hatch));
    Assert.Throws<Exception>(() => reader.GetFromObject(null));
    Assert.Throws<Exception>(() => reader.RemoveFromObject(hatch));
    info.SetOnObject(hatch);
    reader.GetFromObject(hatch);
    // After GetFromObject, the reader's recipe data is the very native object that info set on the
    // hatch.
    Assert.Equal(info.RecipeData.UnmanagedObject, RecipeDataNow(reader).UnmanagedObject);
    reader.RemoveFromObject(hatch);
    Assert.Throws<Exception>(() => reader.GetFromObject(hatch));
  }

  [Fact]
  public void InformationIsSavedToAndLoadedFromTheXmlCacheByKey()
  {
    using var info = FromHost<RecipeInformation>("AecRecipeInfo");
    using var reader = FromHost<RecipeInformation>("AecRecipeInfo");
    var own = reader.RecipeData.UnmanagedObject;
    info.SaveRecipeDataToXml(CacheKey.CacheForAdd);
    reader.LoadRecipeDataFromXML(CacheKey.CacheForTool);
    // Nothing was saved under CacheForTool, so loading it leaves the reader's own recipe data in
    // place.
    Assert.Equal(own, RecipeDataNow(reader).UnmanagedObject);
    reader.LoadRecipeDataFromXML(CacheKey.CacheForAdd);
    Assert.Equal(info.RecipeData.UnmanagedObject, RecipeDataNow(reader).UnmanagedObject);
    Assert.Throws<Exception>(() => info.SaveRecipeDataToXml((CacheKey) 2));
  }
}
