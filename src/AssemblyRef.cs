internal class AssemblyRef
{
	/// <summary>
	/// Holds the version, culture and public key token shared by the assembly-qualified names
	/// below, which are built from it.
	/// </summary>
	private const string AssemblyVersionString = "Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	/// <summary>
	/// Editors are bound by this name through reflection at design time, so its version and token
	/// must match the deployed design assembly exactly.
	/// </summary>
	public const string Design = "Midenix.WebUI.Design.v12.1, " + AssemblyVersionString;

	public const string DesignDLL = "Midenix.WebUI.WebDataInput.v12.1.Design, " + AssemblyVersionString;

	public const string ImageButtonDesigner = "Infragistics.WebUI.WebDataInput.Design.WebImageButtonDesigner, " + DesignDLL;

	public const string BaseResourceName = "Infragistics.WebUI.WebDataInput.Strings";
}
