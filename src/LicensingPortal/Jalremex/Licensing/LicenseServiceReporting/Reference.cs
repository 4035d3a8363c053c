namespace LicensingPortal.Jalremex.Licensing.LicenseServiceReporting {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://services.licensing.example/", ConfigurationName="Jalremex.Licensing.LicenseServiceReporting.LicenseServiceReportingSoap")]
    public interface LicenseServiceReportingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/GetIssuedLicenseCounts", ReplyAction="*")]
        GetIssuedLicenseCountsResponse GetIssuedLicenseCounts(GetIssuedLicenseCountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/GetIssuedLicenseCountsForWeek", ReplyAction="*")]
        GetIssuedLicenseCountsForWeekResponse GetIssuedLicenseCountsForWeek(GetIssuedLicenseCountsForWeekRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/GetAllIssuedLicenses", ReplyAction="*")]
        GetAllIssuedLicensesResponse GetAllIssuedLicenses(GetAllIssuedLicensesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/SearchIssuedLicenses", ReplyAction="*")]
        SearchIssuedLicensesResponse SearchIssuedLicenses(SearchIssuedLicensesRequest request);
    }
}
