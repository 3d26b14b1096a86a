<%@ Page Language="C#" %>
<%@ Register Assembly="Midenix.WebUI.WebDataInput.v12.1" Namespace="Infragistics.WebUI.WebDataInput" TagPrefix="ig" %>
<script runat="server">
void Log(string text) { log.Text += text + ";"; }
void Page_Load(object sender, EventArgs e)
{
	((IButtonControl)go).Click += (s, a) => Log("IClick");
	((IButtonControl)go).Command += (s, a) => Log("ICommand:" + a.CommandName);
}
void Go_Click(object sender, ButtonEventArgs e) { Log("Click:" + e.Action); }
void Go_Command(object sender, CommandEventArgs e) { Log("Command:" + e.CommandName + "/" + e.CommandArgument); }
void Set_Click(object sender, ButtonEventArgs e)
{
	plain.RoundedCorners.RenderingType = ButtonRoundedCornersType.BordersByTableCells;
	plain.HoverAppearance.Style.BackColor = System.Drawing.Color.Red;
	plain.PressedAppearance.InnerBorder.ColorTop = System.Drawing.Color.Blue;
}
protected override bool OnBubbleEvent(object source, EventArgs args)
{
	Log("Bubble:" + ((CommandEventArgs)args).CommandName);
	return true;
}
void Page_PreRender(object sender, EventArgs e) { Log("Valid:" + required.IsValid); }
</script>
<html><body><form runat="server">
<asp:Label ID="log" runat="server" EnableViewState="false" />
<ig:WebImageButton ID="go" runat="server" Text="Go" CommandName="Go" CommandArgument="42" OnClick="Go_Click" OnCommand="Go_Command" CausesValidation="false" />
<ig:WebImageButton ID="plain" runat="server" Text="Plain" />
<ig:WebImageButton ID="set" runat="server" Text="Set" OnClick="Set_Click" CausesValidation="false" />
<asp:TextBox ID="name" runat="server" />
<asp:RequiredFieldValidator ID="required" runat="server" ControlToValidate="name" ValidationGroup="g" ErrorMessage="!" />
<ig:WebImageButton ID="check" runat="server" Text="Check" ValidationGroup="g" />
<ig:WebImageButton ID="skip" runat="server" Text="Skip" ValidationGroup="g" CausesValidation="false" />
<ig:WebImageButton ID="styled" runat="server" Text="Styled">
	<HoverAppearance ContentShift="XP2003"><Style BackColor="Red" /></HoverAppearance>
	<PressedAppearance ContentShift="FlatPress" />
</ig:WebImageButton>
<ig:WebImageButton ID="xp" runat="server" Text="XP" StylePreset="WindowsXPBlue" />
<ig:WebImageButton ID="cells" runat="server" Text="Cells" BackColor="White" BorderColor="Navy">
	<RoundedCorners RenderingType="BordersByTableCells" />
</ig:WebImageButton>
<ig:WebImageButton ID="off" runat="server" Text="Off" Enabled="false" StylePreset="WindowsXPBlue" />
</form></body></html>
