<%@ Control Language="C#" Inherits="MicroCMSSite.Controls.DBContent" %>
<div id="divContent" runat="server"></div>
