namespace ServiceReference1 {
    using LisansService;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.WebLisansServiceSoap")]
    public interface WebLisansServiceSoap {
        
        // CODEGEN: Mesaj adı CepLisansKayitResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CepLisansKayit", ReplyAction="*")]
        System.Threading.Tasks.Task<CepLisansKayitResponse> CepLisansKayitAsync(CepLisansKayitRequest request);
        
        // CODEGEN: Mesaj adı CepLisansLoginResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CepLisansLogin", ReplyAction="*")]
        System.Threading.Tasks.Task<CepLisansLoginResponse> CepLisansLoginAsync(CepLisansLoginRequest request);
        
        // CODEGEN: Mesaj adı WebRaporLisansSaveResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WebRaporLisansSave", ReplyAction="*")]
        System.Threading.Tasks.Task<WebRaporLisansSaveResponse> WebRaporLisansSaveAsync(WebRaporLisansSaveRequest request);
        
        // CODEGEN: Mesaj adı IsRestowayLisansOkResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsRestowayLisansOk", ReplyAction="*")]
        System.Threading.Tasks.Task<IsRestowayLisansOkResponse> IsRestowayLisansOkAsync(IsRestowayLisansOkRequest request);
        
        // CODEGEN: Mesaj adı IsLisansOkResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsLisansOk", ReplyAction="*")]
        System.Threading.Tasks.Task<IsLisansOkResponse> IsLisansOkAsync(IsLisansOkRequest request);
        
        // CODEGEN: Mesaj adı IsLisansOk2Result için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsLisansOk2", ReplyAction="*")]
        System.Threading.Tasks.Task<IsLisansOk2Response> IsLisansOk2Async(IsLisansOk2Request request);
        
        // CODEGEN: Mesaj adı LoginSaveResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginSave", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginSaveResponse> LoginSaveAsync(LoginSaveRequest request);
        
        // CODEGEN: Mesaj adı LoginSave2Result için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginSave2", ReplyAction="*")]
        System.Threading.Tasks.Task<LoginSave2Response> LoginSave2Async(LoginSave2Request request);
        
        // CODEGEN: Mesaj adı DevirKontrolResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DevirKontrol", ReplyAction="*")]
        System.Threading.Tasks.Task<DevirKontrolResponse> DevirKontrolAsync(DevirKontrolRequest request);
        
        // CODEGEN: Mesaj adı OtomatikStokKontrolResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OtomatikStokKontrol", ReplyAction="*")]
        System.Threading.Tasks.Task<OtomatikStokKontrolResponse> OtomatikStokKontrolAsync(OtomatikStokKontrolRequest request);
        
        // CODEGEN: Mesaj adı EFaturaKontrolResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EFaturaKontrol", ReplyAction="*")]
        System.Threading.Tasks.Task<EFaturaKontrolResponse> EFaturaKontrolAsync(EFaturaKontrolRequest request);
        
        // CODEGEN: Mesaj adı MarulKontrolResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MarulKontrol", ReplyAction="*")]
        System.Threading.Tasks.Task<MarulKontrolResponse> MarulKontrolAsync(MarulKontrolRequest request);
        
        // CODEGEN: Mesaj adı EFaturaStrResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EFaturaStr", ReplyAction="*")]
        System.Threading.Tasks.Task<EFaturaStrResponse> EFaturaStrAsync(EFaturaStrRequest request);
        
        // CODEGEN: Mesaj adı EFaturaLoginSaveResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EFaturaLoginSave", ReplyAction="*")]
        System.Threading.Tasks.Task<EFaturaLoginSaveResponse> EFaturaLoginSaveAsync(EFaturaLoginSaveRequest request);
        
        // CODEGEN: Mesaj adı GetLastUploadTimeResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLastUploadTime", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLastUploadTimeResponse> GetLastUploadTimeAsync(GetLastUploadTimeRequest request);
        
        // CODEGEN: Mesaj adı GetLastUploadDescriptionResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLastUploadDescription", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLastUploadDescriptionResponse> GetLastUploadDescriptionAsync(GetLastUploadDescriptionRequest request);
        
        // CODEGEN: Mesaj adı GetLastWarningResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLastWarning", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLastWarningResponse> GetLastWarningAsync(GetLastWarningRequest request);
        
        // CODEGEN: Mesaj adı HalKayitKontrolResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HalKayitKontrol", ReplyAction="*")]
        System.Threading.Tasks.Task<HalKayitKontrolResponse> HalKayitKontrolAsync(HalKayitKontrolRequest request);
        
        // CODEGEN: Mesaj adı GetLisansBilgiResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLisansBilgi", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLisansBilgiResponse> GetLisansBilgiAsync(GetLisansBilgiRequest request);
        
        // CODEGEN: Mesaj adı GetLisansScriptsResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLisansScripts", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLisansScriptsResponse> GetLisansScriptsAsync(GetLisansScriptsRequest request);
        
        // CODEGEN: Mesaj adı GetReportsResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReports", ReplyAction="*")]
        System.Threading.Tasks.Task<GetReportsResponse> GetReportsAsync(GetReportsRequest request);
        
        // CODEGEN: Mesaj adı GetIlResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIl", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIlResponse> GetIlAsync(GetIlRequest request);
        
        // CODEGEN: Mesaj adı GetIlceResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIlce", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIlceResponse> GetIlceAsync(GetIlceRequest request);
        
        // CODEGEN: Mesaj adı GetSektorResult için xml dize içeren (SOAP'a yeniden uygun) bir sarmalayıcı oluşturan rpc/encoded stilini düzenleme olmaksızın kullanan bir operasyon.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSektor", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSektorResponse> GetSektorAsync(GetSektorRequest request);
    }
}
