<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Register Assembly="Midenix.WebUI.WebDataInput.v12.1" Namespace="Infragistics.WebUI.WebDataInput" TagPrefix="ig" %>
<script runat="server">
void Go_Click(object sender, ButtonEventArgs e) { log.Text += "Click:" + e.Action + ";"; }
void Page_Load(object sender, EventArgs e) { ((IButtonControl)go).Command += (s, a) => log.Text += "ICommand:" + a.CommandName + ";"; }
</script>
<html><body><form runat="server">
<asp:Label ID="log" runat="server" EnableViewState="false" />
<ig:WebImageButton ID="go" runat="server" Text="Go" OnClick="Go_Click" />
</form></body></html>
