namespace Infragistics.WebUI.WebControls.Buttons
{
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Specifies how far the content of a button moves in a state.
	/// </summary>
	public enum ButtonContentShiftType
	{
		/// <summary>
		/// The content stays in place.
		/// </summary>
		NotSet,

		/// <summary>
		/// The content rises one pixel up and left, as on a toolbar button of Office 2003.
		/// </summary>
		XP2003,

		/// <summary>
		/// The content sinks one pixel down and right, as on a flat button that is pressed.
		/// </summary>
		FlatPress,

		/// <summary>
		/// The content sinks back from its raised place to its own, as on a pop-up button that is pressed.
		/// </summary>
		FlatAndPopUp
	}

	/// <summary>
	/// The look of a button in one state: its style, the border of its content and how far its
	/// content moves.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonAppearance
	{
		private const string ContentShiftID = "CS";

		private readonly Style style = new Style();
		private BorderDetails innerBorder;

		/// <summary>
		/// Gets the style of the button in the state.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style Style
		{
			get { return this.style; }
		}

		/// <summary>
		/// Gets the border drawn around the content, inside the button's own border.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BorderDetails InnerBorder
		{
			get
			{
				if ( this.innerBorder == null )
					this.innerBorder = new BorderDetails(this.style.Bag, "I");

				return this.innerBorder;
			}
		}

		/// <summary>
		/// Gets or sets how far the content moves in the state.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ButtonContentShiftType.NotSet)]
		public ButtonContentShiftType ContentShift
		{
			get
			{
				object o = this.style.Bag[ContentShiftID];
				return ( o is ButtonContentShiftType ) ? (ButtonContentShiftType)o : ButtonContentShiftType.NotSet;
			}
			set { this.style.Bag[ContentShiftID] = value; }
		}

		/// <summary>
		/// True when any value of the appearance is set.
		/// </summary>
		internal bool HasData()
		{
			return this.style.HasData() || !this.InnerBorder.IsEmpty() || this.ContentShift != ButtonContentShiftType.NotSet;
		}
	}
}
