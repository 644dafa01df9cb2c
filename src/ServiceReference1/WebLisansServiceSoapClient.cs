namespace ServiceReference1 {
    using LisansService;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WebLisansServiceSoapClient : System.ServiceModel.ClientBase<WebLisansServiceSoap>, WebLisansServiceSoap {
        public enum EndpointConfiguration {
            
            WebLisansServiceSoap,
            
            WebLisansServiceSoap12,
        }
        
        public WebLisansServiceSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebLisansServiceSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebLisansServiceSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebLisansServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CepLisansKayitResponse> WebLisansServiceSoap.CepLisansKayitAsync(CepLisansKayitRequest request) {
            return base.Channel.CepLisansKayitAsync(request);
        }
        
        public System.Threading.Tasks.Task<CepLisansKayitResponse> CepLisansKayitAsync(string Sifre, string LisansKodu, string FirmaAdi, string Yetkili, string Imei, string CihazAdi) {
            CepLisansKayitRequest inValue = new CepLisansKayitRequest();
            inValue.Body = new CepLisansKayitRequestBody();
            inValue.Body.Sifre = Sifre;
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Yetkili = Yetkili;
            inValue.Body.Imei = Imei;
            inValue.Body.CihazAdi = CihazAdi;
            return ((WebLisansServiceSoap)(this)).CepLisansKayitAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CepLisansLoginResponse> WebLisansServiceSoap.CepLisansLoginAsync(CepLisansLoginRequest request) {
            return base.Channel.CepLisansLoginAsync(request);
        }
        
        public System.Threading.Tasks.Task<CepLisansLoginResponse> CepLisansLoginAsync(string Sifre, string LisansKodu, string Imei) {
            CepLisansLoginRequest inValue = new CepLisansLoginRequest();
            inValue.Body = new CepLisansLoginRequestBody();
            inValue.Body.Sifre = Sifre;
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Imei = Imei;
            return ((WebLisansServiceSoap)(this)).CepLisansLoginAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<WebRaporLisansSaveResponse> WebLisansServiceSoap.WebRaporLisansSaveAsync(WebRaporLisansSaveRequest request) {
            return base.Channel.WebRaporLisansSaveAsync(request);
        }
        
        public System.Threading.Tasks.Task<WebRaporLisansSaveResponse> WebRaporLisansSaveAsync(string Sifre, string LisansKodu, string SerialNumber, int SubeSayisi, int KullaniciSayisi, string DBName, string NetIP, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, string PCAdi, string ProgramTip) {
            WebRaporLisansSaveRequest inValue = new WebRaporLisansSaveRequest();
            inValue.Body = new WebRaporLisansSaveRequestBody();
            inValue.Body.Sifre = Sifre;
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.SubeSayisi = SubeSayisi;
            inValue.Body.KullaniciSayisi = KullaniciSayisi;
            inValue.Body.DBName = DBName;
            inValue.Body.NetIP = NetIP;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Yetkili = Yetkili;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.PCAdi = PCAdi;
            inValue.Body.ProgramTip = ProgramTip;
            return ((WebLisansServiceSoap)(this)).WebRaporLisansSaveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsRestowayLisansOkResponse> WebLisansServiceSoap.IsRestowayLisansOkAsync(IsRestowayLisansOkRequest request) {
            return base.Channel.IsRestowayLisansOkAsync(request);
        }
        
        public System.Threading.Tasks.Task<IsRestowayLisansOkResponse> IsRestowayLisansOkAsync(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip) {
            IsRestowayLisansOkRequest inValue = new IsRestowayLisansOkRequest();
            inValue.Body = new IsRestowayLisansOkRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.Sifre = Sifre;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Yetkili = Yetkili;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.ProgramTip = ProgramTip;
            return ((WebLisansServiceSoap)(this)).IsRestowayLisansOkAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsLisansOkResponse> WebLisansServiceSoap.IsLisansOkAsync(IsLisansOkRequest request) {
            return base.Channel.IsLisansOkAsync(request);
        }
        
        public System.Threading.Tasks.Task<IsLisansOkResponse> IsLisansOkAsync(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip, int NewLisans) {
            IsLisansOkRequest inValue = new IsLisansOkRequest();
            inValue.Body = new IsLisansOkRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.Sifre = Sifre;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Yetkili = Yetkili;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.NewLisans = NewLisans;
            return ((WebLisansServiceSoap)(this)).IsLisansOkAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<IsLisansOk2Response> WebLisansServiceSoap.IsLisansOk2Async(IsLisansOk2Request request) {
            return base.Channel.IsLisansOk2Async(request);
        }
        
        public System.Threading.Tasks.Task<IsLisansOk2Response> IsLisansOk2Async(string LisansKodu, string SerialNumber, string Sifre, string FirmaAdi, string Yetkili, string Il, string Ilce, string Telefon, int ProgramTip, int NewLisans, int IlID, int IlceID, string SubeAdi, string SektorID) {
            IsLisansOk2Request inValue = new IsLisansOk2Request();
            inValue.Body = new IsLisansOk2RequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.Sifre = Sifre;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Yetkili = Yetkili;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.NewLisans = NewLisans;
            inValue.Body.IlID = IlID;
            inValue.Body.IlceID = IlceID;
            inValue.Body.SubeAdi = SubeAdi;
            inValue.Body.SektorID = SektorID;
            return ((WebLisansServiceSoap)(this)).IsLisansOk2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginSaveResponse> WebLisansServiceSoap.LoginSaveAsync(LoginSaveRequest request) {
            return base.Channel.LoginSaveAsync(request);
        }
        
        public System.Threading.Tasks.Task<LoginSaveResponse> LoginSaveAsync(int ProgramTip, string LisansKodu, string SerialNumber, string DBName, string Sifre, string NetIP, string FirmaAdi, string Il, string Ilce, string Telefon, string PcName) {
            LoginSaveRequest inValue = new LoginSaveRequest();
            inValue.Body = new LoginSaveRequestBody();
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.DBName = DBName;
            inValue.Body.Sifre = Sifre;
            inValue.Body.NetIP = NetIP;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.PcName = PcName;
            return ((WebLisansServiceSoap)(this)).LoginSaveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LoginSave2Response> WebLisansServiceSoap.LoginSave2Async(LoginSave2Request request) {
            return base.Channel.LoginSave2Async(request);
        }
        
        public System.Threading.Tasks.Task<LoginSave2Response> LoginSave2Async(int ProgramTip, string LisansKodu, string SerialNumber, string DBName, string Sifre, string NetIP, string FirmaAdi, string Il, string Ilce, string Telefon, string PcName, int IlID, int IlceID, string SubeAdi) {
            LoginSave2Request inValue = new LoginSave2Request();
            inValue.Body = new LoginSave2RequestBody();
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.SerialNumber = SerialNumber;
            inValue.Body.DBName = DBName;
            inValue.Body.Sifre = Sifre;
            inValue.Body.NetIP = NetIP;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.Il = Il;
            inValue.Body.Ilce = Ilce;
            inValue.Body.Telefon = Telefon;
            inValue.Body.PcName = PcName;
            inValue.Body.IlID = IlID;
            inValue.Body.IlceID = IlceID;
            inValue.Body.SubeAdi = SubeAdi;
            return ((WebLisansServiceSoap)(this)).LoginSave2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DevirKontrolResponse> WebLisansServiceSoap.DevirKontrolAsync(DevirKontrolRequest request) {
            return base.Channel.DevirKontrolAsync(request);
        }
        
        public System.Threading.Tasks.Task<DevirKontrolResponse> DevirKontrolAsync(string LisansKodu, string Sifre) {
            DevirKontrolRequest inValue = new DevirKontrolRequest();
            inValue.Body = new DevirKontrolRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).DevirKontrolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<OtomatikStokKontrolResponse> WebLisansServiceSoap.OtomatikStokKontrolAsync(OtomatikStokKontrolRequest request) {
            return base.Channel.OtomatikStokKontrolAsync(request);
        }
        
        public System.Threading.Tasks.Task<OtomatikStokKontrolResponse> OtomatikStokKontrolAsync(string LisansKodu, string Sifre) {
            OtomatikStokKontrolRequest inValue = new OtomatikStokKontrolRequest();
            inValue.Body = new OtomatikStokKontrolRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).OtomatikStokKontrolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EFaturaKontrolResponse> WebLisansServiceSoap.EFaturaKontrolAsync(EFaturaKontrolRequest request) {
            return base.Channel.EFaturaKontrolAsync(request);
        }
        
        public System.Threading.Tasks.Task<EFaturaKontrolResponse> EFaturaKontrolAsync(string LisansKodu, string Sifre) {
            EFaturaKontrolRequest inValue = new EFaturaKontrolRequest();
            inValue.Body = new EFaturaKontrolRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).EFaturaKontrolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MarulKontrolResponse> WebLisansServiceSoap.MarulKontrolAsync(MarulKontrolRequest request) {
            return base.Channel.MarulKontrolAsync(request);
        }
        
        public System.Threading.Tasks.Task<MarulKontrolResponse> MarulKontrolAsync(string LisansKodu, string Sifre) {
            MarulKontrolRequest inValue = new MarulKontrolRequest();
            inValue.Body = new MarulKontrolRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).MarulKontrolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EFaturaStrResponse> WebLisansServiceSoap.EFaturaStrAsync(EFaturaStrRequest request) {
            return base.Channel.EFaturaStrAsync(request);
        }
        
        public System.Threading.Tasks.Task<EFaturaStrResponse> EFaturaStrAsync(string LisansKodu, string Sifre) {
            EFaturaStrRequest inValue = new EFaturaStrRequest();
            inValue.Body = new EFaturaStrRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).EFaturaStrAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EFaturaLoginSaveResponse> WebLisansServiceSoap.EFaturaLoginSaveAsync(EFaturaLoginSaveRequest request) {
            return base.Channel.EFaturaLoginSaveAsync(request);
        }
        
        public System.Threading.Tasks.Task<EFaturaLoginSaveResponse> EFaturaLoginSaveAsync(string LisansKodu, string FirmaAdi, string VKN, string Sifre) {
            EFaturaLoginSaveRequest inValue = new EFaturaLoginSaveRequest();
            inValue.Body = new EFaturaLoginSaveRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.FirmaAdi = FirmaAdi;
            inValue.Body.VKN = VKN;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).EFaturaLoginSaveAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLastUploadTimeResponse> WebLisansServiceSoap.GetLastUploadTimeAsync(GetLastUploadTimeRequest request) {
            return base.Channel.GetLastUploadTimeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLastUploadTimeResponse> GetLastUploadTimeAsync(int ProgramTip, string Sifre) {
            GetLastUploadTimeRequest inValue = new GetLastUploadTimeRequest();
            inValue.Body = new GetLastUploadTimeRequestBody();
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetLastUploadTimeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLastUploadDescriptionResponse> WebLisansServiceSoap.GetLastUploadDescriptionAsync(GetLastUploadDescriptionRequest request) {
            return base.Channel.GetLastUploadDescriptionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLastUploadDescriptionResponse> GetLastUploadDescriptionAsync(int ProgramTip, string Sifre) {
            GetLastUploadDescriptionRequest inValue = new GetLastUploadDescriptionRequest();
            inValue.Body = new GetLastUploadDescriptionRequestBody();
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetLastUploadDescriptionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLastWarningResponse> WebLisansServiceSoap.GetLastWarningAsync(GetLastWarningRequest request) {
            return base.Channel.GetLastWarningAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLastWarningResponse> GetLastWarningAsync(int ProgramTip, string Sifre) {
            GetLastWarningRequest inValue = new GetLastWarningRequest();
            inValue.Body = new GetLastWarningRequestBody();
            inValue.Body.ProgramTip = ProgramTip;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetLastWarningAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HalKayitKontrolResponse> WebLisansServiceSoap.HalKayitKontrolAsync(HalKayitKontrolRequest request) {
            return base.Channel.HalKayitKontrolAsync(request);
        }
        
        public System.Threading.Tasks.Task<HalKayitKontrolResponse> HalKayitKontrolAsync(string LisansKodu, string Sifre) {
            HalKayitKontrolRequest inValue = new HalKayitKontrolRequest();
            inValue.Body = new HalKayitKontrolRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).HalKayitKontrolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLisansBilgiResponse> WebLisansServiceSoap.GetLisansBilgiAsync(GetLisansBilgiRequest request) {
            return base.Channel.GetLisansBilgiAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLisansBilgiResponse> GetLisansBilgiAsync(string LisansKodu, string Sifre) {
            GetLisansBilgiRequest inValue = new GetLisansBilgiRequest();
            inValue.Body = new GetLisansBilgiRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetLisansBilgiAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetLisansScriptsResponse> WebLisansServiceSoap.GetLisansScriptsAsync(GetLisansScriptsRequest request) {
            return base.Channel.GetLisansScriptsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetLisansScriptsResponse> GetLisansScriptsAsync(string LisansKodu, string IlkVersiyon, string SonVersiyon, string Sifre) {
            GetLisansScriptsRequest inValue = new GetLisansScriptsRequest();
            inValue.Body = new GetLisansScriptsRequestBody();
            inValue.Body.LisansKodu = LisansKodu;
            inValue.Body.IlkVersiyon = IlkVersiyon;
            inValue.Body.SonVersiyon = SonVersiyon;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetLisansScriptsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetReportsResponse> WebLisansServiceSoap.GetReportsAsync(GetReportsRequest request) {
            return base.Channel.GetReportsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetReportsResponse> GetReportsAsync(string Sifre) {
            GetReportsRequest inValue = new GetReportsRequest();
            inValue.Body = new GetReportsRequestBody();
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetReportsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIlResponse> WebLisansServiceSoap.GetIlAsync(GetIlRequest request) {
            return base.Channel.GetIlAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIlResponse> GetIlAsync(string Sifre) {
            GetIlRequest inValue = new GetIlRequest();
            inValue.Body = new GetIlRequestBody();
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetIlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetIlceResponse> WebLisansServiceSoap.GetIlceAsync(GetIlceRequest request) {
            return base.Channel.GetIlceAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIlceResponse> GetIlceAsync(string IlID, string Sifre) {
            GetIlceRequest inValue = new GetIlceRequest();
            inValue.Body = new GetIlceRequestBody();
            inValue.Body.IlID = IlID;
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetIlceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSektorResponse> WebLisansServiceSoap.GetSektorAsync(GetSektorRequest request) {
            return base.Channel.GetSektorAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSektorResponse> GetSektorAsync(string Sifre) {
            GetSektorRequest inValue = new GetSektorRequest();
            inValue.Body = new GetSektorRequestBody();
            inValue.Body.Sifre = Sifre;
            return ((WebLisansServiceSoap)(this)).GetSektorAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WebLisansServiceSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.WebLisansServiceSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("'{0}' adlı uç nokta bulunamadı.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WebLisansServiceSoap)) {
                return new System.ServiceModel.EndpointAddress("https://www.license-host.example/WebLisansService.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.WebLisansServiceSoap12)) {
                return new System.ServiceModel.EndpointAddress("https://www.license-host.example/WebLisansService.asmx");
            }
            throw new System.InvalidOperationException(string.Format("'{0}' adlı uç nokta bulunamadı.", endpointConfiguration));
        }
    }
}
