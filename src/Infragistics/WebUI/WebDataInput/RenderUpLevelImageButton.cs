// The images of the XP and Mac presets, served from the assembly.
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP1.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP1w.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP1h.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP1wh.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP2.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP2w.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP2h.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP2wh.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP3.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP3w.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP3h.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP3wh.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP4.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP4w.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP4h.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP4wh.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP5.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP5w.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP5h.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butXP5wh.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butMac1.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butMac2.gif", "image/gif")]
[assembly: System.Web.UI.WebResource(Infragistics.WebUI.WebDataInput.WebImageButton.ResImagePath + "ig_butMac4.gif", "image/gif")]

namespace Infragistics.WebUI.WebDataInput
{
	using System.Drawing;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using Infragistics.WebUI.WebControls.Buttons;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Renders a <see cref="WebImageButton"/> for a browser that runs script: one button element
	/// that posts back by script, with CSS rules for the appearance of each state and its rounded
	/// corners drawn by images or by table cells.
	/// </summary>
	public class RenderUpLevelImageButton : ButtonRenderer
	{
		/// <summary>
		/// The selector of each state after the button's id: normal, hover, focus, pressed and disabled.
		/// </summary>
		private static readonly string[] States = { "", ":hover", ":focus", ":active", "" };

		/// <summary>
		/// The CSS of each <see cref="ButtonContentShiftType"/>.
		/// </summary>
		private static readonly string[] Shifts = { "", "position:relative;left:-1px;top:-1px;",
			"position:relative;left:1px;top:1px;", "position:relative;left:0;top:0;" };

		/// <summary>
		/// The cells of an image button and the part of the image that each shows.
		/// </summary>
		private static readonly string[,] ImageCells = { { "igb_b", "left top" }, { "igb_r", "right top" },
			{ "igb_bt", "left bottom" }, { "igb_c", "right bottom" } };

		/// <summary>
		/// Initializes a new instance for the button.
		/// </summary>
		public RenderUpLevelImageButton(WebImageButton owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Writes the style block of the states, then the button.
		/// </summary>
		public override void Render(HtmlTextWriter writer, Style style)
		{
			WebButtonBase b = this.owner;
			bool enabled = b.IsEnabledWithParents;
			string image = b.GetRoundedImage();
			bool table = image == null && b.IsRoundedTable();
			string id = "#" + b.ClientID;
			ButtonAppearance[] appearances = { b.Appearance, b.HoverAppearance, b.FocusAppearance, b.PressedAppearance, b.DisabledAppearance };
			StringBuilder css = new StringBuilder();

			// A button element keeps the browser's own look where no appearance replaces it.
			Rule(css, id, "display:inline-block;padding:0;text-align:center;vertical-align:middle;cursor:" + ( enabled ? "pointer;" : "default;" )
				+ ( ( image != null || table ) ? "border:none;background:none;" : string.Empty )
				+ ( ( image != null ) ? string.Format(CultureInfo.InvariantCulture, "max-width:{0}px;max-height:{1}px;",
					b.GetRoundedWidthHeight(true, true), b.GetRoundedWidthHeight(false, true)) : string.Empty ));
			Rule(css, id + " .igb_i", "padding:2px 6px;white-space:nowrap");

			for ( int state = 0; state < 5; state++ )
			{
				// Enabled: normal, hover, focus and pressed; disabled: normal, then disabled over it.
				if ( enabled ? state == 4 : state % 4 != 0 )
					continue;

				Style s = ( state == 0 ) ? style : appearances[state].Style;
				string selector = id + States[state];
				Style inner = new Style();
				inner.BorderDetails.CopyFrom(appearances[state].InnerBorder);

				Rule(css, selector, this.Css(( image != null || table ) ? Plain(s) : s));
				Rule(css, selector + " .igb_i", this.Css(inner) + Shifts[(int)appearances[state].ContentShift]);

				// The normal image is already that of the disabled state when the button is disabled.
				string url = ( state == 0 ) ? image : ( state < 4 ) ? b.GetRoundedImageAt(state) : null;
				if ( image != null && !string.IsNullOrEmpty(url) )
				{
					if ( state != 0 )
						url = b.ImagePath(url);

					for ( int i = 0; i < 4; i++ )
						Rule(css, selector + " ." + ImageCells[i, 0], "background:url(" + url + ") no-repeat " + ImageCells[i, 1]);
				}

				if ( table && !s.BackColor.IsEmpty )
					Rule(css, selector + " .igb_b", "background-color:" + ColorTranslator.ToHtml(s.BackColor));
				if ( table && !s.BorderColor.IsEmpty )
					Rule(css, selector + " .igb_e", "background-color:" + ColorTranslator.ToHtml(s.BorderColor));
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/css");
			writer.RenderBeginTag(HtmlTextWriterTag.Style);
			writer.Write(css.ToString());
			writer.RenderEndTag();

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, b.ClientID);
			if ( style.CssClass.Length > 0 )
				writer.AddAttribute(HtmlTextWriterAttribute.Class, style.CssClass);
			if ( b.ToolTip.Length > 0 )
				writer.AddAttribute(HtmlTextWriterAttribute.Title, b.ToolTip);
			if ( b.AccessKey.Length > 0 )
				writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, b.AccessKey);
			if ( !enabled )
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, b.TabIndex.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute(HtmlTextWriterAttribute.Onclick, this.PostBack(ButtonPostBackAction.MouseClick));
				writer.AddAttribute("onkeydown", "if(event.keyCode==13){" + this.PostBack(ButtonPostBackAction.EnterKey)
					+ ";return false;}if(event.keyCode==32){" + this.PostBack(ButtonPostBackAction.SpaceKey) + ";return false;}");
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Button);

