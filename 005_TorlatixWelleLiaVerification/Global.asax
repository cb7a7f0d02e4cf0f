<%@ Application Inherits="Torlatix.WelleLia.Verification.Global" Language="C#" %>
