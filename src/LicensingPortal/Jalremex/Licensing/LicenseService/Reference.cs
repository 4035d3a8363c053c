namespace LicensingPortal.Jalremex.Licensing.LicenseService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://services.licensing.example/", ConfigurationName="Jalremex.Licensing.LicenseService.LicenseServiceSoap")]
    public interface LicenseServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/Ping", ReplyAction="*")]
        PingResponse Ping(PingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/IssueLicense", ReplyAction="*")]
        IssueLicenseResponse IssueLicense(IssueLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/IssueLicenseWithOverrides", ReplyAction="*")]
        IssueLicenseWithOverridesResponse IssueLicenseWithOverrides(IssueLicenseWithOverridesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/IssueLicenseWithFieldsAsString", ReplyAction="*")]
        IssueLicenseWithFieldsAsStringResponse IssueLicenseWithFieldsAsString(IssueLicenseWithFieldsAsStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/IssueLicenseWithFields", ReplyAction="*")]
        IssueLicenseWithFieldsResponse IssueLicenseWithFields(IssueLicenseWithFieldsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/ValidLicenseTypes", ReplyAction="*")]
        ValidLicenseTypesResponse ValidLicenseTypes(ValidLicenseTypesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/RetrieveExistingLicense", ReplyAction="*")]
        RetrieveExistingLicenseResponse RetrieveExistingLicense(RetrieveExistingLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/GetLicenseDefaults", ReplyAction="*")]
        GetLicenseDefaultsResponse GetLicenseDefaults(GetLicenseDefaultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://services.licensing.example/GetLicenseRequestDetails", ReplyAction="*")]
        GetLicenseRequestDetailsResponse GetLicenseRequestDetails(GetLicenseRequestDetailsRequest request);
    }
}
