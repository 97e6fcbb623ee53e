namespace Excel2010edys.EdysWebService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSubelerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubeler", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.getSubelerRequestBody Body;
        
        public getSubelerRequest() {
        }
        
        public getSubelerRequest(Excel2010edys.EdysWebService.getSubelerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getSubelerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool isCompress;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string obj1x;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string _userName;
        
        public getSubelerRequestBody() {
        }
        
        public getSubelerRequestBody(bool isCompress, string obj1x, string _userName) {
            this.isCompress = isCompress;
            this.obj1x = obj1x;
            this._userName = _userName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSubelerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubelerResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.getSubelerResponseBody Body;
        
        public getSubelerResponse() {
        }
        
        public getSubelerResponse(Excel2010edys.EdysWebService.getSubelerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getSubelerResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string getSubelerResult;
        
        public getSubelerResponseBody() {
        }
        
        public getSubelerResponseBody(string getSubelerResult) {
            this.getSubelerResult = getSubelerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSaklamaOrtamlariRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSaklamaOrtamlari", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.getSaklamaOrtamlariRequestBody Body;
        
        public getSaklamaOrtamlariRequest() {
        }
        
        public getSaklamaOrtamlariRequest(Excel2010edys.EdysWebService.getSaklamaOrtamlariRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getSaklamaOrtamlariRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool isCompress;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int subeID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string obj1x;
        
        public getSaklamaOrtamlariRequestBody() {
        }
        
        public getSaklamaOrtamlariRequestBody(bool isCompress, int subeID, string obj1x) {
            this.isCompress = isCompress;
            this.subeID = subeID;
            this.obj1x = obj1x;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSaklamaOrtamlariResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSaklamaOrtamlariResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.getSaklamaOrtamlariResponseBody Body;
        
        public getSaklamaOrtamlariResponse() {
        }
        
        public getSaklamaOrtamlariResponse(Excel2010edys.EdysWebService.getSaklamaOrtamlariResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getSaklamaOrtamlariResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string getSaklamaOrtamlariResult;
        
        public getSaklamaOrtamlariResponseBody() {
        }
        
        public getSaklamaOrtamlariResponseBody(string getSaklamaOrtamlariResult) {
            this.getSaklamaOrtamlariResult = getSaklamaOrtamlariResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Fax2EdysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fax2Edys", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.Fax2EdysRequestBody Body;
        
        public Fax2EdysRequest() {
        }
        
        public Fax2EdysRequest(Excel2010edys.EdysWebService.Fax2EdysRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class Fax2EdysRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] faxFile;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string flName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string flSHAx;
        
        public Fax2EdysRequestBody() {
        }
        
        public Fax2EdysRequestBody(byte[] faxFile, string flName, string flSHAx) {
            this.faxFile = faxFile;
            this.flName = flName;
            this.flSHAx = flSHAx;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Fax2EdysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fax2EdysResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Excel2010edys.EdysWebService.Fax2EdysResponseBody Body;
        
        public Fax2EdysResponse() {
        }
        
        public Fax2EdysResponse(Excel2010edys.EdysWebService.Fax2EdysResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class Fax2EdysResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Excel2010edys.EdysWebService.ExWebservReturn Fax2EdysResult;
        
        public Fax2EdysResponseBody() {
        }
        
        public Fax2EdysResponseBody(Excel2010edys.EdysWebService.ExWebservReturn Fax2EdysResult) {
            this.Fax2EdysResult = Fax2EdysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExEdysWebServiceSoapClient : System.ServiceModel.ClientBase<Excel2010edys.EdysWebService.ExEdysWebServiceSoap>, Excel2010edys.EdysWebService.ExEdysWebServiceSoap {
        
        public ExEdysWebServiceSoapClient() {
        }
        
        public ExEdysWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExEdysWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExEdysWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExEdysWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.Str2SHA256Response Excel2010edys.EdysWebService.ExEdysWebServiceSoap.Str2SHA256(Excel2010edys.EdysWebService.Str2SHA256Request request) {
            return base.Channel.Str2SHA256(request);
        }
        
        public string Str2SHA256(string sValue) {
            Excel2010edys.EdysWebService.Str2SHA256Request inValue = new Excel2010edys.EdysWebService.Str2SHA256Request();
            inValue.Body = new Excel2010edys.EdysWebService.Str2SHA256RequestBody();
            inValue.Body.sValue = sValue;
            Excel2010edys.EdysWebService.Str2SHA256Response retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).Str2SHA256(inValue);
            return retVal.Body.Str2SHA256Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.arsivGelenEvrakDosyaGetir(Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirRequest request) {
            return base.Channel.arsivGelenEvrakDosyaGetir(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn arsivGelenEvrakDosyaGetir(string _username, string _userpassword, int ekID, int gxEvrakID, string _hash, string obj1x) {
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirRequest inValue = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirRequest();
            inValue.Body = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.ekID = ekID;
            inValue.Body.gxEvrakID = gxEvrakID;
            inValue.Body._hash = _hash;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaGetirResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).arsivGelenEvrakDosyaGetir(inValue);
            return retVal.Body.arsivGelenEvrakDosyaGetirResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.arsivGelenEvrakDosyaListesi(Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiRequest request) {
            return base.Channel.arsivGelenEvrakDosyaListesi(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn arsivGelenEvrakDosyaListesi(string _username, string _userpassword, int geEvrakID, int EvrakKayitNo, string _hash, bool _Compress, string obj1x) {
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiRequest inValue = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiRequest();
            inValue.Body = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.geEvrakID = geEvrakID;
            inValue.Body.EvrakKayitNo = EvrakKayitNo;
            inValue.Body._hash = _hash;
            inValue.Body._Compress = _Compress;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaListesiResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).arsivGelenEvrakDosyaListesi(inValue);
            return retVal.Body.arsivGelenEvrakDosyaListesiResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.arsivGelenEvrakDosyaEkle(Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleRequest request) {
            return base.Channel.arsivGelenEvrakDosyaEkle(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn arsivGelenEvrakDosyaEkle(string _username, string _userpassword, int geEvrakID, int EvrakKayitNo, string gEvrakNo, string _hash, string dosyaAdi, string dosyaAciklama, string _kelimeler, byte[] _Dosya1, byte[] _Dosya2, string dosya_gEvrakNo, System.Nullable<System.DateTime> dosya_gEvrakTarihi, System.Nullable<int> gEvrakGrubu, string obj1x) {
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleRequest inValue = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleRequest();
            inValue.Body = new Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.geEvrakID = geEvrakID;
            inValue.Body.EvrakKayitNo = EvrakKayitNo;
            inValue.Body.gEvrakNo = gEvrakNo;
            inValue.Body._hash = _hash;
            inValue.Body.dosyaAdi = dosyaAdi;
            inValue.Body.dosyaAciklama = dosyaAciklama;
            inValue.Body._kelimeler = _kelimeler;
            inValue.Body._Dosya1 = _Dosya1;
            inValue.Body._Dosya2 = _Dosya2;
            inValue.Body.dosya_gEvrakNo = dosya_gEvrakNo;
            inValue.Body.dosya_gEvrakTarihi = dosya_gEvrakTarihi;
            inValue.Body.gEvrakGrubu = gEvrakGrubu;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.arsivGelenEvrakDosyaEkleResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).arsivGelenEvrakDosyaEkle(inValue);
            return retVal.Body.arsivGelenEvrakDosyaEkleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.arsivGelenEvrakKontrolResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.arsivGelenEvrakKontrol(Excel2010edys.EdysWebService.arsivGelenEvrakKontrolRequest request) {
            return base.Channel.arsivGelenEvrakKontrol(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn arsivGelenEvrakKontrol(string _username, string _userpassword, int EvrakKayitNo, string gEvrakNo, string gYer, bool _Compress, string obj1x) {
            Excel2010edys.EdysWebService.arsivGelenEvrakKontrolRequest inValue = new Excel2010edys.EdysWebService.arsivGelenEvrakKontrolRequest();
            inValue.Body = new Excel2010edys.EdysWebService.arsivGelenEvrakKontrolRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.EvrakKayitNo = EvrakKayitNo;
            inValue.Body.gEvrakNo = gEvrakNo;
            inValue.Body.gYer = gYer;
            inValue.Body._Compress = _Compress;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.arsivGelenEvrakKontrolResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).arsivGelenEvrakKontrol(inValue);
            return retVal.Body.arsivGelenEvrakKontrolResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.arsivGelenEvrakKayitResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.arsivGelenEvrakKayit(Excel2010edys.EdysWebService.arsivGelenEvrakKayitRequest request) {
            return base.Channel.arsivGelenEvrakKayit(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn arsivGelenEvrakKayit(int _subeId, string _username, string _userpassword, int EvrakKayitNo, string gEvrakNo, string gYer, int konuID, string aciklama, string ekler, int bolumId, string saklamaBolumAciklama, string obj1x) {
            Excel2010edys.EdysWebService.arsivGelenEvrakKayitRequest inValue = new Excel2010edys.EdysWebService.arsivGelenEvrakKayitRequest();
            inValue.Body = new Excel2010edys.EdysWebService.arsivGelenEvrakKayitRequestBody();
            inValue.Body._subeId = _subeId;
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.EvrakKayitNo = EvrakKayitNo;
            inValue.Body.gEvrakNo = gEvrakNo;
            inValue.Body.gYer = gYer;
            inValue.Body.konuID = konuID;
            inValue.Body.aciklama = aciklama;
            inValue.Body.ekler = ekler;
            inValue.Body.bolumId = bolumId;
            inValue.Body.saklamaBolumAciklama = saklamaBolumAciklama;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.arsivGelenEvrakKayitResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).arsivGelenEvrakKayit(inValue);
            return retVal.Body.arsivGelenEvrakKayitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.sistemDisiEvrakKayitResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.sistemDisiEvrakKayit(Excel2010edys.EdysWebService.sistemDisiEvrakKayitRequest request) {
            return base.Channel.sistemDisiEvrakKayit(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn sistemDisiEvrakKayit(byte[] _Dosya1, byte[] _Dosya2, string _DosyaAdi, string _Barkod, int _konuId, string _konu, string _ilgi, string _gxEvrakNo, System.DateTime _gxEvrakTarihi, string _neredenGeldi, string _nereyeGidiyor, string _aciklama, string _dosyaAciklama, string _ekler, string _kayitErisimNo, short _gelisSekliId, short _evrakTuruId, int _kalemId, string _username, string _userpassword, string _kelimeler, short _evrakTipi, bool _SeriGonderi, string _toUsrNm, string _onayciKullanici, string obj1x, int _saklamaBolumu, int vklId, int _neredenGeldiID, int _nereyeGidiyorID) {
            Excel2010edys.EdysWebService.sistemDisiEvrakKayitRequest inValue = new Excel2010edys.EdysWebService.sistemDisiEvrakKayitRequest();
            inValue.Body = new Excel2010edys.EdysWebService.sistemDisiEvrakKayitRequestBody();
            inValue.Body._Dosya1 = _Dosya1;
            inValue.Body._Dosya2 = _Dosya2;
            inValue.Body._DosyaAdi = _DosyaAdi;
            inValue.Body._Barkod = _Barkod;
            inValue.Body._konuId = _konuId;
            inValue.Body._konu = _konu;
            inValue.Body._ilgi = _ilgi;
            inValue.Body._gxEvrakNo = _gxEvrakNo;
            inValue.Body._gxEvrakTarihi = _gxEvrakTarihi;
            inValue.Body._neredenGeldi = _neredenGeldi;
            inValue.Body._nereyeGidiyor = _nereyeGidiyor;
            inValue.Body._aciklama = _aciklama;
            inValue.Body._dosyaAciklama = _dosyaAciklama;
            inValue.Body._ekler = _ekler;
            inValue.Body._kayitErisimNo = _kayitErisimNo;
            inValue.Body._gelisSekliId = _gelisSekliId;
            inValue.Body._evrakTuruId = _evrakTuruId;
            inValue.Body._kalemId = _kalemId;
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body._kelimeler = _kelimeler;
            inValue.Body._evrakTipi = _evrakTipi;
            inValue.Body._SeriGonderi = _SeriGonderi;
            inValue.Body._toUsrNm = _toUsrNm;
            inValue.Body._onayciKullanici = _onayciKullanici;
            inValue.Body.obj1x = obj1x;
            inValue.Body._saklamaBolumu = _saklamaBolumu;
            inValue.Body.vklId = vklId;
            inValue.Body._neredenGeldiID = _neredenGeldiID;
            inValue.Body._nereyeGidiyorID = _nereyeGidiyorID;
            Excel2010edys.EdysWebService.sistemDisiEvrakKayitResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).sistemDisiEvrakKayit(inValue);
            return retVal.Body.sistemDisiEvrakKayitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getFullUsrnmResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getFullUsrnm(Excel2010edys.EdysWebService.getFullUsrnmRequest request) {
            return base.Channel.getFullUsrnm(request);
        }
        
        public string getFullUsrnm(string _username, string obj1x) {
            Excel2010edys.EdysWebService.getFullUsrnmRequest inValue = new Excel2010edys.EdysWebService.getFullUsrnmRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getFullUsrnmRequestBody();
            inValue.Body._username = _username;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.getFullUsrnmResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getFullUsrnm(inValue);
            return retVal.Body.getFullUsrnmResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.Word2EdysResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.Word2Edys(Excel2010edys.EdysWebService.Word2EdysRequest request) {
            return base.Channel.Word2Edys(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn Word2Edys(string _username, string _userpassword, int _evraksayiyil, int _evraksayi, int _evraksayiUst, string _evraktamsayi, string _KalemId, string _Onayci, int _konuId, string _konu, string _idRecipients, string _txtRecipients, string _aciklama, string _onayaciklama, short _gidissekli, short _turu, string _duzeltmeId, string _duzeltmeIdx, string _konu_ex, Excel2010edys.EdysWebService.ExFileList[] _dosyalar, string obj1x) {
            Excel2010edys.EdysWebService.Word2EdysRequest inValue = new Excel2010edys.EdysWebService.Word2EdysRequest();
            inValue.Body = new Excel2010edys.EdysWebService.Word2EdysRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body._evraksayiyil = _evraksayiyil;
            inValue.Body._evraksayi = _evraksayi;
            inValue.Body._evraksayiUst = _evraksayiUst;
            inValue.Body._evraktamsayi = _evraktamsayi;
            inValue.Body._KalemId = _KalemId;
            inValue.Body._Onayci = _Onayci;
            inValue.Body._konuId = _konuId;
            inValue.Body._konu = _konu;
            inValue.Body._idRecipients = _idRecipients;
            inValue.Body._txtRecipients = _txtRecipients;
            inValue.Body._aciklama = _aciklama;
            inValue.Body._onayaciklama = _onayaciklama;
            inValue.Body._gidissekli = _gidissekli;
            inValue.Body._turu = _turu;
            inValue.Body._duzeltmeId = _duzeltmeId;
            inValue.Body._duzeltmeIdx = _duzeltmeIdx;
            inValue.Body._konu_ex = _konu_ex;
            inValue.Body._dosyalar = _dosyalar;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.Word2EdysResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).Word2Edys(inValue);
            return retVal.Body.Word2EdysResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getEvrakNoResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getEvrakNo(Excel2010edys.EdysWebService.getEvrakNoRequest request) {
            return base.Channel.getEvrakNo(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn getEvrakNo(string _username, string _userpassword, string _KalemId, int _konuId, bool _kontrolyap, string obj1x) {
            Excel2010edys.EdysWebService.getEvrakNoRequest inValue = new Excel2010edys.EdysWebService.getEvrakNoRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getEvrakNoRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body._KalemId = _KalemId;
            inValue.Body._konuId = _konuId;
            inValue.Body._kontrolyap = _kontrolyap;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.getEvrakNoResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getEvrakNo(inValue);
            return retVal.Body.getEvrakNoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getOnaycilarResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getOnaycilar(Excel2010edys.EdysWebService.getOnaycilarRequest request) {
            return base.Channel.getOnaycilar(request);
        }
        
        public string getOnaycilar(string _username, string _userpassword, string obj1x, bool _Compress) {
            Excel2010edys.EdysWebService.getOnaycilarRequest inValue = new Excel2010edys.EdysWebService.getOnaycilarRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getOnaycilarRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            inValue.Body._Compress = _Compress;
            Excel2010edys.EdysWebService.getOnaycilarResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getOnaycilar(inValue);
            return retVal.Body.getOnaycilarResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.chkMsg1Response Excel2010edys.EdysWebService.ExEdysWebServiceSoap.chkMsg1(Excel2010edys.EdysWebService.chkMsg1Request request) {
            return base.Channel.chkMsg1(request);
        }
        
        public string chkMsg1(string _username, string obj1x) {
            Excel2010edys.EdysWebService.chkMsg1Request inValue = new Excel2010edys.EdysWebService.chkMsg1Request();
            inValue.Body = new Excel2010edys.EdysWebService.chkMsg1RequestBody();
            inValue.Body._username = _username;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.chkMsg1Response retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).chkMsg1(inValue);
            return retVal.Body.chkMsg1Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getKalemlerResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getKalemler(Excel2010edys.EdysWebService.getKalemlerRequest request) {
            return base.Channel.getKalemler(request);
        }
        
        public string getKalemler(string _username, string _userpassword, string obj1x, bool _Compress, string _rowFormat) {
            Excel2010edys.EdysWebService.getKalemlerRequest inValue = new Excel2010edys.EdysWebService.getKalemlerRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getKalemlerRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            inValue.Body._Compress = _Compress;
            inValue.Body._rowFormat = _rowFormat;
            Excel2010edys.EdysWebService.getKalemlerResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getKalemler(inValue);
            return retVal.Body.getKalemlerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getGxYerlerResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getGxYerler(Excel2010edys.EdysWebService.getGxYerlerRequest request) {
            return base.Channel.getGxYerler(request);
        }
        
        public string getGxYerler(string _username, string _userpassword, string obj1x, bool _Compress, string _rowFormat, bool _addAll) {
            Excel2010edys.EdysWebService.getGxYerlerRequest inValue = new Excel2010edys.EdysWebService.getGxYerlerRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getGxYerlerRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            inValue.Body._Compress = _Compress;
            inValue.Body._rowFormat = _rowFormat;
            inValue.Body._addAll = _addAll;
            Excel2010edys.EdysWebService.getGxYerlerResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getGxYerler(inValue);
            return retVal.Body.getGxYerlerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.checkLoginResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.checkLogin(Excel2010edys.EdysWebService.checkLoginRequest request) {
            return base.Channel.checkLogin(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn checkLogin(string _username, string _userpassword, string obj1x) {
            Excel2010edys.EdysWebService.checkLoginRequest inValue = new Excel2010edys.EdysWebService.checkLoginRequest();
            inValue.Body = new Excel2010edys.EdysWebService.checkLoginRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.checkLoginResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).checkLogin(inValue);
            return retVal.Body.checkLoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getKonularResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getKonular(Excel2010edys.EdysWebService.getKonularRequest request) {
            return base.Channel.getKonular(request);
        }
        
        public string getKonular(bool _Compress, string userName, string obj1x) {
            Excel2010edys.EdysWebService.getKonularRequest inValue = new Excel2010edys.EdysWebService.getKonularRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getKonularRequestBody();
            inValue.Body._Compress = _Compress;
            inValue.Body.userName = userName;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.getKonularResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getKonular(inValue);
            return retVal.Body.getKonularResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getSubelerResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getSubeler(Excel2010edys.EdysWebService.getSubelerRequest request) {
            return base.Channel.getSubeler(request);
        }
        
        public string getSubeler(bool isCompress, string obj1x, string _userName) {
            Excel2010edys.EdysWebService.getSubelerRequest inValue = new Excel2010edys.EdysWebService.getSubelerRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getSubelerRequestBody();
            inValue.Body.isCompress = isCompress;
            inValue.Body.obj1x = obj1x;
            inValue.Body._userName = _userName;
            Excel2010edys.EdysWebService.getSubelerResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getSubeler(inValue);
            return retVal.Body.getSubelerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.getSaklamaOrtamlariResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.getSaklamaOrtamlari(Excel2010edys.EdysWebService.getSaklamaOrtamlariRequest request) {
            return base.Channel.getSaklamaOrtamlari(request);
        }
        
        public string getSaklamaOrtamlari(bool isCompress, int subeID, string obj1x) {
            Excel2010edys.EdysWebService.getSaklamaOrtamlariRequest inValue = new Excel2010edys.EdysWebService.getSaklamaOrtamlariRequest();
            inValue.Body = new Excel2010edys.EdysWebService.getSaklamaOrtamlariRequestBody();
            inValue.Body.isCompress = isCompress;
            inValue.Body.subeID = subeID;
            inValue.Body.obj1x = obj1x;
            Excel2010edys.EdysWebService.getSaklamaOrtamlariResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).getSaklamaOrtamlari(inValue);
            return retVal.Body.getSaklamaOrtamlariResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Excel2010edys.EdysWebService.Fax2EdysResponse Excel2010edys.EdysWebService.ExEdysWebServiceSoap.Fax2Edys(Excel2010edys.EdysWebService.Fax2EdysRequest request) {
            return base.Channel.Fax2Edys(request);
        }
        
        public Excel2010edys.EdysWebService.ExWebservReturn Fax2Edys(byte[] faxFile, string flName, string flSHAx) {
            Excel2010edys.EdysWebService.Fax2EdysRequest inValue = new Excel2010edys.EdysWebService.Fax2EdysRequest();
            inValue.Body = new Excel2010edys.EdysWebService.Fax2EdysRequestBody();
            inValue.Body.faxFile = faxFile;
            inValue.Body.flName = flName;
            inValue.Body.flSHAx = flSHAx;
            Excel2010edys.EdysWebService.Fax2EdysResponse retVal = ((Excel2010edys.EdysWebService.ExEdysWebServiceSoap)(this)).Fax2Edys(inValue);
            return retVal.Body.Fax2EdysResult;
        }
    }
}

#pragma warning restore 1591
