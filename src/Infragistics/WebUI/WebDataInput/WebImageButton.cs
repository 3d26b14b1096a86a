namespace Infragistics.WebUI.WebDataInput
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
#if CLR2
	using System.Text;
	using System.Collections.Generic;
#else
	using StringBuilder = System.Text.StringBuilder;
#endif
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using Infragistics.WebUI.WebControls;
	using Infragistics.WebUI.WebControls.Buttons;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Design;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// ImageButton control.
	/// </summary>
	[LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider))]
	[DefaultEvent("Click")]
	[DefaultProperty("Text")]
	[ToolboxBitmap(typeof(WebImageButton), "WebImageButton.png"),
		Designer(AssemblyRef.ImageButtonDesigner)]
	[UltraLicenseAttribute("WebImageButton")]
	[ToolboxData("<{0}:WebImageButton runat=server></{0}:WebImageButton>")]
	[IntellisenseTargetNamespace("http://schemas.example/ASPNET/WebControls/WebDataInput")]
	public class WebImageButton : WebButtonBase, IButtonControl
	{
		#region XP Style

		internal const string DefRoundedXPUrl = "[ig_butXP1.gif]",
							  DefRoundedXPUrlHover = "[ig_butXP2.gif]",
							  DefRoundedXPUrlFocus = "[ig_butXP3.gif]",
							  DefRoundedXPUrlPressed = "[ig_butXP4.gif]",
							  DefRoundedXPUrlDisabled = "[ig_butXP5.gif]";

		internal static Color XPBackColor = Color.FromArgb(241, 241, 239),
							  XPBorderColor = Color.FromArgb(20, 64, 110),
							  XPDisabledBackColor = Color.FromArgb(236, 235, 230),
							  XPDisabledBorderColor = Color.FromArgb(194, 192, 182);

		internal const string DefRoundedXPWUrl = "[ig_butXP1w.gif]",
							  DefRoundedXPWUrlHover = "[ig_butXP2w.gif]",
							  DefRoundedXPWUrlFocus = "[ig_butXP3w.gif]",
							  DefRoundedXPWUrlPressed = "[ig_butXP4w.gif]",
							  DefRoundedXPWUrlDisabled = "[ig_butXP5w.gif]";

		internal const string DefRoundedXPHUrl = "[ig_butXP1h.gif]",
							  DefRoundedXPHUrlHover = "[ig_butXP2h.gif]",
							  DefRoundedXPHUrlFocus = "[ig_butXP3h.gif]",
							  DefRoundedXPHUrlPressed = "[ig_butXP4h.gif]",
							  DefRoundedXPHUrlDisabled = "[ig_butXP5h.gif]";

		internal const string DefRoundedXPWHUrl = "[ig_butXP1wh.gif]",
							  DefRoundedXPWHUrlHover = "[ig_butXP2wh.gif]",
							  DefRoundedXPWHUrlFocus = "[ig_butXP3wh.gif]",
							  DefRoundedXPWHUrlPressed = "[ig_butXP4wh.gif]",
							  DefRoundedXPWHUrlDisabled = "[ig_butXP5wh.gif]";

		#endregion

		#region Mac Style

		internal const string DefRoundedMacUrl = "[ig_butMac1.gif]",
							  DefRoundedMacUrlHover = "[ig_butMac2.gif]",
							  DefRoundedMacUrlPressed = "[ig_butMac4.gif]";

		#endregion

		private const string CommandNameID				= "IB1",
							CommandArgumentID			= "IB2",
							CausesValidationID			= "IB3",
							PostbackUrlID				= "IB4",
							ValidationGroupID			= "IB5";

		internal const string ResImagePath				= "Infragistics.WebUI.WebDataInput.Res.";

		private ButtonRoundedCorners roundedCorners;
		private bool _validated;

		internal ButtonStylePreset stylePreset = ButtonStylePreset.NotSet;

		#region Events

		/// <summary>
		/// Occurs when the button is clicked.
		/// </summary>
		[LocalizedCategory("LC_Action")]
		[LocalizedDescription("LD_Button_Click")]
		public event ClickHandler Click;

		/// <summary>
		/// Occurs when the button is clicked, carrying <see cref="CommandName"/> and <see cref="CommandArgument"/>.
		/// </summary>
		[LocalizedCategory("LC_Action")]
		[LocalizedDescription("LD_Button_Command")]
		public event CommandHandler Command;

		#endregion

		#region Accessors

		#region Behavior

		/// <summary>
		/// Gets or sets the command name of the button.
		/// </summary>
		/// <remarks>
		/// Pressing a button marked with certain command name raises <see cref="Click"/> event.
		/// </remarks>
		[LocalizedCategory("LC_Behavior"), DefaultValue("")]
		[LocalizedDescription("LD_Button_CommandName")]
		public string CommandName
		{
			get {
				object o = this.ViewState[CommandNameID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set { this.ViewState[CommandNameID] = value; }
		}

		/// <summary>
		/// Gets or sets the command argument of the command specified with the <see cref="CommandName"/> property.
		/// </summary>
		[LocalizedCategory("LC_Behavior"), DefaultValue("")]
		[LocalizedDescription("LD_Button_CommandArgument")]
		public string CommandArgument
		{
			get {
				object o = this.ViewState[CommandArgumentID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set { this.ViewState[CommandArgumentID] = value; }
		}

		/// <summary>
		/// Gets or sets whether postback causes validation of form.
		/// </summary>
		[LocalizedCategory("LC_Behavior"), DefaultValue(true)]
		[LocalizedDescription("LD_Button_CausesValidation")]
		public bool CausesValidation
		{
			get {
				object o = this.ViewState[CausesValidationID];
				return ( o is bool ) ? (bool)o : true;
			}
			set { this.ViewState[CausesValidationID] = value; }
		}

		#endregion

		#region Appearance

		/// <summary>
		/// Gets information about shape of button corners.
		/// </summary>
		/// <remarks>
		/// Shape of button corners is determined by <see cref="ButtonRoundedCornersType"/>.
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Button_RoundedCorners")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ButtonRoundedCorners RoundedCorners
		{
			get
			{
				if ( this.roundedCorners == null )
					this.roundedCorners = new ButtonRoundedCorners(this);

				return this.roundedCorners;
			}
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRoundedCorners()
		{
			return this.roundedCorners != null && this.roundedCorners.HasData();
		}


		/// <summary>
		/// Resets <see cref="RoundedCorners"/> to default state. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetRoundedCorners()
		{
			if ( this.roundedCorners != null )
			{
				this.roundedCorners.Reset();
				this.UpdateDesigner("RoundedCorners");
			}
		}


		/// <summary>
		/// Gets or sets stylistic preset of the button.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Button_StylePreset")]
		[DefaultValue(ButtonStylePreset.NotSet)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ButtonStylePreset StylePreset
		{
			get { return this.stylePreset; }
			set { this.DoPreset(this.stylePreset = value, null); }
		}

		#endregion

		#endregion


		#region Overrides

		protected override Infragistics.WebUI.Shared.RendererBase CreateRenderer(bool renderUp)
		{
			return renderUp ? new RenderUpLevelImageButton(this) : base.CreateRenderer(renderUp);
		}


		/// <summary>
		/// Restores the view state; values of <see cref="RoundedCorners"/> restored with it are read
		/// through that object, so it must exist.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);
			_ = this.RoundedCorners;
		}
		

		public override bool IsValidationEnabled()
		{
			return this.CausesValidation;
		}
		

		public override string GetValidationGroup()
		{
			return this.ValidationGroup;
		}
	

		public override string GetPostBackUrl()
		{
			return PostBackUrl;
		}
	

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool GetCausesValidation()
		{
			return this.CausesValidation;
		}


		private const string ValidationRequestKey = "_IG_BUT_VALIDATE_";

		protected override void OnPreRender(EventArgs e)
		{
			Page p = this.Page;

			if ( p != null && p.IsPostBack && !this._validated )
			{
				HttpContext ctx = HttpContext.Current;

				if ( ctx != null )
				{
					string key = ValidationRequestKey + this.UniqueID;
					if ( ValidationRequestKey.Equals(ctx.Items[key] as string) )
						p.Validate(ValidationGroup);
				}
			}

			base.OnPreRender(e);
		}


		protected override void OnClick(int action)
		{
			if ( action < (int)ButtonPostBackAction.MouseClick || action > (int)ButtonPostBackAction.Custom )
				return;

			if ( this.IsValidationEnabled() )
			{
				this._validated = true;
				HttpContext ctx = HttpContext.Current;

				if ( ctx != null )
					ctx.Items[ValidationRequestKey + this.UniqueID] = ValidationRequestKey;

				this.Page.Validate(this.ValidationGroup);
			}

			if ( this.Click != null )
			{
				ButtonEventArgs e = new ButtonEventArgs((ButtonPostBackAction)action);
				this.Click(this, e);
			}

			if ( this.IButtonControlClick != null )
			{
				this.IButtonControlClick(this, new EventArgs());
			}

			CommandEventArgs ce = null;

			if ( this.CommandName.Length > 0 || this.Command != null )
			{
				ce = new CommandEventArgs(this.CommandName, this.CommandArgument);
			}

			if ( this.Command != null )
				this.Command(this, ce);

			if ( this.IButtonControlCommand != null )
				this.IButtonControlCommand(this, ce ?? new CommandEventArgs(this.CommandName, this.CommandArgument));

			if ( ce != null )
				RaiseBubbleEvent(this, ce);
		}


		#endregion


		#region Application of stylistic presets

		public override void DoPreset(Style s)
		{
			if ( this.Client.IsXP )
				this.DoPreset(ButtonStylePreset.WindowsXPBlue, s);
			else if ( this.Client.IsNetscape )
				this.DoPreset(ButtonStylePreset.Netscape, s);
			else if ( this.Client.IsMac )
				this.DoPreset(ButtonStylePreset.Mac, s);
			else
				this.DoPreset(ButtonStylePreset.Windows2000, s);
		}

		public virtual void DoPreset(ButtonStylePreset preset, Style s)
		{
			switch ( preset )
			{
				case ButtonStylePreset.NotSet:
					return;
				case ButtonStylePreset.Default:
					this.ResetAppearances();
					break;
				case ButtonStylePreset.WindowsXPBlue:
					this.DoPresetXPBlue(s);
					break;
				case ButtonStylePreset.Windows2000:
					this.DoPresetDefault(s);
					break;
				case ButtonStylePreset.Mac:
					this.DoPresetMac(s);
					break;
				case ButtonStylePreset.Netscape:
					this.DoPresetNetscape(s);
					break;
				case ButtonStylePreset.Focus3DBorders:
					this.DoPresetBlack3D();
					break;
				case ButtonStylePreset.Thin3DBorders:
					this.DoThin3DBorders();
					break;
				case ButtonStylePreset.VisualStudioToolbarButton:
					this.DoPopUpFlatBorders(false, false);
					break;
				case ButtonStylePreset.VisualStudioPopUpToolbarButton:
					this.DoPopUpFlatBorders(true, false);
					break;
				case ButtonStylePreset.Office2003ToolbarButton:
					this.DoPopUpFlatBorders(false, true);
					break;
				case ButtonStylePreset.PopUp3DBorders:
					this.DoPopUp3DBorders();
					break;
			}

			if ( s != null )
				return;

			this.UseBrowserDefaults = (preset == ButtonStylePreset.Default);

			this.UpdateDesigner("Appearance");
			this.UpdateDesigner("FocusAppearance");
			this.UpdateDesigner("HoverAppearance");
			this.UpdateDesigner("PressedAppearance");
			this.UpdateDesigner("DisabledAppearance");
			this.UpdateDesigner("UseBrowserDefaults");
			this.UpdateDesigner("RoundedCorners");
		}


		/// <summary>
		/// Applies Netscape preset
		/// </summary>
		private void DoPresetNetscape(Style s)
		{
			bool noStyle = s == null;

			if ( this.GetRoundedImage() != null )
				return;

			if ( noStyle )
			{
				this.ResetAppearances();
				s = this.Appearance.Style;
			}
			else if ( this.RoundedCorners.RenderingType == ButtonRoundedCornersType.BordersByTableCells )
			{
				this.DoPresetRoundedTable(s, false);
				return;
			}

			Style s0;
			BorderDetails b;

			if ( s.BackColor.IsEmpty )
				s.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);

			b = this.Appearance.InnerBorder;

			if ( s.BorderColor.IsEmpty && s.BorderWidth.IsEmpty && b.IsEmpty() )
			{
				b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(128, 128, 128);
				b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(248, 248, 248);
				b.WidthBottom = b.WidthLeft = b.WidthRight = b.WidthTop = Unit.Pixel(2);
				b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;
			}

			s0 = this.PressedAppearance.Style;

			if ( s0.CssClass.Length > 0 )
				return;

			b = this.PressedAppearance.InnerBorder;

			if ( s0.BorderColor.IsEmpty && s0.BorderWidth.IsEmpty && b.IsEmpty() )
			{
				b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(248, 248, 248);
				b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(128, 128, 128);
			}
		}


		/// <summary>
		/// WindowsXP preset
		/// </summary>
		private void DoPresetXPBlue(Style s)
		{
			bool noStyle = s == null;
			if ( noStyle )
			{
				this.ResetAppearances();
				s = this.Appearance.Style;
			}

			ButtonRoundedCorners rounded = this.RoundedCorners;
			if ( rounded.RenderingType == ButtonRoundedCornersType.Auto )
			{
				Style s0;

				if ( !( s.BackColor.IsEmpty && s.BorderWidth.IsEmpty &&
						this.Appearance.InnerBorder.IsEmpty() &&
						( !this.ShouldSerializeDisabledAppearance()
							|| ( s0 = this.DisabledAppearance.Style).CssClass.Length == 0
								&& s0.BackColor.IsEmpty && s0.BorderWidth.IsEmpty
									&& this.DisabledAppearance.InnerBorder.IsEmpty()
						) ) )
				{
					this.DoPresetDefault(s);
					return;
				}

				rounded.RenderingType = ButtonRoundedCornersType.FileImages;
			}

			if ( rounded.ImageUrl.Length < 2 )
			{
				if ( rounded.RenderingType == ButtonRoundedCornersType.FileImages )
				{
					System.Web.UI.WebControls.Style w = noStyle ? this.ControlStyle : s;
					int mode = 0x00;

					if ( w.Width.Type == UnitType.Pixel && w.Width.Value > ButtonRoundedCorners.DefMaxWidth
							|| ( !noStyle && ( rounded.MaxWidth > ButtonRoundedCorners.DefMaxWidth
									|| rounded.MaxWidth == ButtonRoundedCorners.DefMaxWidth && this.Text.Length > 25 ) ) )
						mode |= 1;

					if ( w.Height.Type == UnitType.Pixel && w.Height.Value > 26
							|| ( !noStyle && ( rounded.MaxHeight > ButtonRoundedCorners.DefMaxHeight || rounded.MaxHeight == ButtonRoundedCorners.DefMaxHeight
									&& ( this.Alignments.TextImage == ButtonTextImageAlign.ImageTopTextBottom
											|| this.Alignments.TextImage == ButtonTextImageAlign.TextTopImageBottom ) ) ) )
						mode |= 2;

					if ( ( mode & 1 ) != 0 )
						rounded.MaxWidth = 400;

					if ( ( mode & 2 ) != 0 )
						rounded.MaxHeight = 80;

					switch ( mode )
					{
						case 0:
							rounded.ImageUrl = DefRoundedXPUrl;
							break;
						case 1:
							rounded.ImageUrl = DefRoundedXPWUrl;
							break;
						case 2:
							rounded.ImageUrl = DefRoundedXPHUrl;
							break;
						case 3:
							rounded.ImageUrl = DefRoundedXPWHUrl;
							break;
					}

					if ( rounded.HoverImageUrl.Length == 0 )
					{
						switch ( mode )
						{
							case 0:
								rounded.HoverImageUrl = DefRoundedXPUrlHover;
								break;
							case 1:
								rounded.HoverImageUrl = DefRoundedXPWUrlHover;
								break;
							case 2:
								rounded.HoverImageUrl = DefRoundedXPHUrlHover;
								break;
							case 3:
								rounded.HoverImageUrl = DefRoundedXPWHUrlHover;
								break;
						}
					}

					if ( rounded.FocusImageUrl.Length == 0 )
					{
						switch ( mode )
						{
							case 0:
								rounded.FocusImageUrl = DefRoundedXPUrlFocus;
								break;
							case 1:
								rounded.FocusImageUrl = DefRoundedXPWUrlFocus;
								break;
							case 2:
								rounded.FocusImageUrl = DefRoundedXPHUrlFocus;
								break;
							case 3:
								rounded.FocusImageUrl = DefRoundedXPWHUrlFocus;
								break;
						}
					}

					if ( rounded.PressedImageUrl.Length == 0 )
					{
						switch ( mode )
						{
							case 0:
								rounded.PressedImageUrl = DefRoundedXPUrlPressed;
								break;
							case 1:
								rounded.PressedImageUrl = DefRoundedXPWUrlPressed;
								break;
							case 2:
								rounded.PressedImageUrl = DefRoundedXPHUrlPressed;
								break;
							case 3:
								rounded.PressedImageUrl = DefRoundedXPWHUrlPressed;
								break;
						}
					}

					if ( rounded.DisabledImageUrl.Length == 0 )
					{
						switch ( mode )
						{
							case 0:
								rounded.DisabledImageUrl = DefRoundedXPUrlDisabled;
								break;
							case 1:
								rounded.DisabledImageUrl = DefRoundedXPWUrlDisabled;
								break;
							case 2:
								rounded.DisabledImageUrl = DefRoundedXPHUrlDisabled;
								break;
							case 3:
								rounded.DisabledImageUrl = DefRoundedXPWHUrlDisabled;
								break;
						}
					}
				}
			}

			if ( rounded.RenderingType == ButtonRoundedCornersType.BordersByTableCells )
				this.DoPresetRoundedTable(s, true);
		}


		/// <summary>
		/// Fills empty colors of the states for rounded corners rendered by table cells.
		/// </summary>
		private void DoPresetRoundedTable(Style s, bool xp)
		{
			if ( s.BackColor.IsEmpty )
				s.BackColor = xp ? XPBackColor : System.Drawing.Color.FromKnownColor(KnownColor.Control);

			if ( s.BorderColor.IsEmpty )
				s.BorderColor = xp ? XPBorderColor : System.Drawing.Color.FromArgb(0x3F, 0x3F, 0x3F);

			s = this.PressedAppearance.Style;
			if ( s.BackColor.IsEmpty )
				s.BackColor = xp ? System.Drawing.Color.FromArgb(0xE4, 0xE4, 0xDC) : System.Drawing.Color.FromArgb(0xC0, 0xC0, 0xC0);

			s = this.DisabledAppearance.Style;
			if ( !xp )
				return;

			BorderDetails b;

			if ( s.BackColor.IsEmpty )
				s.BackColor = XPDisabledBackColor;

			if ( s.BorderColor.IsEmpty )
				s.BorderColor = XPDisabledBorderColor;

			b = this.DisabledAppearance.InnerBorder;
			if ( b.ColorBottom.IsEmpty )
				b.ColorBottom = XPDisabledBackColor;
			if ( b.ColorTop.IsEmpty )
				b.ColorTop = XPDisabledBackColor;
			if ( b.ColorLeft.IsEmpty )
				b.ColorLeft = XPDisabledBackColor;
			if ( b.ColorRight.IsEmpty )
				b.ColorRight = XPDisabledBackColor;

			b = this.HoverAppearance.InnerBorder;
			if ( b.ColorBottom.IsEmpty )
				b.ColorBottom = System.Drawing.Color.FromArgb(0xFC, 0xB9, 0x28);
			if ( b.ColorTop.IsEmpty )
				b.ColorTop = System.Drawing.Color.FromArgb(0xFD, 0xCF, 0x70);
			if ( b.ColorLeft.IsEmpty )
				b.ColorLeft = System.Drawing.Color.FromArgb(0xFC, 0xC3, 0x5E);
			if ( b.ColorRight.IsEmpty )
				b.ColorRight = System.Drawing.Color.FromArgb(0xFC, 0xC3, 0x5E);

			b = this.FocusAppearance.InnerBorder;
			if ( b.ColorBottom.IsEmpty )
				b.ColorBottom = System.Drawing.Color.FromArgb(0x85, 0xAF, 0xDE);
			if ( b.ColorTop.IsEmpty )
				b.ColorTop = System.Drawing.Color.FromArgb(0x92, 0xB8, 0xE2);
			if ( b.ColorLeft.IsEmpty )
				b.ColorLeft = System.Drawing.Color.FromArgb(0xA8, 0xC7, 0xE8);
			if ( b.ColorRight.IsEmpty )
				b.ColorRight = System.Drawing.Color.FromArgb(0xA8, 0xC7, 0xE8);
		}


		private void DoPresetMac(Style s)
		{
			bool noStyle = s == null;
			if ( noStyle )
			{
				this.ResetAppearances();
				s = this.Appearance.Style;
			}

			ButtonRoundedCorners rounded = this.RoundedCorners;

			if ( rounded.RenderingType == ButtonRoundedCornersType.Auto )
			{
				Style s0;

				if ( !( s.BackColor.IsEmpty && s.BorderWidth.IsEmpty && this.Appearance.InnerBorder.IsEmpty() &&
						( !this.ShouldSerializeDisabledAppearance() ||
							( s0 = this.DisabledAppearance.Style).CssClass.Length == 0
								&& s0.BackColor.IsEmpty && s0.BorderWidth.IsEmpty
									&& this.DisabledAppearance.InnerBorder.IsEmpty()
						) ) )
				{
					this.DoPresetDefault(s);
					return;
				}

				rounded.RenderingType = ButtonRoundedCornersType.FileImages;
			}
			else if ( rounded.RenderingType == ButtonRoundedCornersType.BordersByTableCells )
			{
				this.DoPresetRoundedTable(s, false);
				return;
			}

			if ( rounded.ImageUrl.Length < 2 )
			{
				rounded.ImageUrl = DefRoundedMacUrl;
				if ( rounded.HoverImageUrl.Length == 0 )
					rounded.HoverImageUrl = DefRoundedMacUrlHover;
				if ( rounded.PressedImageUrl.Length == 0 )
					rounded.PressedImageUrl = DefRoundedMacUrlPressed;

				rounded.HeightOfBottomEdge = 0;
				rounded.WidthOfRightEdge = 13;
				if ( noStyle )
					_ = this.ControlStyle;
				rounded.MaxWidth = 300;
				rounded.MaxHeight = 23;
			}
		}


		/// <summary>
		/// The basic one
		/// </summary>
		private void DoPresetDefault(Style s)
		{
			bool noStyle = s == null;

			if ( this.GetRoundedImage() != null )
				return;

			if ( noStyle )
			{
				this.ResetAppearances();
				s = this.Appearance.Style;
			}
			else if ( this.RoundedCorners.RenderingType == ButtonRoundedCornersType.BordersByTableCells )
			{
				this.DoPresetRoundedTable(s, false);
				return;
			}

			BorderDetails b;

			if ( s.BackColor.IsEmpty )
				s.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);

			if ( s.BorderWidth.IsEmpty )
				s.BorderWidth = Unit.Pixel(1);

			b = s.BorderDetails;

			if ( s.BorderColor.IsEmpty )
			{
				if ( b.IsEmpty() )
				{
					b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(112, 112, 112);
					b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(240, 240, 240);
				}

				b = this.Appearance.InnerBorder;
				if ( b.IsEmpty() )
				{
					b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(160, 160, 160);
					b.ColorTop = b.ColorLeft = System.Drawing.Color.FromKnownColor(KnownColor.White);
					b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;
					b.WidthBottom = b.WidthRight = b.WidthTop = b.WidthLeft = Unit.Pixel(1);
				}
			}

			if ( s.BorderStyle == BorderStyle.NotSet )
				s.BorderStyle = BorderStyle.Solid;

			s = this.PressedAppearance.Style;
			if ( s.BorderColor.IsEmpty && s.CssClass.Length == 0 )
			{
				b = s.BorderDetails;
				if ( b.IsEmpty() )
				{
					b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(208, 208, 208);
					b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(112, 112, 112);
				}
				b = this.PressedAppearance.InnerBorder;
				if ( b.IsEmpty() )
				{
					b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(240, 240, 240);
					b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(160, 160, 160);
					b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;
					b.WidthBottom = b.WidthRight = b.WidthTop = b.WidthLeft = Unit.Pixel(1);
				}
			}
		}



		private void DoPresetBlack3D()
		{
			this.ResetAppearances();
			Style s = this.Appearance.Style;
			BorderDetails b;

			s.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
			s.BorderWidth = Unit.Pixel(1);
			s.BorderStyle = BorderStyle.Solid;

			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(112, 112, 112);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(240, 240, 240);

			b = this.Appearance.InnerBorder;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(160, 160, 160);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromKnownColor(KnownColor.White);
			b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;
			b.WidthBottom = b.WidthRight = b.WidthTop = b.WidthLeft = Unit.Pixel(1);


			s = this.PressedAppearance.Style;
			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = b.ColorTop = b.ColorLeft = System.Drawing.Color.FromKnownColor(KnownColor.Black);

			b = this.PressedAppearance.InnerBorder;
			b.WidthBottom = b.WidthRight = b.WidthTop = b.WidthLeft = Unit.Pixel(2);
			b.StyleBottom = b.StyleRight = BorderStyle.Solid;
			b.StyleTop = b.StyleLeft = BorderStyle.Solid;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(246, 246, 246);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(112, 112, 112);


			s = this.FocusAppearance.Style;
			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = b.ColorTop = b.ColorLeft = System.Drawing.Color.FromKnownColor(KnownColor.Black);

			b = this.FocusAppearance.InnerBorder;
			b.WidthBottom = b.WidthRight = b.WidthTop = b.WidthLeft = Unit.Pixel(2);
			b.StyleBottom = b.StyleRight = BorderStyle.Ridge;
			b.StyleTop = b.StyleLeft = BorderStyle.Solid;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(224, 224, 224);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(246, 246, 246);
		}


		// Pale border with strong border on hover
		private void DoPopUpFlatBorders(bool popUp, bool orange)
		{
			this.ResetAppearances();
			System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(orange ? 0x211B60 : 0x256CB4);

			Style s = this.HoverAppearance.Style;
			s.BackColor = System.Drawing.Color.FromArgb(orange ? 0xF9DA9B : 0xBCD7F1);

			BorderDetails b = this.HoverAppearance.InnerBorder;
			b.ColorBottom = b.ColorRight = b.ColorTop = b.ColorLeft = borderColor;
			b.WidthBottom = b.WidthLeft = b.WidthRight = b.WidthTop = Unit.Pixel(1);
			b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;

			this.HoverAppearance.ContentShift = popUp ? ButtonContentShiftType.XP2003 : ButtonContentShiftType.NotSet;

			s = this.PressedAppearance.Style;
			s.BackColor = System.Drawing.Color.FromArgb(orange ? 0xF79646 : 0x92B8E7);

			b = this.PressedAppearance.InnerBorder;
			b.ColorBottom = b.ColorRight = b.ColorTop = b.ColorLeft = borderColor;
			b.WidthBottom = b.WidthLeft = b.WidthRight = b.WidthTop = Unit.Pixel(1);
			b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;

			this.PressedAppearance.ContentShift = popUp ? ButtonContentShiftType.FlatAndPopUp : ButtonContentShiftType.FlatPress;

			s = this.FocusAppearance.Style;
			s.BackColor = System.Drawing.Color.FromArgb(orange ? 0xFCE6AB : 0xDEEAF3);

			b = this.FocusAppearance.InnerBorder;
			b.ColorBottom = b.ColorRight = b.ColorTop = b.ColorLeft = borderColor;
			b.WidthBottom = b.WidthLeft = b.WidthRight = b.WidthTop = Unit.Pixel(1);
			b.StyleBottom = b.StyleLeft = b.StyleRight = b.StyleTop = BorderStyle.Solid;
		}


		private void DoPopUp3DBorders()
		{
			this.ResetAppearances();
			Style s = this.Appearance.Style;
			BorderDetails b;

			s.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
			s.BorderColor = System.Drawing.Color.Transparent;
			s.BorderWidth = Unit.Pixel(1);
			s.BorderStyle = BorderStyle.Solid;

			s = this.HoverAppearance.Style;
			this.HoverAppearance.ContentShift = ButtonContentShiftType.XP2003;

			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(104, 104, 104);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(248, 248, 248);

			s = this.PressedAppearance.Style;
			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(248, 248, 248);
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(104, 104, 104);

			s = this.FocusAppearance.Style;
			this.FocusAppearance.ContentShift = ButtonContentShiftType.FlatPress;
			s.BorderColor = System.Drawing.Color.FromArgb(144, 144, 144);
		}


		private void DoThin3DBorders()
		{
			this.ResetAppearances();
			Style s = this.Appearance.Style;
			BorderDetails b;

			s.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
			s.BorderColor = System.Drawing.Color.FromArgb(248, 248, 248);
			s.BorderWidth = Unit.Pixel(1);
			s.BorderStyle = BorderStyle.Solid;

			b = s.BorderDetails;
			b.ColorBottom = b.ColorRight = System.Drawing.Color.FromArgb(104, 104, 104);

			s = this.PressedAppearance.Style;

			s.BorderColor = System.Drawing.Color.FromArgb(248, 248, 248);

			b = s.BorderDetails;
			b.ColorTop = b.ColorLeft = System.Drawing.Color.FromArgb(104, 104, 104);
		}


		#endregion

		#region For rendering

		/// <summary>
		/// Returns absolute resolved image URL string, with <c>[ig_butXP.gif]</c> expanded.
		/// </summary>
		public override string GetRoundedImage()
		{
			if ( this.roundedCorners == null
					|| this.roundedCorners.RenderingType != ButtonRoundedCornersType.FileImages
			)
				return null;

			string url = (this.IsEnabled) ? this.RoundedCorners.ImageUrl : this.RoundedCorners.DisabledImageUrl;

			if ( url.Length == 0 )
				url = this.RoundedCorners.ImageUrl;

			return (url.Length != 0) ? this.ImagePath(url) : null;
		}


		/// <summary>
		/// Returns absolute resolved image URL string, with <c>[ig_butXP.gif]</c> expanded.
		/// </summary>
		public override string GetRoundedImageAt(int state)
		{
			return this.RoundedCorners.ImageAt(state);
		}


		/// <summary>
		/// <see cref="ButtonRoundedCorners.MaxHeight"/> and all the others.
		/// </summary>
		public override int GetRoundedWidthHeight(bool width, bool max)
		{
			if ( max ) return ( width ) ? this.RoundedCorners.MaxWidth : this.RoundedCorners.MaxHeight;
			return ( width ) ? this.RoundedCorners.WidthOfRightEdge : this.RoundedCorners.HeightOfBottomEdge;
		}


		/// <summary>
		/// Returns <c>true</c> whether rounded corners should be rendered by the table; otherwise <c>false</c>.
		/// </summary>
		public override bool IsRoundedTable()
		{
			return this.roundedCorners != null
					&& this.roundedCorners.RenderingType == ButtonRoundedCornersType.BordersByTableCells;
		}

		#endregion

		/// <summary>
		/// Resets appearances and <see cref="RoundedCorners"/> to default state.
		/// </summary>
		public override void ResetAppearances()
		{
			base.ResetAppearances();
			if ( this.roundedCorners != null )
				this.roundedCorners.Reset();
		}

		protected override string GetEmbeddedImage(StringBuilder str)
		{
			int i = str.Length;

			if ( str[0] == '[' && str[i - 1] == ']' )
			{
				str.Remove(i - 1, 1).Remove(0, 1);
				str.Insert(0, ResImagePath);
			}

			if ( str.Length > 40 )
			{
				string name = str.ToString();

				if ( name.StartsWith(ResImagePath) )
				{
					return (this.Page != null) ? Infragistics.WebUI.Shared.Util.ClientScript
															.GetWebResourceUrl(this.Page, typeof(WebImageButton), name) : string.Empty;
				}
			}

			return null;
		}


		#region IButtonControl Members

		private event EventHandler IButtonControlClick;

		event EventHandler IButtonControl.Click
		{
			add { this.IButtonControlClick += value; }
			remove { this.IButtonControlClick -= value; }
		}


		private event CommandEventHandler IButtonControlCommand;

		event CommandEventHandler IButtonControl.Command
		{
			add { this.IButtonControlCommand += value; }
			remove { this.IButtonControlCommand -= value; }
		}


		/// <summary>		
		/// Gets or sets the URL of the Web page to post to from the current page when the
		/// button is clicked.
		/// </summary>
		/// <returns>
		/// The URL of the Web page to post to from the current page when the button is clicked. The default
		/// is an empty string ("").
		/// </returns>
		/// <remarks>
		/// <para>
		/// You can specify the page in an application to post to by using the <see cref="PostBackUrl"/>
		/// property on a Web server control to get an absolute or site-relative URL
		/// of the specified target page. The target page referenced by the <see cref="PostBackUrl"/>
		/// property is also cross-posted to automatically.
		/// </para>
		/// </remarks>
		[LocalizedCategory("LC_Behavior"), DefaultValue("")]
		[LocalizedDescription("LD_WIB_P_PostBackUrl")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty]
		public string PostBackUrl
		{
			get
			{
				object o = this.ViewState[PostbackUrlID];
				return (o is String) ? (String)o : String.Empty;
			}
			set { this.ViewState[PostbackUrlID] = value; }
		}


		/// <summary>
		/// Gets or sets the group of controls for which the <see cref="WebImageButton"/> control causes validation when it posts back to the server.
		/// </summary>
		/// <returns>
		/// The group of controls for which the <see cref="WebImageButton"/> control causes validation when it posts back to the server. The default
		/// is an empty string ("").
		/// </returns>
		/// <remarks>
		/// By default, a <see cref="WebImageButton"/> control causes validation of the page when the user
		/// submits the page to the server by clicking the <see cref="WebImageButton"/> control. For example,
		/// if your page provides several different text boxes for collecting
		/// information, you may want to validate only the contents of a specified group
		/// of form text boxes. To create a group of controls for which validation occurs,
		/// use the <see cref="ValidationGroup"/> property.
		/// Set the <see cref="ValidationGroup"/> property to the same value for the controls you want
		/// to validate. Controls that share the <see cref="ValidationGroup"/> property value also
		/// share the <see cref="CausesValidation"/> property value, which causes validation of a specified <see cref="ValidationGroup"/>
		/// property value.
		/// To turn off this behavior, set the <see cref="CausesValidation"/> property to false.
		/// </remarks>
		[DefaultValue("")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WIB_P_ValidationGroup")]
		public string ValidationGroup
		{
			get
			{
				object o = this.ViewState[ValidationGroupID];
				return (o is String) ? (String)o : String.Empty;
			}
			set { this.ViewState[ValidationGroupID] = value; }
		}


		string IButtonControl.Text
		{
			get{ return this.Text; }
			set{ this.Text = value; }
		}
		#endregion
	}
}
