/*
 * Tests the component builder wrappers against native builders that HostSide.FromHost makes,
 * checking effects by reading native fields of builders and entities through HostSide.Field.
 * Entities go in through the AddToDatabase calls, hatches are bound to a previous entity or to an
 * id collection, flag setters and transform pops change native fields, and the jigs raise a
 * placement count. Each test makes its own builder and disposes it with using, so no count carries
 * over between tests.
 */
using System;
using Autodesk.Aec.Recipe;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Xunit;

using static HostSide;

public class ComponentBuilderTests
{
  [Fact]
  public void EntitiesAreAppendedAndTheLastComesBackAsItsOwnType()
  {
    using var builder = FromHost<ComponentBuilderCurrentSpace>("AecRcpCompBldrCurSpace");
    Assert.Null(builder.GetLastEntity());
    var hatch = new Hatch();
    IntPtr hatchPointer = hatch.UnmanagedObject;
    builder.AddToDatabase(hatch);
    // Disposing the caller's wrapper after AddToDatabase must not free the native hatch, because
    // the builder then hands back the same pointer, wrapped as a Hatch.
    hatch.Dispose();
    var last = builder.GetLastEntity();
    Assert.IsType<Hatch>(last);
    Assert.Equal(hatchPointer, last.UnmanagedObject);
    builder.AddToDatabaseNoXform(FromHost<Entity>("AcDbEntity"));
    Assert.IsType<Entity>(builder.GetLastEntity());
    Assert.Equal(2, Field(builder, "count"));
    // A null entity ends in an error status, which reaches the test as the host's Exception.
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => builder.AddToDatabase(null));

    NativeHost.Set(builder.UnmanagedObject, "xforms", 2);
    builder.PopXform();
    Assert.Equal(1, Field(builder, "xforms"));
    // Popping at zero leaves the count at 0 rather than going negative.
    builder.PopXform();
    builder.PopXform();
    Assert.Equal(0, Field(builder, "xforms"));
  }

  [Fact]
  public void HatchesAreBoundToThePreviousEntityOrToTheGivenIds()
  {
    using var builder = FromHost<ComponentBuilderBlockDefinition>("AecRcpCompBldrBlkDef");
    // With no previous entity there is no boundary to bind, so the call fails.
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => builder.AddHatchToPreviousBoundary(new Hatch(), true));
    var boundary = FromHost<Entity>("AcDbEntity");
    builder.AddToDatabase(boundary);
    var hatch = new Hatch();
    builder.AddHatchToPreviousBoundary(hatch, true);
    Assert.Equal((long) boundary.UnmanagedObject, Field(hatch, "boundary"));
    Assert.Equal(1, Field(hatch, "associative"));

    using var ids = new ObjectIdCollection();
    var second = new Hatch();
    builder.AddHatchToBoundaries(second, ids, false, HatchStyle.Outer);
    Assert.Equal((long) ids.UnmanagedObject, Field(second, "boundary"));
    Assert.Equal(0, Field(second, "associative"));
    // HatchStyle.Outer crosses as 1 and is stored as the hatch's style.
    Assert.Equal((long) HatchStyle.Outer, Field(second, "style"));
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => builder.AddHatchToBoundaries(new Hatch(), null, false, HatchStyle.Normal));
    Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => builder.AddHatchToBoundaries(null, ids, false, HatchStyle.Normal));
    // The boundary and the two bound hatches make 3, and the failing calls add nothing.
    Assert.Equal(3, Field(builder, "count"));
  }

  [Fact]
  public void OptionsSetTheBuildersFlags()
  {
    using var builder = FromHost<ComponentBuilderCurrentSpace>("AecRcpCompBldrCurSpace");
    builder.SetAllowPartial(true);
    builder.SetAddDetailSubComponentId(true);
    Assert.Equal(1, Field(builder, "allowPartial"));
    Assert.Equal(0, Field(builder, "addComponentId"));
    Assert.Equal(1, Field(builder, "addSubComponentId"));
    builder.SetAddDetailComponentId(true);
    builder.SetAllowPartial(false);
    Assert.Equal(0, Field(builder, "allowPartial"));
    Assert.Equal(1, Field(builder, "addComponentId"));
  }

  [Fact]
  public void GetNewReferenceReturnsAReferenceOfTheBuildersBlock()
  {
    using var builder = FromHost<ComponentBuilderBlockDefinition>("AecRcpCompBldrBlkDef");
    using BlockReference reference = builder.GetNewReference();
    Assert.Equal((long) builder.UnmanagedObject, Field(reference, "block"));
  }

  [Fact]
  public void JigsPlaceTheBlockAsAskedAndReportErrorsAsPromptStatus()
  {
    using var builder = FromHost<ComponentBuilderBlockDefinition>("AecRcpCompBldrBlkDef");
    Assert.Equal(PromptStatus.Error, JigUtilities.StampIt(builder));
    builder.AddToDatabase(new Hatch());
    Assert.Equal(PromptStatus.OK, JigUtilities.StampIt(builder));
    Assert.Equal(PromptStatus.OK, JigUtilities.StampItAndExplode(builder));
    Assert.Equal(PromptStatus.OK, JigUtilities.LinearArrayIt(builder));
    // Each call places one block: the empty-block StampIt failed and added none, then three jigs
    // add three.
    Assert.Equal(3, Field(builder, "placed"));
    Assert.Equal(PromptStatus.OK, JigUtilities.LinearArrayIt(builder, 10, 2.5));
    // Width 10 at spacing 2.5 adds five placements, taking the count from 3 to 8.
    Assert.Equal(8, Field(builder, "placed"));
    Assert.Equal(PromptStatus.Error, JigUtilities.LinearArrayIt(builder, 10, 0));
    Assert.Equal(PromptStatus.Error, JigUtilities.LinearArrayIt(builder, -1, 1));
    Assert.Equal(8, Field(builder, "placed"));
    // A null builder fails in managed code with NullReferenceException, not with the host's status
    // exception.
    Assert.Throws<NullReferenceException>(() => JigUtilities.StampIt(null));
  }
}
