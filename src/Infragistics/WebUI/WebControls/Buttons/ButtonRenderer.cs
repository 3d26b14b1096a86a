namespace Infragistics.WebUI.WebControls.Buttons
{
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Renders a button as a plain submit input, which posts back with no script.
	/// </summary>
	public class ButtonRenderer : RendererBase
	{
		/// <summary>
		/// The button to render.
		/// </summary>
		protected readonly WebButtonBase owner;

		/// <summary>
		/// Initializes a new instance for the button.
		/// </summary>
		public ButtonRenderer(WebButtonBase owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Writes an input named by the button's UniqueID, with its text and style; a disabled
		/// button gets its disabled appearance and posts nothing.
		/// </summary>
		public override void Render(HtmlTextWriter writer, Style style)
		{
			bool enabled = this.owner.IsEnabledWithParents;

			if ( enabled )
				this.owner.Page.ClientScript.RegisterForEventValidation(this.owner.UniqueID);
			else
			{
				style.CopyFrom(this.owner.DisabledAppearance.Style);
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "submit");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, this.owner.UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.owner.ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, this.owner.Text);

			if ( style.CssClass.Length > 0 )
				writer.AddAttribute(HtmlTextWriterAttribute.Class, style.CssClass);

			string css = this.Css(style);
			if ( css.Length > 0 )
				writer.AddAttribute(HtmlTextWriterAttribute.Style, css);

			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Returns the CSS text of a style, its urls resolved for the button.
		/// </summary>
		protected string Css(Style style)
		{
			return style.GetStyleAttributes(this.owner).Value ?? string.Empty;
		}
	}
}
