/*
 * Tests the component identifier wrapper on native identifiers the host makes for a recipe id and
 * a database GUID: when an identifier becomes valid, what its strings give, how rejected setters
 * leave it, and how op_Assign and op_Equality behave.
 */
using System;
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.Runtime;
using Xunit;

public class ComponentIdentifierTests
{
  /// <summary>
  /// A negative table, the default, leaves both table and row unset, so the identifier stays
  /// invalid.
  /// </summary>
  static ComponentIdentifier FromHost(string recipeId, string databaseGuid, long table = -1, long row = -1)
  {
    var id = (ComponentIdentifier) RXObject.Create(NativeHost.CreateComponentIdentifier(recipeId, databaseGuid), true);
    if (table >= 0)
    {
      id.TableIdentifier = table;
      id.RowIdentifier = row;
    }
    return id;
  }

  [Fact]
  public void TableAndRowMakeItValidAndItsStrings()
  {
    using var id = FromHost("Bolt", "{G1}");
    Assert.False(id.IsValid);
    id.TableIdentifier = 3;
    Assert.False(id.IsValid);
    id.RowIdentifier = 7;
    Assert.True(id.IsValid);
    Assert.Equal((3, 7), (id.TableIdentifier, id.RowIdentifier));
    Assert.Equal("Bolt", id.RecipeIdentifierString);
    Assert.Equal("{G1}", id.DatabaseGuid);
    // The component string joins GUID, table and row with slashes, and the recipe id is not part
    // of it.
    Assert.Equal("{G1}/3/7", id.ComponentIdentifierString);
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => id.TableIdentifier = -1);
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => id.RowIdentifier = -2);
    Assert.Equal((3, 7), (id.TableIdentifier, id.RowIdentifier));
    id.SetToNull();
    Assert.False(id.IsValid);
  }

  [Fact]
  public void AssignCopiesAllAndEqualityComparesGuidRecipeTableAndRow()
  {
    using var id = FromHost("Bolt", "{G1}", 3, 7);
    using var copy = FromHost("Nut", "{G2}");
    Assert.False(copy.op_Equality(id));
    Assert.Same(copy, copy.op_Assign(id));
    Assert.True(copy.op_Equality(id));
    Assert.Equal("{G1}/3/7 Bolt", copy.ComponentIdentifierString + " " + copy.RecipeIdentifierString);
    Assert.False(id.op_Equality(null));
    Assert.Throws<ArgumentNullException>(() => copy.op_Assign(null));
    // Each of these differs from id in exactly one of recipe, GUID, table and row, so all four
    // must compare unequal.
    foreach (var other in new[] { FromHost("Nut", "{G1}", 3, 7), FromHost("Bolt", "{G2}", 3, 7), FromHost("Bolt", "{G1}", 4, 7), FromHost("Bolt", "{G1}", 3, 8) })
    {
      Assert.False(id.op_Equality(other));
      other.Dispose();
    }
  }
}
