namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;





    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExWebservReturn", Namespace="http://records.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ExWebservReturn : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int returnCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnTextField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnVariable1Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnVariablexField;

        private EdysServices.EdysWebService.ExWebReturnType returnTypeField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int returnCode {
            get {
                return this.returnCodeField;
            }
            set {
                if ((this.returnCodeField.Equals(value) != true)) {
                    this.returnCodeField = value;
                    this.RaisePropertyChanged("returnCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string returnText {
            get {
                return this.returnTextField;
            }
            set {
                if ((object.ReferenceEquals(this.returnTextField, value) != true)) {
                    this.returnTextField = value;
                    this.RaisePropertyChanged("returnText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string returnVariable1 {
            get {
                return this.returnVariable1Field;
            }
            set {
                if ((object.ReferenceEquals(this.returnVariable1Field, value) != true)) {
                    this.returnVariable1Field = value;
                    this.RaisePropertyChanged("returnVariable1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string returnVariablex {
            get {
                return this.returnVariablexField;
            }
            set {
                if ((object.ReferenceEquals(this.returnVariablexField, value) != true)) {
                    this.returnVariablexField = value;
                    this.RaisePropertyChanged("returnVariablex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public EdysServices.EdysWebService.ExWebReturnType returnType {
            get {
                return this.returnTypeField;
            }
            set {
                if ((this.returnTypeField.Equals(value) != true)) {
                    this.returnTypeField = value;
                    this.RaisePropertyChanged("returnType");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;





    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExFileList", Namespace="http://records.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ExFileList : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _FileNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _FileDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] _FileField;

        private bool _fileIsMasterField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _fileExtensionField;

        private int _fileSizeField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string _FileName {
            get {
                return this._FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this._FileNameField, value) != true)) {
                    this._FileNameField = value;
                    this.RaisePropertyChanged("_FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _FileDescription {
            get {
                return this._FileDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this._FileDescriptionField, value) != true)) {
                    this._FileDescriptionField = value;
                    this.RaisePropertyChanged("_FileDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] _File {
            get {
                return this._FileField;
            }
            set {
                if ((object.ReferenceEquals(this._FileField, value) != true)) {
                    this._FileField = value;
                    this.RaisePropertyChanged("_File");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool _fileIsMaster {
            get {
                return this._fileIsMasterField;
            }
            set {
                if ((this._fileIsMasterField.Equals(value) != true)) {
                    this._fileIsMasterField = value;
                    this.RaisePropertyChanged("_fileIsMaster");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string _fileExtension {
            get {
                return this._fileExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this._fileExtensionField, value) != true)) {
                    this._fileExtensionField = value;
                    this.RaisePropertyChanged("_fileExtension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int _fileSize {
            get {
                return this._fileSizeField;
            }
            set {
                if ((this._fileSizeField.Equals(value) != true)) {
                    this._fileSizeField = value;
                    this.RaisePropertyChanged("_fileSize");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;





    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Str2SHA256Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Str2SHA256", Namespace="http://records.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.Str2SHA256RequestBody Body;
        
        public Str2SHA256Request() {
        }
        
        public Str2SHA256Request(EdysServices.EdysWebService.Str2SHA256RequestBody Body) {
            this.Body = Body;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class Str2SHA256RequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sValue;
        
        public Str2SHA256RequestBody() {
        }
        
        public Str2SHA256RequestBody(string sValue) {
            this.sValue = sValue;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class testsessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="testsession", Namespace="http://records.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.testsessionRequestBody Body;
        
        public testsessionRequest() {
        }
        
        public testsessionRequest(EdysServices.EdysWebService.testsessionRequestBody Body) {
            this.Body = Body;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class testsessionRequestBody {
        
        public testsessionRequestBody() {
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class testsessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="testsessionResponse", Namespace="http://records.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.testsessionResponseBody Body;
        
        public testsessionResponse() {
        }
        
        public testsessionResponse(EdysServices.EdysWebService.testsessionResponseBody Body) {
            this.Body = Body;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class sistemDisiEvrakKayitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sistemDisiEvrakKayit", Namespace="http://records.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.sistemDisiEvrakKayitRequestBody Body;
        
        public sistemDisiEvrakKayitRequest() {
        }
        
        public sistemDisiEvrakKayitRequest(EdysServices.EdysWebService.sistemDisiEvrakKayitRequestBody Body) {
            this.Body = Body;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class sistemDisiEvrakKayitRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public byte[] _Dosya1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] _Dosya2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string _DosyaAdi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string _Barkod;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int _konuId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string _konu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string _ilgi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string _gxEvrakNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.DateTime _gxEvrakTarihi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string _neredenGeldi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string _nereyeGidiyor;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string _aciklama;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string _dosyaAciklama;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string _ekler;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string _kayitErisimNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public short _gelisSekliId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public short _evrakTuruId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public int _subeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string _kelimeler;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public short _evrakTipi;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool _SeriGonderi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string _toUsrNm;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string _onayciKullanici;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string obj1x;
        
        public sistemDisiEvrakKayitRequestBody() {
        }
        
        public sistemDisiEvrakKayitRequestBody(byte[] _Dosya1, byte[] _Dosya2, string _DosyaAdi, string _Barkod, int _konuId, string _konu, string _ilgi, string _gxEvrakNo, System.DateTime _gxEvrakTarihi, string _neredenGeldi, string _nereyeGidiyor, string _aciklama, string _dosyaAciklama, string _ekler, string _kayitErisimNo, short _gelisSekliId, short _evrakTuruId, int _subeId, string _username, string _userpassword, string _kelimeler, short _evrakTipi, bool _SeriGonderi, string _toUsrNm, string _onayciKullanici, string obj1x) {
            this._Dosya1 = _Dosya1;
            this._Dosya2 = _Dosya2;
            this._DosyaAdi = _DosyaAdi;
            this._Barkod = _Barkod;
            this._konuId = _konuId;
            this._konu = _konu;
            this._ilgi = _ilgi;
            this._gxEvrakNo = _gxEvrakNo;
            this._gxEvrakTarihi = _gxEvrakTarihi;
            this._neredenGeldi = _neredenGeldi;
            this._nereyeGidiyor = _nereyeGidiyor;
            this._aciklama = _aciklama;
            this._dosyaAciklama = _dosyaAciklama;
            this._ekler = _ekler;
            this._kayitErisimNo = _kayitErisimNo;
            this._gelisSekliId = _gelisSekliId;
            this._evrakTuruId = _evrakTuruId;
            this._subeId = _subeId;
            this._username = _username;
            this._userpassword = _userpassword;
            this._kelimeler = _kelimeler;
            this._evrakTipi = _evrakTipi;
            this._SeriGonderi = _SeriGonderi;
            this._toUsrNm = _toUsrNm;
            this._onayciKullanici = _onayciKullanici;
            this.obj1x = obj1x;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class sistemDisiEvrakKayitResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EdysServices.EdysWebService.ExWebservReturn sistemDisiEvrakKayitResult;
        
        public sistemDisiEvrakKayitResponseBody() {
        }
        
        public sistemDisiEvrakKayitResponseBody(EdysServices.EdysWebService.ExWebservReturn sistemDisiEvrakKayitResult) {
            this.sistemDisiEvrakKayitResult = sistemDisiEvrakKayitResult;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class getFullUsrnmRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string obj1x;
        
        public getFullUsrnmRequestBody() {
        }
        
        public getFullUsrnmRequestBody(string _username, string obj1x) {
            this._username = _username;
            this.obj1x = obj1x;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class Word2EdysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Word2Edys", Namespace="http://records.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.Word2EdysRequestBody Body;
        
        public Word2EdysRequest() {
        }
        
        public Word2EdysRequest(EdysServices.EdysWebService.Word2EdysRequestBody Body) {
            this.Body = Body;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class Word2EdysRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int _evraksayiyil;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int _evraksayi;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int _evraksayiUst;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string _evraktamsayi;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string _KalemId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string _Onayci;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int _konuId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string _konu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string _idRecipients;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string _txtRecipients;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string _aciklama;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string _onayaciklama;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public short _gidissekli;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public short _turu;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string _duzeltmeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string _duzeltmeIdx;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public EdysServices.EdysWebService.ExFileList[] _dosyalar;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string obj1x;
        
        public Word2EdysRequestBody() {
        }
        
        public Word2EdysRequestBody(string _username, string _userpassword, int _evraksayiyil, int _evraksayi, int _evraksayiUst, string _evraktamsayi, string _KalemId, string _Onayci, int _konuId, string _konu, string _idRecipients, string _txtRecipients, string _aciklama, string _onayaciklama, short _gidissekli, short _turu, string _duzeltmeId, string _duzeltmeIdx, EdysServices.EdysWebService.ExFileList[] _dosyalar, string obj1x) {
            this._username = _username;
            this._userpassword = _userpassword;
            this._evraksayiyil = _evraksayiyil;
            this._evraksayi = _evraksayi;
            this._evraksayiUst = _evraksayiUst;
            this._evraktamsayi = _evraktamsayi;
            this._KalemId = _KalemId;
            this._Onayci = _Onayci;
            this._konuId = _konuId;
            this._konu = _konu;
            this._idRecipients = _idRecipients;
            this._txtRecipients = _txtRecipients;
            this._aciklama = _aciklama;
            this._onayaciklama = _onayaciklama;
            this._gidissekli = _gidissekli;
            this._turu = _turu;
            this._duzeltmeId = _duzeltmeId;
            this._duzeltmeIdx = _duzeltmeIdx;
            this._dosyalar = _dosyalar;
            this.obj1x = obj1x;
        }
    }
}


namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://records.example/webserv3/")]
    public class Word2EdysResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EdysServices.EdysWebService.ExWebservReturn Word2EdysResult;
        
        public Word2EdysResponseBody() {
        }
        
        public Word2EdysResponseBody(EdysServices.EdysWebService.ExWebservReturn Word2EdysResult) {
            this.Word2EdysResult = Word2EdysResult;
        }
    }
}
