using Autodesk.AutoCAD.Runtime;

// What the host does: makes a native object and hands its wrapper over, and reads its fields.
static class HostSide
{
  internal static T FromHost<T>(string nativeClass) => (T) (object) RXObject.Create(NativeHost.Create(nativeClass), true);

  internal static long Field(DisposableWrapper wrapper, string name) => (long) NativeHost.Get(wrapper.UnmanagedObject, name);
}
