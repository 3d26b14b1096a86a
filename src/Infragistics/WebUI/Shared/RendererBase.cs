namespace Infragistics.WebUI.Shared
{
	using System.Web.UI;

	/// <summary>
	/// Writes the markup of a control.
	/// </summary>
	public abstract class RendererBase
	{
		/// <summary>
		/// Writes the control with the style of its normal state.
		/// </summary>
		/// <param name="writer">The writer of the response.</param>
		/// <param name="style">The style of the normal state, the control's own style included.</param>
		public abstract void Render(HtmlTextWriter writer, Style style);
	}
}
