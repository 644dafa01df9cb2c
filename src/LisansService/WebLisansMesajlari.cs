namespace LisansService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class WebRaporLisansSaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WebRaporLisansSaveResponse", Namespace="http://tempuri.org/", Order=0)]
        public WebRaporLisansSaveResponseBody Body;
        
        public WebRaporLisansSaveResponse() {
        }
        
        public WebRaporLisansSaveResponse(WebRaporLisansSaveResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class WebRaporLisansSaveResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string WebRaporLisansSaveResult;
        
        public WebRaporLisansSaveResponseBody() {
        }
        
        public WebRaporLisansSaveResponseBody(string WebRaporLisansSaveResult) {
            this.WebRaporLisansSaveResult = WebRaporLisansSaveResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsRestowayLisansOkRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsRestowayLisansOk", Namespace="http://tempuri.org/", Order=0)]
        public IsRestowayLisansOkRequestBody Body;
        
        public IsRestowayLisansOkRequest() {
        }
        
        public IsRestowayLisansOkRequest(IsRestowayLisansOkRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsRestowayLisansOkRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Yetkili;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int ProgramTip;
        
        public IsRestowayLisansOkRequestBody() {
        }
        
        public IsRestowayLisansOkRequestBody(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip) {
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.Sifre = Sifre;
            this.FirmaAdi = FirmaAdi;
            this.Yetkili = Yetkili;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.ProgramTip = ProgramTip;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsRestowayLisansOkResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsRestowayLisansOkResponse", Namespace="http://tempuri.org/", Order=0)]
        public IsRestowayLisansOkResponseBody Body;
        
        public IsRestowayLisansOkResponse() {
        }
        
        public IsRestowayLisansOkResponse(IsRestowayLisansOkResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsRestowayLisansOkResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IsRestowayLisansOkResult;
        
        public IsRestowayLisansOkResponseBody() {
        }
        
        public IsRestowayLisansOkResponseBody(string IsRestowayLisansOkResult) {
            this.IsRestowayLisansOkResult = IsRestowayLisansOkResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsLisansOkRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsLisansOk", Namespace="http://tempuri.org/", Order=0)]
        public IsLisansOkRequestBody Body;
        
        public IsLisansOkRequest() {
        }
        
        public IsLisansOkRequest(IsLisansOkRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsLisansOkRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Yetkili;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int NewLisans;
        
        public IsLisansOkRequestBody() {
        }
        
        public IsLisansOkRequestBody(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip, int NewLisans) {
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.Sifre = Sifre;
            this.FirmaAdi = FirmaAdi;
            this.Yetkili = Yetkili;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.ProgramTip = ProgramTip;
            this.NewLisans = NewLisans;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsLisansOkResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsLisansOkResponse", Namespace="http://tempuri.org/", Order=0)]
        public IsLisansOkResponseBody Body;
        
        public IsLisansOkResponse() {
        }
        
        public IsLisansOkResponse(IsLisansOkResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsLisansOkResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IsLisansOkResult;
        
        public IsLisansOkResponseBody() {
        }
        
        public IsLisansOkResponseBody(string IsLisansOkResult) {
            this.IsLisansOkResult = IsLisansOkResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ElTerminaliKullaniciSayisiKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ElTerminaliKullaniciSayisiKontrol", Namespace="http://tempuri.org/", Order=0)]
        public ElTerminaliKullaniciSayisiKontrolRequestBody Body;
        
        public ElTerminaliKullaniciSayisiKontrolRequest() {
        }
        
        public ElTerminaliKullaniciSayisiKontrolRequest(ElTerminaliKullaniciSayisiKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ElTerminaliKullaniciSayisiKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Sifre;
        
        public ElTerminaliKullaniciSayisiKontrolRequestBody() {
        }
        
        public ElTerminaliKullaniciSayisiKontrolRequestBody(string LisansKodu, string SerialNumber, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ElTerminaliKullaniciSayisiKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ElTerminaliKullaniciSayisiKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public ElTerminaliKullaniciSayisiKontrolResponseBody Body;
        
        public ElTerminaliKullaniciSayisiKontrolResponse() {
        }
        
        public ElTerminaliKullaniciSayisiKontrolResponse(ElTerminaliKullaniciSayisiKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class ElTerminaliKullaniciSayisiKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ElTerminaliKullaniciSayisiKontrolResult;
        
        public ElTerminaliKullaniciSayisiKontrolResponseBody() {
        }
        
        public ElTerminaliKullaniciSayisiKontrolResponseBody(string ElTerminaliKullaniciSayisiKontrolResult) {
            this.ElTerminaliKullaniciSayisiKontrolResult = ElTerminaliKullaniciSayisiKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsLisansOk2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsLisansOk2", Namespace="http://tempuri.org/", Order=0)]
        public IsLisansOk2RequestBody Body;
        
        public IsLisansOk2Request() {
        }
        
        public IsLisansOk2Request(IsLisansOk2RequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsLisansOk2RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Yetkili;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int NewLisans;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int IlID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int IlceID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string SubeAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string SektorID;
        
        public IsLisansOk2RequestBody() {
        }
        
        public IsLisansOk2RequestBody(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip, int NewLisans, int IlID, int IlceID, string SubeAdi, string SektorID) {
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.Sifre = Sifre;
            this.FirmaAdi = FirmaAdi;
            this.Yetkili = Yetkili;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.ProgramTip = ProgramTip;
            this.NewLisans = NewLisans;
            this.IlID = IlID;
            this.IlceID = IlceID;
            this.SubeAdi = SubeAdi;
            this.SektorID = SektorID;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class IsLisansOk2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsLisansOk2Response", Namespace="http://tempuri.org/", Order=0)]
        public IsLisansOk2ResponseBody Body;
        
        public IsLisansOk2Response() {
        }
        
        public IsLisansOk2Response(IsLisansOk2ResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class IsLisansOk2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IsLisansOk2Result;
        
        public IsLisansOk2ResponseBody() {
        }
        
        public IsLisansOk2ResponseBody(string IsLisansOk2Result) {
            this.IsLisansOk2Result = IsLisansOk2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginSaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginSave", Namespace="http://tempuri.org/", Order=0)]
        public LoginSaveRequestBody Body;
        
        public LoginSaveRequest() {
        }
        
        public LoginSaveRequest(LoginSaveRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class LoginSaveRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string DBName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string NetIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string PcName;
        
        public LoginSaveRequestBody() {
        }
        
        public LoginSaveRequestBody(int ProgramTip, string LisansKodu, string SerialNumber, string DBName, string Sifre, string NetIP, string FirmaAdi, string Il, string Ilce, string Telefon, string PcName) {
            this.ProgramTip = ProgramTip;
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.DBName = DBName;
            this.Sifre = Sifre;
            this.NetIP = NetIP;
            this.FirmaAdi = FirmaAdi;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.PcName = PcName;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginSaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginSaveResponse", Namespace="http://tempuri.org/", Order=0)]
        public LoginSaveResponseBody Body;
        
        public LoginSaveResponse() {
        }
        
        public LoginSaveResponse(LoginSaveResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class LoginSaveResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LoginSaveResult;
        
        public LoginSaveResponseBody() {
        }
        
        public LoginSaveResponseBody(string LoginSaveResult) {
            this.LoginSaveResult = LoginSaveResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginSave2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginSave2", Namespace="http://tempuri.org/", Order=0)]
        public LoginSave2RequestBody Body;
        
        public LoginSave2Request() {
        }
        
        public LoginSave2Request(LoginSave2RequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class LoginSave2RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SerialNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string DBName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Sifre;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string NetIP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Il;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Ilce;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Telefon;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string PcName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int IlID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public int IlceID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string SubeAdi;
        
        public LoginSave2RequestBody() {
        }
        
        public LoginSave2RequestBody(int ProgramTip, string LisansKodu, string SerialNumber, string DBName, string Sifre, string NetIP, string FirmaAdi, string Il, string Ilce, string Telefon, string PcName, int IlID, int IlceID, string SubeAdi) {
            this.ProgramTip = ProgramTip;
            this.LisansKodu = LisansKodu;
            this.SerialNumber = SerialNumber;
            this.DBName = DBName;
            this.Sifre = Sifre;
            this.NetIP = NetIP;
            this.FirmaAdi = FirmaAdi;
            this.Il = Il;
            this.Ilce = Ilce;
            this.Telefon = Telefon;
            this.PcName = PcName;
            this.IlID = IlID;
            this.IlceID = IlceID;
            this.SubeAdi = SubeAdi;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LoginSave2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginSave2Response", Namespace="http://tempuri.org/", Order=0)]
        public LoginSave2ResponseBody Body;
        
        public LoginSave2Response() {
        }
        
        public LoginSave2Response(LoginSave2ResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class LoginSave2ResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LoginSave2Result;
        
        public LoginSave2ResponseBody() {
        }
        
        public LoginSave2ResponseBody(string LoginSave2Result) {
            this.LoginSave2Result = LoginSave2Result;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DevirKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DevirKontrol", Namespace="http://tempuri.org/", Order=0)]
        public DevirKontrolRequestBody Body;
        
        public DevirKontrolRequest() {
        }
        
        public DevirKontrolRequest(DevirKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class DevirKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public DevirKontrolRequestBody() {
        }
        
        public DevirKontrolRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DevirKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DevirKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public DevirKontrolResponseBody Body;
        
        public DevirKontrolResponse() {
        }
        
        public DevirKontrolResponse(DevirKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class DevirKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DevirKontrolResult;
        
        public DevirKontrolResponseBody() {
        }
        
        public DevirKontrolResponseBody(string DevirKontrolResult) {
            this.DevirKontrolResult = DevirKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class OtomatikStokKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="OtomatikStokKontrol", Namespace="http://tempuri.org/", Order=0)]
        public OtomatikStokKontrolRequestBody Body;
        
        public OtomatikStokKontrolRequest() {
        }
        
        public OtomatikStokKontrolRequest(OtomatikStokKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class OtomatikStokKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public OtomatikStokKontrolRequestBody() {
        }
        
        public OtomatikStokKontrolRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class OtomatikStokKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="OtomatikStokKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public OtomatikStokKontrolResponseBody Body;
        
        public OtomatikStokKontrolResponse() {
        }
        
        public OtomatikStokKontrolResponse(OtomatikStokKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class OtomatikStokKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string OtomatikStokKontrolResult;
        
        public OtomatikStokKontrolResponseBody() {
        }
        
        public OtomatikStokKontrolResponseBody(string OtomatikStokKontrolResult) {
            this.OtomatikStokKontrolResult = OtomatikStokKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaKontrol", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaKontrolRequestBody Body;
        
        public EFaturaKontrolRequest() {
        }
        
        public EFaturaKontrolRequest(EFaturaKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public EFaturaKontrolRequestBody() {
        }
        
        public EFaturaKontrolRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaKontrolResponseBody Body;
        
        public EFaturaKontrolResponse() {
        }
        
        public EFaturaKontrolResponse(EFaturaKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EFaturaKontrolResult;
        
        public EFaturaKontrolResponseBody() {
        }
        
        public EFaturaKontrolResponseBody(string EFaturaKontrolResult) {
            this.EFaturaKontrolResult = EFaturaKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MarulKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarulKontrol", Namespace="http://tempuri.org/", Order=0)]
        public MarulKontrolRequestBody Body;
        
        public MarulKontrolRequest() {
        }
        
        public MarulKontrolRequest(MarulKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class MarulKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public MarulKontrolRequestBody() {
        }
        
        public MarulKontrolRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class MarulKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarulKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public MarulKontrolResponseBody Body;
        
        public MarulKontrolResponse() {
        }
        
        public MarulKontrolResponse(MarulKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class MarulKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string MarulKontrolResult;
        
        public MarulKontrolResponseBody() {
        }
        
        public MarulKontrolResponseBody(string MarulKontrolResult) {
            this.MarulKontrolResult = MarulKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaStrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaStr", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaStrRequestBody Body;
        
        public EFaturaStrRequest() {
        }
        
        public EFaturaStrRequest(EFaturaStrRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaStrRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public EFaturaStrRequestBody() {
        }
        
        public EFaturaStrRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaStrResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaStrResponse", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaStrResponseBody Body;
        
        public EFaturaStrResponse() {
        }
        
        public EFaturaStrResponse(EFaturaStrResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaStrResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EFaturaStrResult;
        
        public EFaturaStrResponseBody() {
        }
        
        public EFaturaStrResponseBody(string EFaturaStrResult) {
            this.EFaturaStrResult = EFaturaStrResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaLoginSaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaLoginSave", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaLoginSaveRequestBody Body;
        
        public EFaturaLoginSaveRequest() {
        }
        
        public EFaturaLoginSaveRequest(EFaturaLoginSaveRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaLoginSaveRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FirmaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string VKN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Sifre;
        
        public EFaturaLoginSaveRequestBody() {
        }
        
        public EFaturaLoginSaveRequestBody(string LisansKodu, string FirmaAdi, string VKN, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.FirmaAdi = FirmaAdi;
            this.VKN = VKN;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EFaturaLoginSaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EFaturaLoginSaveResponse", Namespace="http://tempuri.org/", Order=0)]
        public EFaturaLoginSaveResponseBody Body;
        
        public EFaturaLoginSaveResponse() {
        }
        
        public EFaturaLoginSaveResponse(EFaturaLoginSaveResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class EFaturaLoginSaveResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EFaturaLoginSaveResult;
        
        public EFaturaLoginSaveResponseBody() {
        }
        
        public EFaturaLoginSaveResponseBody(string EFaturaLoginSaveResult) {
            this.EFaturaLoginSaveResult = EFaturaLoginSaveResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastUploadTimeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastUploadTime", Namespace="http://tempuri.org/", Order=0)]
        public GetLastUploadTimeRequestBody Body;
        
        public GetLastUploadTimeRequest() {
        }
        
        public GetLastUploadTimeRequest(GetLastUploadTimeRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastUploadTimeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public GetLastUploadTimeRequestBody() {
        }
        
        public GetLastUploadTimeRequestBody(int ProgramTip, string Sifre) {
            this.ProgramTip = ProgramTip;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastUploadTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastUploadTimeResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLastUploadTimeResponseBody Body;
        
        public GetLastUploadTimeResponse() {
        }
        
        public GetLastUploadTimeResponse(GetLastUploadTimeResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastUploadTimeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLastUploadTimeResult;
        
        public GetLastUploadTimeResponseBody() {
        }
        
        public GetLastUploadTimeResponseBody(string GetLastUploadTimeResult) {
            this.GetLastUploadTimeResult = GetLastUploadTimeResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastUploadDescriptionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastUploadDescription", Namespace="http://tempuri.org/", Order=0)]
        public GetLastUploadDescriptionRequestBody Body;
        
        public GetLastUploadDescriptionRequest() {
        }
        
        public GetLastUploadDescriptionRequest(GetLastUploadDescriptionRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastUploadDescriptionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public GetLastUploadDescriptionRequestBody() {
        }
        
        public GetLastUploadDescriptionRequestBody(int ProgramTip, string Sifre) {
            this.ProgramTip = ProgramTip;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastUploadDescriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastUploadDescriptionResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLastUploadDescriptionResponseBody Body;
        
        public GetLastUploadDescriptionResponse() {
        }
        
        public GetLastUploadDescriptionResponse(GetLastUploadDescriptionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastUploadDescriptionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLastUploadDescriptionResult;
        
        public GetLastUploadDescriptionResponseBody() {
        }
        
        public GetLastUploadDescriptionResponseBody(string GetLastUploadDescriptionResult) {
            this.GetLastUploadDescriptionResult = GetLastUploadDescriptionResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastWarningRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastWarning", Namespace="http://tempuri.org/", Order=0)]
        public GetLastWarningRequestBody Body;
        
        public GetLastWarningRequest() {
        }
        
        public GetLastWarningRequest(GetLastWarningRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastWarningRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProgramTip;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public GetLastWarningRequestBody() {
        }
        
        public GetLastWarningRequestBody(int ProgramTip, string Sifre) {
            this.ProgramTip = ProgramTip;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLastWarningResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastWarningResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLastWarningResponseBody Body;
        
        public GetLastWarningResponse() {
        }
        
        public GetLastWarningResponse(GetLastWarningResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLastWarningResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLastWarningResult;
        
        public GetLastWarningResponseBody() {
        }
        
        public GetLastWarningResponseBody(string GetLastWarningResult) {
            this.GetLastWarningResult = GetLastWarningResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HalKayitKontrolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HalKayitKontrol", Namespace="http://tempuri.org/", Order=0)]
        public HalKayitKontrolRequestBody Body;
        
        public HalKayitKontrolRequest() {
        }
        
        public HalKayitKontrolRequest(HalKayitKontrolRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class HalKayitKontrolRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public HalKayitKontrolRequestBody() {
        }
        
        public HalKayitKontrolRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class HalKayitKontrolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HalKayitKontrolResponse", Namespace="http://tempuri.org/", Order=0)]
        public HalKayitKontrolResponseBody Body;
        
        public HalKayitKontrolResponse() {
        }
        
        public HalKayitKontrolResponse(HalKayitKontrolResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class HalKayitKontrolResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string HalKayitKontrolResult;
        
        public HalKayitKontrolResponseBody() {
        }
        
        public HalKayitKontrolResponseBody(string HalKayitKontrolResult) {
            this.HalKayitKontrolResult = HalKayitKontrolResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLisansBilgiRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLisansBilgi", Namespace="http://tempuri.org/", Order=0)]
        public GetLisansBilgiRequestBody Body;
        
        public GetLisansBilgiRequest() {
        }
        
        public GetLisansBilgiRequest(GetLisansBilgiRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLisansBilgiRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public GetLisansBilgiRequestBody() {
        }
        
        public GetLisansBilgiRequestBody(string LisansKodu, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLisansBilgiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLisansBilgiResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLisansBilgiResponseBody Body;
        
        public GetLisansBilgiResponse() {
        }
        
        public GetLisansBilgiResponse(GetLisansBilgiResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLisansBilgiResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLisansBilgiResult;
        
        public GetLisansBilgiResponseBody() {
        }
        
        public GetLisansBilgiResponseBody(string GetLisansBilgiResult) {
            this.GetLisansBilgiResult = GetLisansBilgiResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLisansScriptsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLisansScripts", Namespace="http://tempuri.org/", Order=0)]
        public GetLisansScriptsRequestBody Body;
        
        public GetLisansScriptsRequest() {
        }
        
        public GetLisansScriptsRequest(GetLisansScriptsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLisansScriptsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string LisansKodu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string IlkVersiyon;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SonVersiyon;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Sifre;
        
        public GetLisansScriptsRequestBody() {
        }
        
        public GetLisansScriptsRequestBody(string LisansKodu, string IlkVersiyon, string SonVersiyon, string Sifre) {
            this.LisansKodu = LisansKodu;
            this.IlkVersiyon = IlkVersiyon;
            this.SonVersiyon = SonVersiyon;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetLisansScriptsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLisansScriptsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetLisansScriptsResponseBody Body;
        
        public GetLisansScriptsResponse() {
        }
        
        public GetLisansScriptsResponse(GetLisansScriptsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetLisansScriptsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLisansScriptsResult;
        
        public GetLisansScriptsResponseBody() {
        }
        
        public GetLisansScriptsResponseBody(string GetLisansScriptsResult) {
            this.GetLisansScriptsResult = GetLisansScriptsResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReportsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReports", Namespace="http://tempuri.org/", Order=0)]
        public GetReportsRequestBody Body;
        
        public GetReportsRequest() {
        }
        
        public GetReportsRequest(GetReportsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetReportsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        public GetReportsRequestBody() {
        }
        
        public GetReportsRequestBody(string Sifre) {
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetReportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetReportsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetReportsResponseBody Body;
        
        public GetReportsResponse() {
        }
        
        public GetReportsResponse(GetReportsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetReportsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetReportsResult;
        
        public GetReportsResponseBody() {
        }
        
        public GetReportsResponseBody(string GetReportsResult) {
            this.GetReportsResult = GetReportsResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIl", Namespace="http://tempuri.org/", Order=0)]
        public GetIlRequestBody Body;
        
        public GetIlRequest() {
        }
        
        public GetIlRequest(GetIlRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIlRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        public GetIlRequestBody() {
        }
        
        public GetIlRequestBody(string Sifre) {
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIlResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetIlResponseBody Body;
        
        public GetIlResponse() {
        }
        
        public GetIlResponse(GetIlResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIlResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetIlResult;
        
        public GetIlResponseBody() {
        }
        
        public GetIlResponseBody(string GetIlResult) {
            this.GetIlResult = GetIlResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIlceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIlce", Namespace="http://tempuri.org/", Order=0)]
        public GetIlceRequestBody Body;
        
        public GetIlceRequest() {
        }
        
        public GetIlceRequest(GetIlceRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIlceRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string IlID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Sifre;
        
        public GetIlceRequestBody() {
        }
        
        public GetIlceRequestBody(string IlID, string Sifre) {
            this.IlID = IlID;
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIlceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIlceResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetIlceResponseBody Body;
        
        public GetIlceResponse() {
        }
        
        public GetIlceResponse(GetIlceResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIlceResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetIlceResult;
        
        public GetIlceResponseBody() {
        }
        
        public GetIlceResponseBody(string GetIlceResult) {
            this.GetIlceResult = GetIlceResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSektorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSektor", Namespace="http://tempuri.org/", Order=0)]
        public GetSektorRequestBody Body;
        
        public GetSektorRequest() {
        }
        
        public GetSektorRequest(GetSektorRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetSektorRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sifre;
        
        public GetSektorRequestBody() {
        }
        
        public GetSektorRequestBody(string Sifre) {
            this.Sifre = Sifre;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSektorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSektorResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetSektorResponseBody Body;
        
        public GetSektorResponse() {
        }
        
        public GetSektorResponse(GetSektorResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetSektorResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetSektorResult;
        
        public GetSektorResponseBody() {
        }
        
        public GetSektorResponseBody(string GetSektorResult) {
            this.GetSektorResult = GetSektorResult;
        }
    }
}
