<%@ Application Inherits="MyProjectv2.MvcApplication" Language="C#" %>
