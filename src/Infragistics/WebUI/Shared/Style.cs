namespace Infragistics.WebUI.Shared
{
	using System.Drawing;
	using System.Globalization;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// A style whose border can differ on each side, through <see cref="BorderDetails"/>.
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style
	{
		private BorderDetails borderDetails;

		/// <summary>
		/// Gets the color, width and style of each side of the border, which override
		/// <see cref="System.Web.UI.WebControls.Style.BorderColor"/> and its twins on that side.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BorderDetails BorderDetails
		{
			get
			{
				if ( this.borderDetails == null )
					this.borderDetails = new BorderDetails(this.ViewState, "B");

				return this.borderDetails;
			}
		}

		/// <summary>
		/// The style's own state bag, which also keeps the values that belong with it.
		/// </summary>
		internal StateBag Bag
		{
			get { return this.ViewState; }
		}

		/// <summary>
		/// True when any value of the style or its border details is set.
		/// </summary>
		internal bool HasData()
		{
			return !this.IsEmpty || !this.BorderDetails.IsEmpty();
		}

		/// <summary>
		/// Copies the set values of another style, its border details included.
		/// </summary>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style style = s as Style;

			if ( style != null )
				this.BorderDetails.CopyFrom(style.BorderDetails);
		}

		/// <summary>
		/// Adds the CSS of the border details after that of the style.
		/// </summary>
		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver)
		{
			base.FillStyleAttributes(attributes, urlResolver);
			this.BorderDetails.FillStyleAttributes(attributes);
		}
	}

	/// <summary>
	/// The color, width and style of each side of a border, kept in a state bag.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BorderDetails
	{
		private static readonly string[] Sides = { "Top", "Left", "Right", "Bottom" };

		private readonly StateBag bag;
		private readonly string prefix;

		/// <summary>
		/// Initializes a new instance that keeps its values in the bag under keys that start with the
		/// prefix.
		/// </summary>
		internal BorderDetails(StateBag bag, string prefix)
		{
			this.bag = bag;
			this.prefix = prefix;
		}

		/// <summary>
		/// Gets or sets the color of the top side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color ColorTop
		{
			get { return this.GetColor("Top"); }
			set { this.bag[this.prefix + "ColorTop"] = value; }
		}

		/// <summary>
		/// Gets or sets the color of the left side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color ColorLeft
		{
			get { return this.GetColor("Left"); }
			set { this.bag[this.prefix + "ColorLeft"] = value; }
		}

		/// <summary>
		/// Gets or sets the color of the right side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color ColorRight
		{
			get { return this.GetColor("Right"); }
			set { this.bag[this.prefix + "ColorRight"] = value; }
		}

		/// <summary>
		/// Gets or sets the color of the bottom side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Color ColorBottom
		{
			get { return this.GetColor("Bottom"); }
			set { this.bag[this.prefix + "ColorBottom"] = value; }
		}

		/// <summary>
		/// Gets or sets the width of the top side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Unit WidthTop
		{
			get { return this.GetWidth("Top"); }
			set { this.bag[this.prefix + "WidthTop"] = value; }
		}

		/// <summary>
		/// Gets or sets the width of the left side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Unit WidthLeft
		{
			get { return this.GetWidth("Left"); }
			set { this.bag[this.prefix + "WidthLeft"] = value; }
		}

		/// <summary>
		/// Gets or sets the width of the right side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Unit WidthRight
		{
			get { return this.GetWidth("Right"); }
			set { this.bag[this.prefix + "WidthRight"] = value; }
		}

		/// <summary>
		/// Gets or sets the width of the bottom side.
		/// </summary>
		[NotifyParentProperty(true)]
		public Unit WidthBottom
		{
			get { return this.GetWidth("Bottom"); }
			set { this.bag[this.prefix + "WidthBottom"] = value; }
		}

		/// <summary>
		/// Gets or sets the style of the top side.
		/// </summary>
		[NotifyParentProperty(true)]
		public BorderStyle StyleTop
		{
			get { return this.GetStyle("Top"); }
			set { this.bag[this.prefix + "StyleTop"] = value; }
		}

		/// <summary>
		/// Gets or sets the style of the left side.
		/// </summary>
		[NotifyParentProperty(true)]
		public BorderStyle StyleLeft
		{
			get { return this.GetStyle("Left"); }
			set { this.bag[this.prefix + "StyleLeft"] = value; }
		}

		/// <summary>
		/// Gets or sets the style of the right side.
		/// </summary>
		[NotifyParentProperty(true)]
		public BorderStyle StyleRight
		{
			get { return this.GetStyle("Right"); }
			set { this.bag[this.prefix + "StyleRight"] = value; }
		}

		/// <summary>
		/// Gets or sets the style of the bottom side.
		/// </summary>
		[NotifyParentProperty(true)]
		public BorderStyle StyleBottom
		{
			get { return this.GetStyle("Bottom"); }
			set { this.bag[this.prefix + "StyleBottom"] = value; }
		}

		/// <summary>
		/// Returns <c>true</c> when no side has a color, width or style.
		/// </summary>
		public bool IsEmpty()
		{
			foreach ( string side in Sides )
			{
				if ( !this.GetColor(side).IsEmpty || !this.GetWidth(side).IsEmpty || this.GetStyle(side) != BorderStyle.NotSet )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Copies the values that are set in another instance.
		/// </summary>
		internal void CopyFrom(BorderDetails details)
		{
			foreach ( string side in Sides )
			{
				foreach ( string name in new string[] { "Color", "Width", "Style" } )
				{
					object value = details.bag[details.prefix + name + side];
					if ( value != null )
						this.bag[this.prefix + name + side] = value;
				}
			}
		}

		/// <summary>
		/// Adds the CSS of each side's set values.
		/// </summary>
		internal void FillStyleAttributes(CssStyleCollection attributes)
		{
			foreach ( string side in Sides )
			{
				string border = "border-" + side.ToLowerInvariant();

				if ( !this.GetColor(side).IsEmpty )
					attributes.Add(border + "-color", ColorTranslator.ToHtml(this.GetColor(side)));

				if ( !this.GetWidth(side).IsEmpty )
					attributes.Add(border + "-width", this.GetWidth(side).ToString(CultureInfo.InvariantCulture));

				if ( this.GetStyle(side) != BorderStyle.NotSet )
					attributes.Add(border + "-style", this.GetStyle(side).ToString().ToLowerInvariant());
			}
		}

		private Color GetColor(string side)
		{
			object o = this.bag[this.prefix + "Color" + side];
			return ( o is Color ) ? (Color)o : Color.Empty;
		}

		private Unit GetWidth(string side)
		{
			object o = this.bag[this.prefix + "Width" + side];
			return ( o is Unit ) ? (Unit)o : Unit.Empty;
		}

		private BorderStyle GetStyle(string side)
		{
			object o = this.bag[this.prefix + "Style" + side];
			return ( o is BorderStyle ) ? (BorderStyle)o : BorderStyle.NotSet;
		}
	}
}
