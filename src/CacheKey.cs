/*
 * Declares two integer-valued cache keys, tagged with an AutoCAD runtime wrapper attribute.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("CaheKey")]
  public enum CacheKey : int
  {
    CacheForAdd = 1,
    /// <summary>
    /// Zero is the enum default, so an unset CacheKey equals CacheForTool.
    /// </summary>
    CacheForTool = 0,
  }
}
