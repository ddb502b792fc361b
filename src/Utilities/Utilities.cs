/*
 * Four sealed classes with private constructors and no members; they can be neither instantiated
 * nor derived from.
 */
namespace Autodesk.Aec.Recipe.Utilities
{
  public sealed class Database
  {
    private Database()
    {
    }
  }

  public sealed class Palette
  {
    private Palette()
    {
    }
  }

  public sealed class Recipe
  {
    private Recipe()
    {
    }
  }

  public sealed class Jig
  {
    private Jig()
    {
    }
  }
}
