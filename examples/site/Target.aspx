<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>Target page</title></head>
<body style="font-family:sans-serif">
	<p id="posted"><%= Request.HttpMethod == "POST" ? "This page was posted to from " + ( PreviousPage != null ? PreviousPage.AppRelativeVirtualPath : "another page" ) + "." : "This page was opened directly." %></p>
	<p><a href="Default.aspx">Back</a></p>
</body>
</html>
