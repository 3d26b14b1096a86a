namespace Infragistics.WebUI.WebControls
{
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Base of the web controls: gives their parts the control's view state and tells a design
	/// host of their changes.
	/// </summary>
	public class WebControlBase : WebControl
	{
		/// <summary>
		/// Returns the control's view state, where its parts keep their values.
		/// </summary>
		public StateBag GetBag()
		{
			return this.ViewState;
		}

		/// <summary>
		/// Tells the design host that the property changed; does nothing at run time.
		/// </summary>
		/// <param name="propertyName">The name of the changed property.</param>
		public void UpdateDesigner(string propertyName)
		{
			if ( !this.DesignMode )
				return;

			IComponentChangeService changes = this.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;

			if ( changes != null )
				changes.OnComponentChanged(this, TypeDescriptor.GetProperties(this)[propertyName], null, null);
		}
	}
}
