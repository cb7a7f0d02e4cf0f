<%-- Stand-in application server (see Code/Global.cs). --%>
<%@ Application Inherits="AppServer.Global" Language="C#" %>
