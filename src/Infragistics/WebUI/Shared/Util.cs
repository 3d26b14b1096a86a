namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Web.UI;

	/// <summary>
	/// Helpers shared by the controls.
	/// </summary>
	public static class Util
	{
		/// <summary>
		/// Script and resource helpers of a page.
		/// </summary>
		public static class ClientScript
		{
			/// <summary>
			/// Gets the url under which the page serves a resource embedded in the assembly of the type.
			/// </summary>
			public static string GetWebResourceUrl(Page page, Type type, string resourceName)
			{
				return page.ClientScript.GetWebResourceUrl(type, resourceName);
			}
		}
	}
}
