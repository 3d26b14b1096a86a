namespace Infragistics.WebUI.WebControls.Buttons
{
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Base of the buttons: text, the appearances of the states, rendering and postback.
	/// </summary>
	public class WebButtonBase : WebControlBase, IPostBackEventHandler
	{
		private const string TextID = "BB1",
							UseBrowserDefaultsID = "BB2";

		/// <summary>
		/// Normal, hover, focus, pressed and disabled, in the order of the rounded images.
		/// </summary>
		private ButtonAppearance[] appearances = new ButtonAppearance[5];
		private ButtonAlignments alignments;
		private ClientInfo client;

		#region Properties

		/// <summary>
		/// Gets or sets the text of the button.
		/// </summary>
		[Category("Appearance"), DefaultValue("")]
		public string Text
		{
			get
			{
				object o = this.ViewState[TextID];
				return ( o is string ) ? (string)o : string.Empty;
			}
			set { this.ViewState[TextID] = value; }
		}

		/// <summary>
		/// Gets the appearance of the normal state.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance Appearance
		{
			get { return this.GetAppearance(0); }
		}

		/// <summary>
		/// Gets the appearance of the button while the mouse is over it.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance HoverAppearance
		{
			get { return this.GetAppearance(1); }
		}

		/// <summary>
		/// Gets the appearance of the button while it has the focus.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance FocusAppearance
		{
			get { return this.GetAppearance(2); }
		}

		/// <summary>
		/// Gets the appearance of the button while it is pressed.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance PressedAppearance
		{
			get { return this.GetAppearance(3); }
		}

		/// <summary>
		/// Gets the appearance of the button while it is disabled.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance DisabledAppearance
		{
			get { return this.GetAppearance(4); }
		}

		/// <summary>
		/// Returns whether the <see cref="DisabledAppearance"/> holds any value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDisabledAppearance()
		{
			return this.appearances[4] != null && this.appearances[4].HasData();
		}

		/// <summary>
		/// Gets or sets whether a button with no appearance keeps the browser's own look instead of
		/// that of the client's platform.
		/// </summary>
		[Category("Appearance"), DefaultValue(false)]
		public bool UseBrowserDefaults
		{
			get
			{
				object o = this.ViewState[UseBrowserDefaultsID];
				return ( o is bool ) ? (bool)o : false;
			}
			set { this.ViewState[UseBrowserDefaultsID] = value; }
		}

		/// <summary>
		/// Gets the alignments of the parts of the button.
		/// </summary>
		[Category("Appearance")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAlignments Alignments
		{
			get
			{
				if ( this.alignments == null )
					this.alignments = new ButtonAlignments(this.ViewState);

				return this.alignments;
			}
		}

		/// <summary>
		/// Gets what the browser of the current request is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientInfo Client
		{
			get
			{
				if ( this.client == null )
					this.client = new ClientInfo(( this.Context != null ) ? this.Context.Request : null);

				return this.client;
			}
		}

		/// <summary>
		/// Gets whether the button and all its parents are enabled: <see cref="System.Web.UI.WebControls.WebControl.IsEnabled"/>
		/// for the renderers.
		/// </summary>
		[Browsable(false)]
		public bool IsEnabledWithParents
		{
			get { return this.IsEnabled; }
		}

		#endregion

		/// <summary>
		/// Clears the appearances of all the states.
		/// </summary>
		public virtual void ResetAppearances()
		{
			this.appearances = new ButtonAppearance[5];
		}

		/// <summary>
		/// Resolves the url of an image: an embedded image's resource url, or the url resolved for the client.
		/// </summary>
		public string ImagePath(string url)
		{
			return this.GetEmbeddedImage(new StringBuilder(url)) ?? this.ResolveClientUrl(url);
		}

		private ButtonAppearance GetAppearance(int state)
		{
			if ( this.appearances[state] == null )
			{
				this.appearances[state] = new ButtonAppearance();

				if ( this.IsTrackingViewState )
					( (IStateManager)this.appearances[state].Style ).TrackViewState();
			}

			return this.appearances[state];
		}

		#region Virtual members

		/// <summary>
		/// Creates the renderer: this base renders a plain submit button for every browser.
		/// </summary>
		protected virtual RendererBase CreateRenderer(bool renderUp)
		{
			return new ButtonRenderer(this);
		}

		/// <summary>
		/// Returns whether a click validates the page.
		/// </summary>
		public virtual bool IsValidationEnabled()
		{
			return false;
		}

		/// <summary>
		/// Returns the group of validators that a click runs.
		/// </summary>
		public virtual string GetValidationGroup()
		{
			return string.Empty;
		}

		/// <summary>
		/// Returns the url of the page that a click posts to; empty for this page.
		/// </summary>
		public virtual string GetPostBackUrl()
		{
			return string.Empty;
		}

		/// <summary>
		/// Returns whether the browser validates the page before it posts.
		/// </summary>
		public virtual bool GetCausesValidation()
		{
			return false;
		}

		/// <summary>
		/// Raises the events of a click.
		/// </summary>
		/// <param name="action">The <see cref="Infragistics.WebUI.WebDataInput.ButtonPostBackAction"/> that posted.</param>
		protected virtual void OnClick(int action)
		{
		}

		/// <summary>
		/// Gives a button with no appearance of its own the look of the client's platform.
		/// </summary>
		/// <param name="s">The style of the normal state, used for this rendering.</param>
		public virtual void DoPreset(Style s)
		{
		}

		/// <summary>
		/// Returns the resolved url of the rounded image of the current state, or null without one.
		/// </summary>
		public virtual string GetRoundedImage()
		{
			return null;
		}

		/// <summary>
		/// Returns the url of the rounded image of a state, as it was set.
		/// </summary>
		/// <param name="state">0 normal, 1 hover, 2 focus, 3 pressed, 4 disabled.</param>
		public virtual string GetRoundedImageAt(int state)
		{
			return null;
		}

		/// <summary>
		/// Returns the maximum width or height of a rounded button, or the width of its right edge or
		/// the height of its bottom edge.
		/// </summary>
		public virtual int GetRoundedWidthHeight(bool width, bool max)
		{
			return 0;
		}

		/// <summary>
		/// Returns whether table cells draw the rounded corners.
		/// </summary>
		public virtual bool IsRoundedTable()
		{
			return false;
		}

		/// <summary>
		/// Returns the url of an image embedded in the assembly, or null when the name is no such image.
		/// </summary>
		protected virtual string GetEmbeddedImage(StringBuilder str)
		{
			return null;
		}

		#endregion

		#region Rendering and postback

		/// <summary>
		/// Writes the button through the renderer of the client.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			Style s = new Style();
			s.CopyFrom(this.ControlStyle);
			s.CopyFrom(this.Appearance.Style);

			if ( !this.UseBrowserDefaults && this.GetRoundedImage() == null && !this.IsRoundedTable()
					&& Array.TrueForAll(this.appearances, a => a == null || !a.HasData()) )
				this.DoPreset(s);

			this.CreateRenderer(this.Client.IsUpLevel).Render(writer, s);
		}

		/// <summary>
		/// Raises the click that the browser posted, after the page has validated the event.
		/// </summary>
		/// <param name="eventArgument">The number of the <see cref="Infragistics.WebUI.WebDataInput.ButtonPostBackAction"/>; none for a mouse click.</param>
		public virtual void RaisePostBackEvent(string eventArgument)
		{
			this.Page.ClientScript.ValidateEvent(this.UniqueID, eventArgument);

			int action;
			if ( !int.TryParse(eventArgument, out action) && !string.IsNullOrEmpty(eventArgument) )
				action = -1;

			this.OnClick(action);
		}

		/// <summary>
		/// Starts tracking the view state of the appearances with that of the button.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();

			foreach ( ButtonAppearance a in this.appearances )
			{
				if ( a != null )
					( (IStateManager)a.Style ).TrackViewState();
			}
		}

		/// <summary>
		/// Saves the view state of the button and of its appearances.
		/// </summary>
		protected override object SaveViewState()
		{
			object[] state = new object[6];
			bool any = ( state[5] = base.SaveViewState() ) != null;

			for ( int i = 0; i < 5; i++ )
			{
				if ( this.appearances[i] != null )
					any |= ( state[i] = ( (IStateManager)this.appearances[i].Style ).SaveViewState() ) != null;
			}

			return any ? state : null;
		}

		/// <summary>
		/// Loads the view state of the button and of its appearances.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			object[] state = (object[])savedState;

			if ( state == null )
				return;

			base.LoadViewState(state[5]);

			for ( int i = 0; i < 5; i++ )
			{
				if ( state[i] != null )
					( (IStateManager)this.GetAppearance(i).Style ).LoadViewState(state[i]);
			}
		}

		#endregion
	}
}
