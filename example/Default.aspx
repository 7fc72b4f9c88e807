<%@ Page Language="C#" %>
<script runat="server">
    // Mono's page compiler cannot take DateTime values from markup, so the dates are set here.
    protected void Page_Load(object sender, EventArgs e)
    {
        calendarExtender.DisplayDate = new DateTime(2012, 5, 1);
        calendarExtender.MinDate = new DateTime(2012, 1, 1);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Dalveno extenders</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="scripts" runat="server" />

<asp:Panel ID="accordion" runat="server" />
<dal:WijAccordion ID="accordionExtender" runat="server" TargetControlID="accordion" SelectedIndex="1" Event="mouseover" ExpandDirection="Right" />

<asp:Panel ID="calendar" runat="server" />
<dal:WijCalendar ID="calendarExtender" runat="server" TargetControlID="calendar" ShowWeekNumbers="true" MonthCols="2" />

<asp:Panel ID="dialog" runat="server" />
<dal:WijDialog ID="dialogExtender" runat="server" TargetControlID="dialog" Title="Greeting" Width="400" Modal="true">
  <CaptionButtons><Pin Visible="false" /><Toggle IconClassOn="ui-icon-carat-1-n" /></CaptionButtons>
  <Buttons><dal:DialogButton Text="OK" OnClientClick="function(){ jQuery(this).wijdialog('close'); }" /></Buttons>
</dal:WijDialog>

<asp:Panel ID="expander" runat="server" />
<dal:WijExpander ID="expanderExtender" runat="server" TargetControlID="expander" Expanded="false" ExpandDirection="Left" />

<asp:Button ID="button" runat="server" Text="Button" />
<dal:WijButton ID="buttonExtender" runat="server" TargetControlID="button" Label="Press"><Icons Primary="ui-icon-gear" /></dal:WijButton>

<asp:CheckBox ID="checkbox" runat="server" />
<dal:WijCheckbox ID="checkboxExtender" runat="server" TargetControlID="checkbox" Enabled="false" />

<asp:DropDownList ID="dropdown" runat="server"><asp:ListItem>One</asp:ListItem></asp:DropDownList>
<dal:WijDropdown ID="dropdownExtender" runat="server" TargetControlID="dropdown" ZIndex="5" />

<asp:RadioButton ID="radio" runat="server" />
<dal:WijRadio ID="radioExtender" runat="server" TargetControlID="radio" Enabled="false" />

<asp:TextBox ID="textbox" runat="server" />
<dal:WijTextbox ID="textboxExtender" runat="server" TargetControlID="textbox" Enabled="false" />

<asp:Panel ID="list" runat="server" />
<dal:WijList ID="listExtender" runat="server" TargetControlID="list" SelectionMode="Multiple" MaxItemsCount="3">
  <ListItems><dal:ListItem Label="First" Value="1" /><dal:ListItem Label="Second" Value="2" /></ListItems>
</dal:WijList>

<asp:Panel ID="menu" runat="server" />
<dal:WijMenu ID="menuExtender" runat="server" TargetControlID="menu" Orientation="Vertical" MaxHeight="300">
  <Position><At Left="Right" /><Offset Left="10" Top="5" /></Position>
</dal:WijMenu>

<asp:Panel ID="progressbar" runat="server" />
<dal:WijProgressBar ID="progressbarExtender" runat="server" TargetControlID="progressbar" Value="40" LabelAlign="East" />

<asp:Panel ID="slider" runat="server" />
<dal:WijSlider ID="sliderExtender" runat="server" TargetControlID="slider" Max="50" Value="20" Orientation="Vertical" />

<asp:Panel ID="splitter" runat="server" />
<dal:WijSplitter ID="splitterExtender" runat="server" TargetControlID="splitter" SplitterDistance="200" Orientation="Horizontal">
  <Panel1 MinSize="50" Collapsed="true" />
</dal:WijSplitter>

<asp:Panel ID="superpanel" runat="server" />
<dal:WijSuperPanel ID="superpanelExtender" runat="server" TargetControlID="superpanel" AllowResize="true" KeyboardSupport="true" />

<asp:Panel ID="tabs" runat="server" />
<dal:WijTabs ID="tabsExtender" runat="server" TargetControlID="tabs" Alignment="Bottom" Sortable="true">
  <ShowOption Fade="false" Duration="300" />
</dal:WijTabs>

<asp:Label ID="tooltipTarget" runat="server" Text="Hover me" />
<dal:WijTooltip ID="tooltipExtender" runat="server" TargetControlID="tooltipTarget" ShowCallout="false">
  <Content Content="Tooltip text" />
</dal:WijTooltip>

<asp:Panel ID="video" runat="server" />
<dal:WijVideo ID="videoExtender" runat="server" TargetControlID="video" Enabled="false" />

<asp:Panel ID="popup" runat="server" />
<dal:PopupExtender ID="popupExtender" runat="server" TargetControlID="popup" AutoHide="true" ShowDuration="500" />
</form>
</body>
</html>
