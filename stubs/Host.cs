// Plain stand-in for the CAD host's managed API: only the members that the library calls, so that
// its code builds and runs here. It is not the host; native objects live in the native stand-in
// (native.c), made and freed through NativeHost.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Runtime
{
  public sealed class WrapperAttribute : Attribute
  {
    public WrapperAttribute(string name) { Name = name; }
    public string Name { get; }
  }

  public class Exception : System.Exception
  {
    public Exception(int status) : base("Error status " + status) {}
  }

  public class DisposableWrapper : IDisposable
  {
    internal bool AutoDelete;

    protected DisposableWrapper(IntPtr unmanagedPointer, bool autoDelete)
    {
      UnmanagedObject = unmanagedPointer;
      AutoDelete = autoDelete;
    }

    public IntPtr UnmanagedObject { get; private set; }

    protected virtual void DeleteUnmanagedObject()
    {
      NativeHost.Free(UnmanagedObject);
    }

    public void Dispose()
    {
      if (AutoDelete && UnmanagedObject != IntPtr.Zero)
      {
        DeleteUnmanagedObject();
      }
      UnmanagedObject = IntPtr.Zero;
    }
  }

  public class RXObject : DisposableWrapper
  {
    protected RXObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}

    /// <summary>
    /// Wraps a native object in the loaded type whose [Wrapper] name is the object's class name.
    /// </summary>
    public static DisposableWrapper Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      if (unmanagedPointer == IntPtr.Zero)
      {
        return null;
      }
      string name = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(unmanagedPointer));
      Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
        .First(t => !t.IsAbstract && t.GetCustomAttribute<WrapperAttribute>()?.Name == name);
      return (DisposableWrapper) Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
        null, new object[] { unmanagedPointer, autoDelete }, null);
    }
  }

  public static class Interop
  {
    public static void Check(int status)
    {
      if (status != 0)
      {
        ThrowExceptionForErrorStatus(status);
      }
    }

    public static void SetAutoDelete(DisposableWrapper wrapper, bool autoDelete)
    {
      if (wrapper != null)
      {
        wrapper.AutoDelete = autoDelete;
      }
    }

    public static void ThrowExceptionForErrorStatus(int status)
    {
      throw new Exception(status);
    }
  }

  /// <summary>
  /// The host's own side: makes and frees native objects of the native stand-in by class name, and
  /// reads or sets their fields by name.
  /// </summary>
  public static class NativeHost
  {
    [DllImport("AecRcpNative", EntryPoint = "Host_Create")]
    public static extern IntPtr Create([MarshalAs(UnmanagedType.LPUTF8Str)] string className);

    /// <summary>
    /// Makes a native component identifier for a recipe id and a database GUID.
    /// </summary>
    [DllImport("AecRcpNative", EntryPoint = "Host_CreateComponentId")]
    public static extern IntPtr CreateComponentIdentifier([MarshalAs(UnmanagedType.LPWStr)] string recipeId,
      [MarshalAs(UnmanagedType.LPWStr)] string databaseGuid);

    [DllImport("AecRcpNative", EntryPoint = "Host_Free")]
    public static extern void Free(IntPtr unmanagedObject);

    [DllImport("AecRcpNative", EntryPoint = "Host_Get")]
    public static extern IntPtr Get(IntPtr unmanagedObject, [MarshalAs(UnmanagedType.LPUTF8Str)] string field);

    [DllImport("AecRcpNative", EntryPoint = "Host_Set")]
    public static extern void Set(IntPtr unmanagedObject, [MarshalAs(UnmanagedType.LPUTF8Str)] string field, IntPtr value);
  }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
  using Autodesk.AutoCAD.Runtime;

  [Wrapper("AcDbObject")]
  public class DBObject : RXObject
  {
    protected internal DBObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }

  [Wrapper("AcDbEntity")]
  public class Entity : DBObject
  {
    protected internal Entity(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }

  [Wrapper("AcDbHatch")]
  public class Hatch : Entity
  {
    public Hatch() : this(NativeHost.Create("AcDbHatch"), true) {}

    protected internal Hatch(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }

  [Wrapper("AcDbBlockReference")]
  public class BlockReference : Entity
  {
    protected internal BlockReference(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }

  [Wrapper("AcDbObjectIdArray")]
  public class ObjectIdCollection : DisposableWrapper
  {
    public ObjectIdCollection() : this(NativeHost.Create("AcDbObjectIdArray"), true) {}

    protected internal ObjectIdCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }

  public enum HatchStyle
  {
    Normal,
    Outer,
    Ignore,
  }

  [Wrapper("AcDbDatabase")]
  public sealed class Database : RXObject
  {
    internal Database(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }
}

namespace Autodesk.AutoCAD.EditorInput
{
  public enum PromptStatus
  {
    OK,
    Cancel,
    Error,
    Modeless,
  }
}
