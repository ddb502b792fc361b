/*
 * Gives managed access to a native recipe information object. The constructor fetches its database
 * data, parameter data, recipe data, options and database once and wraps each without ownership,
 * and the properties return those cached wrappers. Two static helpers translate between recipe
 * status codes and AutoCAD prompt statuses.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.Recipe
{
  [Wrapper("AecRecipeInfoAcc")]
  public class RecipeInformationAccess : DisposableWrapper
  {
    /// <summary>
    /// Filled from the native object when the wrapper is made; the wrappers do not own what they
    /// wrap.
    /// </summary>
    private DataGroup m_dbData;
    /// <summary>
    /// Parameter data, recipe data, options and database follow the same rule as m_dbData.
    /// </summary>
    private DataGroup m_prData;
    private RecipeData m_rcData;
    private RecipeOptions m_rcOpts;
    private Database m_db;

    internal unsafe AecRecipeInfoAcc *GetImpObj()
    {
      unsafe
      {
        AecRecipeInfoAcc *pRet = (AecRecipeInfoAcc*) this.UnmanagedObject.ToPointer();
        GC.KeepAlive(this);
        return pRet;
      }
    }

    protected internal RecipeInformationAccess(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      unsafe
      {
        // The base constructor has already stored the pointer, so GetImpObj works here; each
        // wrapper is made with auto-delete off and kept for the object's life, so every property
        // read returns the same instance.
        m_dbData = (DataGroup) RXObject.Create((IntPtr) NativeMethods.RecipeInfoAccGetDatabaseData(this.GetImpObj()), false);
        m_prData = (DataGroup) RXObject.Create((IntPtr) NativeMethods.RecipeInfoAccGetParameterData(this.GetImpObj()), false);
        m_rcData = (RecipeData) RXObject.Create((IntPtr) NativeMethods.RecipeInfoAccGetRecipeData(this.GetImpObj()), false);
        m_rcOpts = (RecipeOptions) RXObject.Create((IntPtr) NativeMethods.RecipeInfoAccGetRecipeOptions(this.GetImpObj()), false);
        m_db = (Database) RXObject.Create((IntPtr) NativeMethods.RecipeInfoAccGetDatabase(this.GetImpObj()), false);
      }
    }

    [Category("RecipeInformationAccess")]
    public DataGroup DatabaseData { get
    {
      return m_dbData;
    } }

    [Category("RecipeInformationAccess")]
    public DataGroup ParameterData { get
    {
      return m_prData;
    } }

    [Category("RecipeInformationAccess")]
    public RecipeData RecipeData { get
    {
      return m_rcData;
    } }

    [Category("RecipeInformationAccess")]
    public RecipeOptions RecipeOptions { get
    {
      return m_rcOpts;
    } }

    [Category("RecipeInformationAccess")]
    public Database Database { get
    {
      return m_db;
    } }

    internal static PromptStatus RecipeStatusToPromptStatus(RcpStatus status)
    {
		unsafe
		{
			// Eok, Emodeless and Eek map to OK, Modeless and Cancel; every other code becomes
			// Error.
			if (status == RcpStatus.Eok)
			{
				return PromptStatus.OK;
			}
			else if (status == RcpStatus.Emodeless)
			{
				return PromptStatus.Modeless;
			}
			else if (status == RcpStatus.Eek)
			{
				return PromptStatus.Cancel;
			}
			else
			{
				return PromptStatus.Error;
			}
		}
    }

    internal static RcpStatus PromptStatusToRecipeStatus(PromptStatus status)
    {
		unsafe
		{
			if (status == PromptStatus.OK)
			{
				return RcpStatus.Eok;
			}
			else if (status == PromptStatus.Modeless)
			{
				return RcpStatus.Emodeless;
			}
			else if (status == PromptStatus.Cancel)
			{
				return RcpStatus.Eek;
			}
			else
			{
				// Anything other than OK, Modeless or Cancel becomes ErrApp, so the mapping loses
				// detail: any other RcpStatus round-trips to ErrApp, and PromptStatus.Error comes
				// back as Error via ErrApp.
				return RcpStatus.ErrApp;
			}
		}
    }
  }
}
