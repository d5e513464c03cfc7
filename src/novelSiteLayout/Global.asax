<%@ Application Codebehind="Global.asax.cs" Inherits="novelSiteLayout.MvcApplication" Language="C#" %>
