using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebDataInput
{
    /// <summary>
    /// Represents an event of the UltraWebButton. Values = MouseClick, SpaceKey, EnterKey, AccessKey, and Custom.
    /// </summary>
    public enum ButtonPostBackAction
    {
		/// <summary>
		/// Indicates a click of the mouse on the button.
		/// </summary>
        MouseClick,

		/// <summary>
		/// Indicates a press of the space key while the button has focus.
		/// </summary>
        SpaceKey,

		/// <summary>
		/// Indicates a press of the enter key while the button has focus.
		/// </summary>
        EnterKey,

		/// <summary>
		/// Indicates a press of the access key of the button.
		/// </summary>
        AccessKey,

		/// <summary>
		/// Indicates a custom action.
		/// </summary>
        Custom
	}

	/// <summary>
	/// Specifies the element of the markup that will be modified to give the appearance of rounded corners.
	/// </summary>
    public enum ButtonRoundedCornersType
    {
		/// <summary>
		/// Indicates that the type of rounded corners is chosen automatically.
		/// </summary>
        Auto,

		/// <summary>
		/// Indicates that rounded corners are not used.
		/// </summary>
        Disabled,

		/// <summary>
		/// Indicates that rounded corners are created by file images.
		/// </summary>
        FileImages,

		/// <summary>
		/// Indicates that rounded corners by table cells       
		/// </summary>
        BordersByTableCells
	}

	/// <summary>
	/// Represents the 'look' of a group of buttons, based on external css document. 
	/// Values = Default, Windows2000, WindowsXPBlue, Netscape, Mac, Focus3DBorders, and Thin3DBorders.
	/// </summary>
    public enum ButtonStylePreset
    { 
        /// <summary>
        /// Indicates that no preset has been chosen. The value -1 keeps it outside the numbered
        /// presets, so Default stays 0 and the presets after it count up by one, from Windows2000 =
        /// 1 to PopUp3DBorders = 10. Inserting or reordering members would change those numbers for
        /// any stored or compared integer value. An uninitialized field of this type holds 0, which
        /// is Default rather than NotSet, so code that needs to detect "not set" must assign NotSet
        /// explicitly.
        /// </summary>
        NotSet = -1,
        
        /// <summary>
		/// Sets the buttons to a default 'look,' based on external css document. Set property to use default.
		/// </summary>
        Default = 0,

		/// <summary>
		/// Sets the buttons to the Windows 2000 style, based on external css document.
		/// </summary>
        Windows2000,

		/// <summary>
		/// Sets the buttons to the Windows XP-Blue style, based on external css document.
		/// </summary>
        WindowsXPBlue,

		/// <summary>
		/// Sets the buttons to the Netscape style, based on external css document.
		/// </summary>
        Netscape,

		/// <summary>
		/// Sets the buttons to the Mac style, based on external css document.
		/// </summary>
        Mac,

		/// <summary>
		/// 'Shades of Gray' - similar to /ig_common/WebUIButtonLibrary/Style6.css - with 3D borders. 
		/// Always visible - not just on focus.
		/// </summary>
        Focus3DBorders,

		/// <summary>
		/// 'Shades of Gray' - similar to /ig_common/WebUIButtonLibrary/Style6.css - with thin 3D borders. 
		/// Always visible - not just on focus.
		/// </summary>
        Thin3DBorders,

		/// <summary>
		/// ToolbarButton style similar to Windows XP as in: Word, Excel, PowerPoint.
		/// </summary>
        Office2003ToolbarButton,

		/// <summary>
		/// ToolbarButton style similar to Visual Studio .NET 2005 as in Visual Studio, Word, Excel, PowerPoint.
		/// </summary>
        VisualStudioToolbarButton,

		/// <summary>
		/// Like ToolbarButton but has pop up 3D borders on mouse over.
		/// </summary>
        VisualStudioPopUpToolbarButton,

		/// <summary>
		/// Like Focus3DBorders but has pop up 3D borders on mouse over.
		/// </summary>
        PopUp3DBorders
    }
}
