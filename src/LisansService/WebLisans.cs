namespace LisansService {
    using System.Runtime.Serialization;
    using ServiceReference1;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CepLisansLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansLogin", Namespace="http://tempuri.org/", Order=0)]
        public CepLisansLoginRequestBody Body;
        
        public CepLisansLoginRequest() {
        }
        
        public CepLisansLoginRequest(CepLisansLoginRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CepLisansLoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Imei;
        
        public CepLisansLoginRequestBody() {
        }
        
        public CepLisansLoginRequestBody(string Sifre, string Imei) {
            this.Sifre = Sifre;
            this.Imei = Imei;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CepLisansLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansLoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public CepLisansLoginResponseBody Body;
        
        public CepLisansLoginResponse() {
        }
        
        public CepLisansLoginResponse(CepLisansLoginResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class CepLisansLoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CepLisansLoginResult;
        
        public CepLisansLoginResponseBody() {
        }
        
        public CepLisansLoginResponseBody(string CepLisansLoginResult) {
            this.CepLisansLoginResult = CepLisansLoginResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class WebRaporLisansSaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WebRaporLisansSave", Namespace="http://tempuri.org/", Order=0)]
        public WebRaporLisansSaveRequestBody Body;
        
        public WebRaporLisansSaveRequest() {
        }
        
        public WebRaporLisansSaveRequest(WebRaporLisansSaveRequestBody Body) {
            this.Body = Body;
        }
    }
}
