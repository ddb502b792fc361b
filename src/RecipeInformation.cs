/*
 * Wraps a native recipe-information object and forwards each call to native code. Each method gets
 * the native pointer through GetImpObj, turns a DBObject into its unmanaged object pointer, and
 * passes it to a NativeMethods call. Four of the five calls hand the native status code to
 * Interop.Check.
 */
namespace Autodesk.Aec.Recipe {
	using global::Autodesk.AutoCAD.DatabaseServices;
	using global::Autodesk.AutoCAD.Runtime;
	using System;
	using System.Runtime.InteropServices;

	[WrapperAttribute("AecRecipeInfo")]
	public class RecipeInformation : RecipeInformationAccess {
		/// <summary>
		/// Reinterprets the base class's native pointer as the recipe-info type, which every native
		/// call below receives.
		/// </summary>
		internal new unsafe AecRecipeInfo* GetImpObj() => (AecRecipeInfo*) base.GetImpObj();

		/// <summary>
		/// The pointer and autoDelete flag go to the base constructor unchanged.
		/// </summary>
		protected internal RecipeInformation(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
		}

		/// <summary>
		/// A null DBObject is sent to native code as a null pointer rather than being rejected
		/// here; SetOnObject and RemoveFromObject do the same.
		/// </summary>
		public new unsafe void GetFromObject(DBObject objectInstance) => Interop.Check((int) NativeMethods.RecipeInfoGetFromObject(this.GetImpObj(), objectInstance != null ? (AcDbObject*) objectInstance.UnmanagedObject.ToPointer() : null));

		public new unsafe void SetOnObject([In, Out] DBObject objectInstance) => Interop.Check((int) NativeMethods.RecipeInfoSetOnObject(this.GetImpObj(), objectInstance != null ? (AcDbObject*) objectInstance.UnmanagedObject.ToPointer() : null));

		public new unsafe void RemoveFromObject(DBObject objectInstance) => Interop.Check((int) NativeMethods.RecipeInfoRemoveFromObject(this.GetImpObj(), objectInstance != null ? (AcDbObject*) objectInstance.UnmanagedObject.ToPointer() : null));

		public new unsafe void LoadRecipeDataFromXML(CacheKey key) => NativeMethods.RecipeInfoLoadRecipeDataFromXml(this.GetImpObj(), (CaheKey) key);

		public new unsafe void SaveRecipeDataToXml(CacheKey key) => Interop.Check((int) NativeMethods.RecipeInfoSaveRecipeDataToXml(this.GetImpObj(), (CaheKey) key));
	}
}
