<%@ Application Inherits="LicensingPortal.MvcApplication" Language="C#" %>
