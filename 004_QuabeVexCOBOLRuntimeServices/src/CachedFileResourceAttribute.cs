namespace QuabeVex.COBOL.RuntimeServices
{
	using System;
	
	/// <summary>
	/// The CachedFileResourceAttribute this a Resource File metadata attribute, allowing it to be included as part of the compiled assembly. 
    /// This allows the resource to be rehydrated during deployment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
	public class CachedFileResourceAttribute: QuabeVex.COBOL.Info.CachedFileResourceAttribute {
		
		/// <summary>
		/// Constructor with resource name
		/// </summary>
		public CachedFileResourceAttribute(string resourceName) : base(resourceName) {
		}
	}
}