			string content = "<div class=\"igb_i\">" + HttpUtility.HtmlEncode(b.Text) + "</div>";
			const string Table = "<table cellspacing=\"0\" cellpadding=\"0\" style=\"border-collapse:collapse;width:100%\">";

			if ( image != null )
			{
				int right = b.GetRoundedWidthHeight(true, false), bottom = b.GetRoundedWidthHeight(false, false);
				writer.Write(Table + "<tr><td class=\"igb_b\">" + content + "</td><td class=\"igb_r\" style=\"width:" + right + "px\"></td></tr>");
				if ( bottom > 0 )
					writer.Write("<tr><td class=\"igb_bt\" style=\"height:" + bottom + "px\"></td><td class=\"igb_c\"></td></tr>");
				writer.Write("</table>");
			}
			else if ( table )
			{
				const string Edge = "<tr><td></td><td class=\"igb_e\" style=\"height:1px\"></td><td></td></tr>",
							Side = "<td class=\"igb_e\" style=\"width:1px\"></td>";
				writer.Write(Table + Edge + "<tr>" + Side + "<td class=\"igb_b\">" + content + "</td>" + Side + "</tr>" + Edge + "</table>");
			}
			else
				writer.Write(content);

			writer.RenderEndTag();
		}

		/// <summary>
		/// Adds a rule to the style block unless it has no declaration.
		/// </summary>
		private static void Rule(StringBuilder css, string selector, string declarations)
		{
			if ( declarations.Length > 0 )
				css.Append(selector).Append('{').Append(declarations).Append('}');
		}

		/// <summary>
		/// The part of a style that a rounded button's outer element keeps: its font, color and size.
		/// Its back color and border are drawn by the images or the table cells.
		/// </summary>
		private static Style Plain(Style s)
		{
			Style plain = new Style();
			plain.Font.CopyFrom(s.Font);
			plain.ForeColor = s.ForeColor;
			plain.Width = s.Width;
			plain.Height = s.Height;
			return plain;
		}

		/// <summary>
		/// The script that posts the action back, with the button's validation and cross-page url.
		/// </summary>
		private string PostBack(ButtonPostBackAction action)
		{
			WebButtonBase b = this.owner;
			PostBackOptions options = new PostBackOptions(b, ((int)action).ToString(CultureInfo.InvariantCulture));
			options.PerformValidation = b.GetCausesValidation();
			options.ValidationGroup = b.GetValidationGroup();

			if ( b.GetPostBackUrl().Length > 0 )
				options.ActionUrl = HttpUtility.UrlPathEncode(b.ResolveClientUrl(b.GetPostBackUrl()));

			return b.Page.ClientScript.GetPostBackEventReference(options, true);
		}
	}
}
