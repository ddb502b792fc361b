// The library's example: a plug-in's calls, printing what comes back.
using System;
using Autodesk.Aec.Recipe;

// Id strings, as a plug-in reads them.
foreach (var property in typeof(IdString).GetProperties())
{
  Console.WriteLine($"IdString.{property.Name} = {property.GetValue(null)}");
}
