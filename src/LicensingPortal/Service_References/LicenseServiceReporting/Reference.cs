namespace LicensingPortal.Jalremex.Licensing.LicenseServiceReporting {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIssuedLicenseCountsRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIssuedLicenseCountsResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIssuedLicenseCountsForWeekRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIssuedLicenseCountsForWeekResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllIssuedLicensesRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllIssuedLicensesResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SearchIssuedLicensesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchIssuedLicenses", Namespace="https://services.jalremex.com/", Order=0)]
        public SearchIssuedLicensesRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class SearchIssuedLicensesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int First;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int Count;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CustomerName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string CustomerCity;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string CustomerCountry;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string CustomerZip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Reseller;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string LicenseType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string IssuedAfter;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string IssuedBefore;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SearchIssuedLicensesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchIssuedLicensesResponse", Namespace="https://services.jalremex.com/", Order=0)]
        public SearchIssuedLicensesResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="https://services.jalremex.com/")]
    public class SearchIssuedLicensesResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SearchResult SearchIssuedLicensesResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchResult", Namespace="https://services.jalremex.com/")]
    public class SearchResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public bool Status;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public IssuedLicense[] Results;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int FirstReturned;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int TotalFound;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IssuedLicense", Namespace="https://services.jalremex.com/")]
    public class IssuedLicense {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Type;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Reseller;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string LicencedTo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Created;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseServiceReportingSoapClient : System.ServiceModel.ClientBase<LicenseServiceReportingSoap>, LicenseServiceReportingSoap {
        
        public LicenseServiceReportingSoapClient() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIssuedLicenseCountsResponse LicenseServiceReportingSoap.GetIssuedLicenseCounts(GetIssuedLicenseCountsRequest request) {
            return base.Channel.GetIssuedLicenseCounts(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetIssuedLicenseCountsForWeekResponse LicenseServiceReportingSoap.GetIssuedLicenseCountsForWeek(GetIssuedLicenseCountsForWeekRequest request) {
            return base.Channel.GetIssuedLicenseCountsForWeek(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllIssuedLicensesResponse LicenseServiceReportingSoap.GetAllIssuedLicenses(GetAllIssuedLicensesRequest request) {
            return base.Channel.GetAllIssuedLicenses(request);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        SearchIssuedLicensesResponse LicenseServiceReportingSoap.SearchIssuedLicenses(SearchIssuedLicensesRequest request) {
            return base.Channel.SearchIssuedLicenses(request);
        }
        
        public SearchResult SearchIssuedLicenses(int First, int Count, string CustomerName, string CustomerCity, string CustomerCountry, string CustomerZip, string Reseller, string SerialNumber, string LicenseType, string IssuedAfter, string IssuedBefore) {
            SearchIssuedLicensesRequest inValue = new SearchIssuedLicensesRequest();
            inValue.Body = new SearchIssuedLicensesRequestBody();
            inValue.Body.First = First;
            inValue.Body.Count = Count;
            inValue.Body.CustomerName = CustomerName;
            inValue.Body.CustomerCity = CustomerCity;
            inValue.Body.CustomerCountry = CustomerCountry;
            inValue.Body.CustomerZip = CustomerZip;
            inValue.Body.Reseller = Reseller;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.LicenseType = LicenseType;
            inValue.Body.IssuedAfter = IssuedAfter;
            inValue.Body.IssuedBefore = IssuedBefore;
            SearchIssuedLicensesResponse retVal = ((LicenseServiceReportingSoap)(this)).SearchIssuedLicenses(inValue);
            return retVal.Body.SearchIssuedLicensesResult;
        }
    }
}
