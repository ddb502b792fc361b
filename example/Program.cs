// The library's example: a plug-in's calls, printing what comes back.
using System;
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

// Id strings, as a plug-in reads them.
foreach (var property in typeof(IdString).GetProperties())
{
  Console.WriteLine($"IdString.{property.Name} = {property.GetValue(null)}");
}

// The host makes a native builder and hands its wrapper to the plug-in.
using var builder = (ComponentBuilderBlockDefinition) RXObject.Create(NativeHost.Create("AecRcpCompBldrBlkDef"), true);
Console.WriteLine($"StampIt on an empty block: {JigUtilities.StampIt(builder)}");

// Entities and hatches.
builder.AddToDatabase((Entity) RXObject.Create(NativeHost.Create("AcDbEntity"), true));
builder.AddHatchToPreviousBoundary(new Hatch(), true);
Console.WriteLine($"Last entity after a hatch on the previous boundary: {builder.GetLastEntity().GetType().Name}");
using var ids = new ObjectIdCollection();
builder.AddHatchToBoundaries(new Hatch(), ids, false, HatchStyle.Outer);
builder.AddToDatabaseNoXform((Entity) RXObject.Create(NativeHost.Create("AcDbEntity"), true));
Console.WriteLine($"Last entity after AddToDatabaseNoXform: {builder.GetLastEntity().GetType().Name}");
Console.WriteLine($"Entities in the builder: {NativeHost.Get(builder.UnmanagedObject, "count")}");
try
{
  builder.AddToDatabase(null);
}
catch (Autodesk.AutoCAD.Runtime.Exception e)
{
  Console.WriteLine($"AddToDatabase(null): {e.Message}");
}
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
Console.WriteLine($"LinearArrayIt(width 10, spacing 2.5): {JigUtilities.LinearArrayIt(builder, 10, 2.5)}");
Console.WriteLine($"LinearArrayIt(width 10, spacing 0): {JigUtilities.LinearArrayIt(builder, 10, 0)}");
Console.WriteLine($"Blocks placed: {NativeHost.Get(builder.UnmanagedObject, "placed")}");
