namespace ServiceReference1 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class WebRaporLisansSaveRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int SubeSayisi;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int KullaniciSayisi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string DBName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string NetIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Yetkili;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string PCAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ProgramTip;

        public WebRaporLisansSaveRequestBody() {
        }

        public WebRaporLisansSaveRequestBody(string Sifre, string LisansKodu, string SerialNumber, int SubeSayisi, int KullaniciSayisi, string DBName, string NetIP, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, string PCAdi, string ProgramTip) {
            this.Sifre = Sifre;
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.SubeSayisi = SubeSayisi;
            this.KullaniciSayisi = KullaniciSayisi;
            this.DBName = DBName;
            this.NetIP = NetIP;
            this.FirmaAdi = FirmaAdi;
            this.Yetkili = Yetkili;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.PCAdi = PCAdi;
            this.ProgramTip = ProgramTip;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WebRaporLisansSaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WebRaporLisansSave", Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.WebRaporLisansSaveRequestBody Body;
        
        public WebRaporLisansSaveRequest() {
        }
        
        public WebRaporLisansSaveRequest(ServiceReference1.WebRaporLisansSaveRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CepLisansKayitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Yetkili;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Imei;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string CihazAdi;

        public CepLisansKayitRequestBody() {
        }

        public CepLisansKayitRequestBody(string Sifre, string LisansKodu, string FirmaAdi, string Yetkili, string Imei, string CihazAdi) {
            this.Sifre = Sifre;
            this.LisansKodu = LisansKodu;
            this.FirmaAdi = FirmaAdi;
            this.Yetkili = Yetkili;
            this.Imei = Imei;
            this.CihazAdi = CihazAdi;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CepLisansKayitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansKayit", Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.CepLisansKayitRequestBody Body;
        
        public CepLisansKayitRequest() {
        }
        
        public CepLisansKayitRequest(ServiceReference1.CepLisansKayitRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CepLisansKayitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansKayitResponse", Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.CepLisansKayitResponseBody Body;
        
        public CepLisansKayitResponse() {
        }
        
        public CepLisansKayitResponse(ServiceReference1.CepLisansKayitResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CepLisansKayitResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CepLisansKayitResult;
        
        public CepLisansKayitResponseBody() {
        }
        
        public CepLisansKayitResponseBody(string CepLisansKayitResult) {
            this.CepLisansKayitResult = CepLisansKayitResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CepLisansLoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Imei;

        public CepLisansLoginRequestBody() {
        }

        public CepLisansLoginRequestBody(string Sifre, string LisansKodu, string Imei) {
            this.Sifre = Sifre;
            this.LisansKodu = LisansKodu;
            this.Imei = Imei;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CepLisansLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansLogin", Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.CepLisansLoginRequestBody Body;
        
        public CepLisansLoginRequest() {
        }
        
        public CepLisansLoginRequest(ServiceReference1.CepLisansLoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CepLisansLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CepLisansLoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public ServiceReference1.CepLisansLoginResponseBody Body;
        
        public CepLisansLoginResponse() {
        }
        
        public CepLisansLoginResponse(ServiceReference1.CepLisansLoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CepLisansLoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string CepLisansLoginResult;
        
        public CepLisansLoginResponseBody() {
        }
        
        public CepLisansLoginResponseBody(string CepLisansLoginResult) {
            this.CepLisansLoginResult = CepLisansLoginResult;
        }
    }
}
