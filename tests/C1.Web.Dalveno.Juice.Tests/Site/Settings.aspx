<%@ Page Language="C#" %>
<%@ Import Namespace="C1.Web.Dalveno.Juice" %>
<script runat="server">
    // Sets the extender's UseCDN (with a CDN path) and Theme at run time from the query.
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["cdn"] != null)
        {
            slider.CDNPath = "http://cdn.test/";
            slider.UseCDN = bool.Parse(Request["cdn"]);
        }
        if (Request["theme"] != null)
        {
            slider.Theme = Request["theme"];
        }
    }
</script>
<html>
<head runat="server"><title>Settings</title></head>
<body>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:Panel ID="target" runat="server" />
<dal:WijSlider ID="slider" runat="server" TargetControlID="target" />
<p id="animation"><%= new AnimatedOption { Disabled = true } %></p>
</form>
</body>
</html>
