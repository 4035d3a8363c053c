namespace LicensingPortal.Jalremex.Licensing.LicenseService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class IssueLicenseWithFieldsAsStringRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LicenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CustomerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CustomerCity;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CustomerCountry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string CustomerZip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Reseller;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Expiry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string MaintenanceExpiry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Users;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ExtraFields;
        
        public IssueLicenseWithFieldsAsStringRequestBody() {
        }
        
        public IssueLicenseWithFieldsAsStringRequestBody(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users, string ExtraFields) {
            this.LicenseType = LicenseType;
            this.CustomerName = CustomerName;
            this.CustomerCity = CustomerCity;
            this.CustomerCountry = CustomerCountry;
            this.CustomerZip = CustomerZip;
            this.Reseller = Reseller;
            this.Expiry = Expiry;
            this.MaintenanceExpiry = MaintenanceExpiry;
            this.Users = Users;
            this.ExtraFields = ExtraFields;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithFieldsAsStringResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithFieldsAsStringResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithFieldsAsStringResponseBody Body;
        
        public IssueLicenseWithFieldsAsStringResponse() {
        }
        
        public IssueLicenseWithFieldsAsStringResponse(IssueLicenseWithFieldsAsStringResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithFieldsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithFields", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithFieldsRequestBody Body;
        
        public IssueLicenseWithFieldsRequest() {
        }
        
        public IssueLicenseWithFieldsRequest(IssueLicenseWithFieldsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class IssueLicenseWithFieldsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LicenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string CustomerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CustomerCity;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CustomerCountry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string CustomerZip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Reseller;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Expiry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string MaintenanceExpiry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Users;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ArrayOfString Fields;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public ArrayOfString Values;
        
        public IssueLicenseWithFieldsRequestBody() {
        }
        
        public IssueLicenseWithFieldsRequestBody(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users, ArrayOfString Fields, ArrayOfString Values) {
            this.LicenseType = LicenseType;
            this.CustomerName = CustomerName;
            this.CustomerCity = CustomerCity;
            this.CustomerCountry = CustomerCountry;
            this.CustomerZip = CustomerZip;
            this.Reseller = Reseller;
            this.Expiry = Expiry;
            this.MaintenanceExpiry = MaintenanceExpiry;
            this.Users = Users;
            this.Fields = Fields;
            this.Values = Values;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithFieldsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithFieldsResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithFieldsResponseBody Body;
        
        public IssueLicenseWithFieldsResponse() {
        }
        
        public IssueLicenseWithFieldsResponse(IssueLicenseWithFieldsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ValidLicenseTypesRequestBody {
        public ValidLicenseTypesRequestBody() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ValidLicenseTypesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidLicenseTypesResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public ValidLicenseTypesResponseBody Body;
        
        public ValidLicenseTypesResponse() {
        }
        
        public ValidLicenseTypesResponse(ValidLicenseTypesResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RetrieveExistingLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RetrieveExistingLicense", Namespace="https://services.jalremex.com/", Order=0)]
        public RetrieveExistingLicenseRequestBody Body;
        
        public RetrieveExistingLicenseRequest() {
        }
        
        public RetrieveExistingLicenseRequest(RetrieveExistingLicenseRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class RetrieveExistingLicenseResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result RetrieveExistingLicenseResult;
        
        public RetrieveExistingLicenseResponseBody() {
        }
        
        public RetrieveExistingLicenseResponseBody(Result RetrieveExistingLicenseResult) {
            this.RetrieveExistingLicenseResult = RetrieveExistingLicenseResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLicenseDefaultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLicenseDefaultsResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public GetLicenseDefaultsResponseBody Body;
        
        public GetLicenseDefaultsResponse() {
        }
        
        public GetLicenseDefaultsResponse(GetLicenseDefaultsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class GetLicenseDefaultsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LicenseDefaults GetLicenseDefaultsResult;
        
        public GetLicenseDefaultsResponseBody() {
        }
        
        public GetLicenseDefaultsResponseBody(LicenseDefaults GetLicenseDefaultsResult) {
            this.GetLicenseDefaultsResult = GetLicenseDefaultsResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLicenseRequestDetailsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLicenseRequestDetails", Namespace="https://services.jalremex.com/", Order=0)]
        public GetLicenseRequestDetailsRequestBody Body;
        
        public GetLicenseRequestDetailsRequest() {
        }
        
        public GetLicenseRequestDetailsRequest(GetLicenseRequestDetailsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class GetLicenseRequestDetailsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Reseller;
        
        public GetLicenseRequestDetailsRequestBody() {
        }
        
        public GetLicenseRequestDetailsRequestBody(string SerialNumber, string Reseller) {
            this.SerialNumber = SerialNumber;
            this.Reseller = Reseller;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    
    public class GetLicenseRequestDetailsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LicenseRequestDetails GetLicenseRequestDetailsResult;
        
        public GetLicenseRequestDetailsResponseBody() {
        }
        
        public GetLicenseRequestDetailsResponseBody(LicenseRequestDetails GetLicenseRequestDetailsResult) {
            this.GetLicenseRequestDetailsResult = GetLicenseRequestDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseServiceSoapClient : System.ServiceModel.ClientBase<LicenseServiceSoap>, LicenseServiceSoap {
        
        public LicenseServiceSoapClient() {
        }
        
        public LicenseServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        PingResponse LicenseServiceSoap.Ping(PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public Result Ping() {
            PingRequest inValue = new PingRequest();
            inValue.Body = new PingRequestBody();
            PingResponse retVal = ((LicenseServiceSoap)(this)).Ping(inValue);
            return retVal.Body.PingResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueLicenseResponse LicenseServiceSoap.IssueLicense(IssueLicenseRequest request) {
            return base.Channel.IssueLicense(request);
        }
        
        public Result IssueLicense(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller) {
            IssueLicenseRequest inValue = new IssueLicenseRequest();
            inValue.Body = new IssueLicenseRequestBody();
            inValue.Body.LicenseType = LicenseType;
            inValue.Body.CustomerName = CustomerName;
            inValue.Body.CustomerCity = CustomerCity;
            inValue.Body.CustomerCountry = CustomerCountry;
            inValue.Body.CustomerZip = CustomerZip;
            inValue.Body.Reseller = Reseller;
            IssueLicenseResponse retVal = ((LicenseServiceSoap)(this)).IssueLicense(inValue);
            return retVal.Body.IssueLicenseResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueLicenseWithOverridesResponse LicenseServiceSoap.IssueLicenseWithOverrides(IssueLicenseWithOverridesRequest request) {
            return base.Channel.IssueLicenseWithOverrides(request);
        }
        
        public Result IssueLicenseWithOverrides(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users) {
            IssueLicenseWithOverridesRequest inValue = new IssueLicenseWithOverridesRequest();
            inValue.Body = new IssueLicenseWithOverridesRequestBody();
            inValue.Body.LicenseType = LicenseType;
            inValue.Body.CustomerName = CustomerName;
            inValue.Body.CustomerCity = CustomerCity;
            inValue.Body.CustomerCountry = CustomerCountry;
            inValue.Body.CustomerZip = CustomerZip;
            inValue.Body.Reseller = Reseller;
            inValue.Body.Expiry = Expiry;
            inValue.Body.MaintenanceExpiry = MaintenanceExpiry;
            inValue.Body.Users = Users;
            IssueLicenseWithOverridesResponse retVal = ((LicenseServiceSoap)(this)).IssueLicenseWithOverrides(inValue);
            return retVal.Body.IssueLicenseWithOverridesResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueLicenseWithFieldsAsStringResponse LicenseServiceSoap.IssueLicenseWithFieldsAsString(IssueLicenseWithFieldsAsStringRequest request) {
            return base.Channel.IssueLicenseWithFieldsAsString(request);
        }
        
        public Result IssueLicenseWithFieldsAsString(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users, string ExtraFields) {
            IssueLicenseWithFieldsAsStringRequest inValue = new IssueLicenseWithFieldsAsStringRequest();
            inValue.Body = new IssueLicenseWithFieldsAsStringRequestBody();
            inValue.Body.LicenseType = LicenseType;
            inValue.Body.CustomerName = CustomerName;
            inValue.Body.CustomerCity = CustomerCity;
            inValue.Body.CustomerCountry = CustomerCountry;
            inValue.Body.CustomerZip = CustomerZip;
            inValue.Body.Reseller = Reseller;
            inValue.Body.Expiry = Expiry;
            inValue.Body.MaintenanceExpiry = MaintenanceExpiry;
            inValue.Body.Users = Users;
            inValue.Body.ExtraFields = ExtraFields;
            IssueLicenseWithFieldsAsStringResponse retVal = ((LicenseServiceSoap)(this)).IssueLicenseWithFieldsAsString(inValue);
            return retVal.Body.IssueLicenseWithFieldsAsStringResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        IssueLicenseWithFieldsResponse LicenseServiceSoap.IssueLicenseWithFields(IssueLicenseWithFieldsRequest request) {
            return base.Channel.IssueLicenseWithFields(request);
        }
        
        public Result IssueLicenseWithFields(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users, ArrayOfString Fields, ArrayOfString Values) {
            IssueLicenseWithFieldsRequest inValue = new IssueLicenseWithFieldsRequest();
            inValue.Body = new IssueLicenseWithFieldsRequestBody();
            inValue.Body.LicenseType = LicenseType;
            inValue.Body.CustomerName = CustomerName;
            inValue.Body.CustomerCity = CustomerCity;
            inValue.Body.CustomerCountry = CustomerCountry;
            inValue.Body.CustomerZip = CustomerZip;
            inValue.Body.Reseller = Reseller;
            inValue.Body.Expiry = Expiry;
            inValue.Body.MaintenanceExpiry = MaintenanceExpiry;
            inValue.Body.Users = Users;
            inValue.Body.Fields = Fields;
            inValue.Body.Values = Values;
            IssueLicenseWithFieldsResponse retVal = ((LicenseServiceSoap)(this)).IssueLicenseWithFields(inValue);
            return retVal.Body.IssueLicenseWithFieldsResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidLicenseTypesResponse LicenseServiceSoap.ValidLicenseTypes(ValidLicenseTypesRequest request) {
            return base.Channel.ValidLicenseTypes(request);
        }
        
        public ArrayOfString ValidLicenseTypes() {
            ValidLicenseTypesRequest inValue = new ValidLicenseTypesRequest();
            inValue.Body = new ValidLicenseTypesRequestBody();
            ValidLicenseTypesResponse retVal = ((LicenseServiceSoap)(this)).ValidLicenseTypes(inValue);
            return retVal.Body.ValidLicenseTypesResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveExistingLicenseResponse LicenseServiceSoap.RetrieveExistingLicense(RetrieveExistingLicenseRequest request) {
            return base.Channel.RetrieveExistingLicense(request);
        }
        
        public Result RetrieveExistingLicense(string SerialNumber, string Reseller) {
            RetrieveExistingLicenseRequest inValue = new RetrieveExistingLicenseRequest();
            inValue.Body = new RetrieveExistingLicenseRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.Reseller = Reseller;
            RetrieveExistingLicenseResponse retVal = ((LicenseServiceSoap)(this)).RetrieveExistingLicense(inValue);
            return retVal.Body.RetrieveExistingLicenseResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLicenseDefaultsResponse LicenseServiceSoap.GetLicenseDefaults(GetLicenseDefaultsRequest request) {
            return base.Channel.GetLicenseDefaults(request);
        }
        
        public LicenseDefaults GetLicenseDefaults(string LicenseType) {
            GetLicenseDefaultsRequest inValue = new GetLicenseDefaultsRequest();
            inValue.Body = new GetLicenseDefaultsRequestBody();
            inValue.Body.LicenseType = LicenseType;
            GetLicenseDefaultsResponse retVal = ((LicenseServiceSoap)(this)).GetLicenseDefaults(inValue);
            return retVal.Body.GetLicenseDefaultsResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLicenseRequestDetailsResponse LicenseServiceSoap.GetLicenseRequestDetails(GetLicenseRequestDetailsRequest request) {
            return base.Channel.GetLicenseRequestDetails(request);
        }
        
        public LicenseRequestDetails GetLicenseRequestDetails(string SerialNumber, string Reseller) {
            GetLicenseRequestDetailsRequest inValue = new GetLicenseRequestDetailsRequest();
            inValue.Body = new GetLicenseRequestDetailsRequestBody();
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.Reseller = Reseller;
            GetLicenseRequestDetailsResponse retVal = ((LicenseServiceSoap)(this)).GetLicenseRequestDetails(inValue);
            return retVal.Body.GetLicenseRequestDetailsResult;
        }
    }
}
