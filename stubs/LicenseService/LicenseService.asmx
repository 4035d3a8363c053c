<%-- Stand-in for the license issuer's LicenseService (see App_Code/LicenseService.cs). --%>
<%@ WebService Language="C#" Class="LicenseService" %>
