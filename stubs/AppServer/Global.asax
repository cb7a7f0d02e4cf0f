<%@ Application Inherits="AppServer.Global" Language="C#" %>
