<%@ Page Language="C#" %>
<%@ Register Assembly="Midenix.WebUI.WebDataInput.v12.1" Namespace="Infragistics.WebUI.WebDataInput" TagPrefix="ig" %>
<!DOCTYPE html>
<script runat="server">
	// One button for each preset, created on every request so that their clicks are raised.
	void Page_Init(object sender, EventArgs e)
	{
		foreach ( ButtonStylePreset preset in Enum.GetValues(typeof(ButtonStylePreset)) )
		{
			WebImageButton button = new WebImageButton();
			button.ID = "preset" + preset;
			button.Text = preset.ToString();
			button.StylePreset = preset;
			button.Click += Button_Click;
			presets.Controls.Add(button);
			presets.Controls.Add(new LiteralControl(" "));
		}
	}

	void Button_Click(object sender, ButtonEventArgs e)
	{
		eventLabel.Text = "Click on " + ( (Control)sender ).ID + ", Action " + e.Action + ", Page.IsValid " + IsValid;
	}

	void Button_Command(object sender, CommandEventArgs e)
	{
		eventLabel.Text += "; Command " + e.CommandName + ", argument " + e.CommandArgument;
	}
</script>
<html>
<head><title>WebImageButton example</title></head>
<body style="font-family:sans-serif">
<form runat="server">
	<p><b>Last event:</b> <asp:Label ID="eventLabel" runat="server" Text="none" EnableViewState="false" /></p>

	<h3>No preset: the look of the browser's platform</h3>
	<ig:WebImageButton ID="plain" runat="server" Text="Plain button" OnClick="Button_Click" />

	<h3>Each StylePreset</h3>
	<asp:PlaceHolder ID="presets" runat="server" />

	<h3>Rounded corners by table cells, and a disabled button</h3>
	<ig:WebImageButton ID="cells" runat="server" Text="Table cells" OnClick="Button_Click" BackColor="#F1F1EF" BorderColor="#14406E">
		<RoundedCorners RenderingType="BordersByTableCells" />
		<HoverAppearance><Style BackColor="#FDE3A7" /></HoverAppearance>
		<PressedAppearance ContentShift="FlatPress"><Style BackColor="#E4E4DC" /></PressedAppearance>
	</ig:WebImageButton>
	<ig:WebImageButton ID="disabled" runat="server" Text="Disabled" Enabled="false" StylePreset="WindowsXPBlue" OnClick="Button_Click" />

	<h3>Command</h3>
	<ig:WebImageButton ID="command" runat="server" Text="Delete item 7" CommandName="Delete" CommandArgument="7"
		OnClick="Button_Click" OnCommand="Button_Command" />

	<h3>Validation group</h3>
	<asp:TextBox ID="name" runat="server" />
	<asp:RequiredFieldValidator ID="nameRequired" runat="server" ControlToValidate="name" ValidationGroup="Name"
		ErrorMessage="Enter a name" ForeColor="Red" />
	<ig:WebImageButton ID="save" runat="server" Text="Save name" ValidationGroup="Name" OnClick="Button_Click" />

	<h3>Cross-page post</h3>
	<ig:WebImageButton ID="cross" runat="server" Text="Post to Target.aspx" PostBackUrl="~/Target.aspx" StylePreset="Mac" />
</form>
</body>
</html>
