// The library's example: a plug-in's calls, printing what comes back.
using System;
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

// Id strings, as a plug-in reads them.
foreach (var property in typeof(IdString).GetProperties())
{
  // Each IdString property is static, so GetValue takes null, and the IdString tests expect 26 of
  // them, each returning its own name.
  Console.WriteLine($"IdString.{property.Name} = {property.GetValue(null)}");
}

// The host makes a native builder and hands its wrapper to the plug-in.
using var builder = (ComponentBuilderBlockDefinition) RXObject.Create(NativeHost.Create("AecRcpCompBldrBlkDef"), true);
// Nothing is in the block yet, so the tests lead to Error here, while the same call further down,
// after entities are added, gives OK.
Console.WriteLine($"StampIt on an empty block: {JigUtilities.StampIt(builder)}");

// Entities and hatches.
builder.AddToDatabase((Entity) RXObject.Create(NativeHost.Create("AcDbEntity"), true));
// This must follow the entity added just above, since with no previous entity the call ends in an
// error status and throws.
builder.AddHatchToPreviousBoundary(new Hatch(), true);
Console.WriteLine($"Last entity after a hatch on the previous boundary: {builder.GetLastEntity().GetType().Name}");
using var ids = new ObjectIdCollection();
builder.AddHatchToBoundaries(new Hatch(), ids, false, HatchStyle.Outer);
builder.AddToDatabaseNoXform((Entity) RXObject.Create(NativeHost.Create("AcDbEntity"), true));
Console.WriteLine($"Last entity after AddToDatabaseNoXform: {builder.GetLastEntity().GetType().Name}");
// Four calls above add one entity each (the first entity, both hatches and the NoXform entity), so
// this prints 4, and a failed call adds none.
Console.WriteLine($"Entities in the builder: {NativeHost.Get(builder.UnmanagedObject, "count")}");
PrintError("AddToDatabase(null)", () => builder.AddToDatabase(null));
// The native transform count is set directly so that PopXform has one to pop, and the tests show
// it going from 1 to 0 and staying at 0 when popped again.
NativeHost.Set(builder.UnmanagedObject, "xforms", 1);
builder.PopXform();
Console.WriteLine($"Transforms after PopXform: {NativeHost.Get(builder.UnmanagedObject, "xforms")}");

// Options.
builder.SetAllowPartial(true);
builder.SetAddDetailComponentId(true);
builder.SetAddDetailSubComponentId(false);
foreach (var option in new[] { "allowPartial", "addComponentId", "addSubComponentId" })
{
  Console.WriteLine($"Option {option}: {NativeHost.Get(builder.UnmanagedObject, option)}");
}

// A reference of the builder's block, and the jigs.
using (BlockReference reference = builder.GetNewReference())
{
  Console.WriteLine($"GetNewReference: {reference.GetType().Name}");
}
Console.WriteLine($"StampIt: {JigUtilities.StampIt(builder)}");
Console.WriteLine($"StampItAndExplode: {JigUtilities.StampItAndExplode(builder)}");
Console.WriteLine($"LinearArrayIt: {JigUtilities.LinearArrayIt(builder)}");
// The tests see the spaced array add five placements, while zero spacing returns Error and places
// none, so the count below is 8: one each for the first three jigs plus five.
Console.WriteLine($"LinearArrayIt(width 10, spacing 2.5): {JigUtilities.LinearArrayIt(builder, 10, 2.5)}");
Console.WriteLine($"LinearArrayIt(width 10, spacing 0): {JigUtilities.LinearArrayIt(builder, 10, 0)}");
Console.WriteLine($"Blocks placed: {NativeHost.Get(builder.UnmanagedObject, "placed")}");

// Component identifiers, made by the host for a recipe id and a database GUID.
using var id = (ComponentIdentifier) RXObject.Create(NativeHost.CreateComponentIdentifier("Bolt", "{D1}"), true);
Console.WriteLine($"New identifier valid: {id.IsValid}");
id.TableIdentifier = 3;
id.RowIdentifier = 7;
Console.WriteLine($"Identifier {id.ComponentIdentifierString} (recipe {id.RecipeIdentifierString}, database {id.DatabaseGuid}), valid: {id.IsValid}");
// A negative row ends in an error status, and the tests show the identifier keeping table 3 and
// row 7.
PrintError("RowIdentifier = -1", () => id.RowIdentifier = -1);
using var copy = (ComponentIdentifier) RXObject.Create(NativeHost.CreateComponentIdentifier("Nut", "{D2}"), true);
// op_Assign copies the other identifier into this one and returns this same object, so the first
// equality is False and the second is True.
Console.WriteLine($"Equal before op_Assign: {copy.op_Equality(id)}; after: {copy.op_Assign(id).op_Equality(id)}");
copy.SetToNull();
Console.WriteLine($"After SetToNull: valid {copy.IsValid}, equal {copy.op_Equality(id)}");

// Recipe information, made by the host, and its parts.
using var info = (RecipeInformation) RXObject.Create(NativeHost.Create("AecRecipeInfo"), true);
Console.WriteLine($"Recipe information: {info.DatabaseData.GetType().Name}, {info.ParameterData.GetType().Name}, {info.RecipeData.GetType().Name}, {info.RecipeOptions.GetType().Name}, {info.Database.GetType().Name}");
using var hatch = new Hatch();
// GetFromObject throws for a hatch with no recipe information on it, and RemoveFromObject likewise
// needs a prior SetOnObject.
PrintError("GetFromObject on an object with none", () => info.GetFromObject(hatch));
info.SetOnObject(hatch);
info.GetFromObject(hatch);
info.RemoveFromObject(hatch);
Console.WriteLine("SetOnObject, GetFromObject, RemoveFromObject: OK");
// Loading under a key nothing was saved to leaves the recipe data as it was, so the save comes
// first.
info.SaveRecipeDataToXml(CacheKey.CacheForTool);
info.LoadRecipeDataFromXML(CacheKey.CacheForTool);
Console.WriteLine("SaveRecipeDataToXml and LoadRecipeDataFromXML under CacheForTool: OK");
PrintError("SaveRecipeDataToXml under an unknown key", () => info.SaveRecipeDataToXml((CacheKey) 5));

// Calls that end in an error status print the exception that Interop.Check throws.
static void PrintError(string call, Action action)
{
  try
  {
    action();
  }
  catch (Autodesk.AutoCAD.Runtime.Exception e)
  {
    // Only the host's Exception is caught, whose message is "Error status " followed by the
    // number, and any other exception stops the program.
    Console.WriteLine($"{call}: {e.Message}");
  }
}
