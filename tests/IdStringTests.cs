/*
 * Checks that IdString has 26 properties and that each returns its own name from the native side.
 */
using Autodesk.Aec.Recipe;
using Xunit;

public class IdStringTests
{
  [Fact]
  public void EachPropertyReturnsTheNativeStringOfItsIndex()
  {
    var properties = typeof(IdString).GetProperties();
    Assert.Equal(26, properties.Length);
    foreach (var property in properties)
    {
      Assert.Equal(property.Name, property.GetValue(null));
    }
  }
}
