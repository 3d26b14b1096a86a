namespace Infragistics.WebUI.WebControls.Buttons
{
	using System.ComponentModel;
	using System.Web.UI;

	/// <summary>
	/// Specifies where the text of a button stands beside its image.
	/// </summary>
	public enum ButtonTextImageAlign
	{
		/// <summary>
		/// The image stands left of the text.
		/// </summary>
		ImageLeftTextRight,

		/// <summary>
		/// The image stands above the text.
		/// </summary>
		ImageTopTextBottom,

		/// <summary>
		/// The text stands above the image.
		/// </summary>
		TextTopImageBottom
	}

	/// <summary>
	/// The alignments of the parts of a button, kept in the button's view state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ButtonAlignments
	{
		private const string TextImageID = "AL1";

		private readonly StateBag bag;

		/// <summary>
		/// Initializes a new instance that keeps its values in the bag.
		/// </summary>
		internal ButtonAlignments(StateBag bag)
		{
			this.bag = bag;
		}

		/// <summary>
		/// Gets or sets where the text stands beside the image.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ButtonTextImageAlign.ImageLeftTextRight)]
		public ButtonTextImageAlign TextImage
		{
			get
			{
				object o = this.bag[TextImageID];
				return ( o is ButtonTextImageAlign ) ? (ButtonTextImageAlign)o : ButtonTextImageAlign.ImageLeftTextRight;
			}
			set { this.bag[TextImageID] = value; }
		}
	}
}
