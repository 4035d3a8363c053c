<%-- Stand-in for the license issuer's LicenseServiceReporting (see App_Code/LicenseServiceReporting.cs). --%>
<%@ WebService Language="C#" Class="LicenseServiceReporting" %>
