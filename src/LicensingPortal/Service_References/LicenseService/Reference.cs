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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Ping", Namespace="https://services.jalremex.com/", Order=0)]
        public PingRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class PingRequestBody {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PingResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public PingResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class PingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result PingResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicense", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseRequestBody {
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result IssueLicenseResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithOverridesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithOverrides", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithOverridesRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseWithOverridesRequestBody {
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithOverridesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithOverridesResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithOverridesResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseWithOverridesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result IssueLicenseWithOverridesResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IssueLicenseWithFieldsAsStringRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IssueLicenseWithFieldsAsString", Namespace="https://services.jalremex.com/", Order=0)]
        public IssueLicenseWithFieldsAsStringRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseWithFieldsAsStringResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result IssueLicenseWithFieldsAsStringResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class IssueLicenseWithFieldsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Result IssueLicenseWithFieldsResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ValidLicenseTypesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidLicenseTypes", Namespace="https://services.jalremex.com/", Order=0)]
        public ValidLicenseTypesRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class ValidLicenseTypesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString ValidLicenseTypesResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class RetrieveExistingLicenseRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Reseller;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RetrieveExistingLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RetrieveExistingLicenseResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public RetrieveExistingLicenseResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLicenseDefaultsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLicenseDefaults", Namespace="https://services.jalremex.com/", Order=0)]
        public GetLicenseDefaultsRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class GetLicenseDefaultsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LicenseType;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLicenseRequestDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLicenseRequestDetailsResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public GetLicenseRequestDetailsResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Result", Namespace="https://services.jalremex.com/")]
    public class Result {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public bool Status;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] Data;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseDefaults", Namespace="https://services.jalremex.com/")]
    public class LicenseDefaults {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.DateTime CurrentDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public bool NonExpiring;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int ExpiryDays;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool NonExpiringMaintenance;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int MaintenanceDays;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool UnlimitedUsers;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int Users;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ArrayOfString FieldNames;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ArrayOfString FieldValues;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseRequestDetails", Namespace="https://services.jalremex.com/")]
    public class LicenseRequestDetails {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public bool Success;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Error;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string LicenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CustomerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string CustomerCity;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string CustomerCountry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string CustomerZip;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int ExpiryDays;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int MaintenanceExpiryDays;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int Users;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public ArrayOfString ExtraFieldNames;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public ArrayOfString ExtraFieldValues;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="https://services.jalremex.com/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
}
