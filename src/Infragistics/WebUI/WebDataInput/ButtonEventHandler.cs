using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// Standard .NET event handler to handle a click event on a specific button.
	/// </summary>
	public delegate void ClickHandler( object sender, ButtonEventArgs e );

	/// <summary>
	/// Standard .NET command handler.
	/// </summary>
	public delegate void CommandHandler( object sender, System.Web.UI.WebControls.CommandEventArgs e );
}
