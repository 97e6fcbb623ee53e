namespace EdysServices.EdysWebService {
    using System.Runtime.Serialization;





    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExWebservReturn", Namespace="http://records.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ExWebservReturn : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    public partial class ExFileList : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
namespace EdysServices.EdysWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getEvrakNoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNo", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getEvrakNoRequestBody Body;
        
        public getEvrakNoRequest() {
        }
        
        public getEvrakNoRequest(EdysServices.EdysWebService.getEvrakNoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getEvrakNoRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string _KalemId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int _konuId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool _kontrolyap;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string obj1x;
        
        public getEvrakNoRequestBody() {
        }
        
        public getEvrakNoRequestBody(string _username, string _userpassword, string _KalemId, int _konuId, bool _kontrolyap, string obj1x) {
            this._username = _username;
            this._userpassword = _userpassword;
            this._KalemId = _KalemId;
            this._konuId = _konuId;
            this._kontrolyap = _kontrolyap;
            this.obj1x = obj1x;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getEvrakNoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNoResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getEvrakNoResponseBody Body;
        
        public getEvrakNoResponse() {
        }
        
        public getEvrakNoResponse(EdysServices.EdysWebService.getEvrakNoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getOnaycilarRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string obj1x;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool _Compress;
        
        public getOnaycilarRequestBody() {
        }
        
        public getOnaycilarRequestBody(string _username, string _userpassword, string obj1x, bool _Compress) {
            this._username = _username;
            this._userpassword = _userpassword;
            this.obj1x = obj1x;
            this._Compress = _Compress;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getOnaycilarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getOnaycilarResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getOnaycilarResponseBody Body;
        
        public getOnaycilarResponse() {
        }
        
        public getOnaycilarResponse(EdysServices.EdysWebService.getOnaycilarResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getKalemlerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemler", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getKalemlerRequestBody Body;
        
        public getKalemlerRequest() {
        }
        
        public getKalemlerRequest(EdysServices.EdysWebService.getKalemlerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getKalemlerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string obj1x;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool _Compress;
        
        public getKalemlerRequestBody() {
        }
        
        public getKalemlerRequestBody(string _username, string _userpassword, string obj1x, bool _Compress) {
            this._username = _username;
            this._userpassword = _userpassword;
            this.obj1x = obj1x;
            this._Compress = _Compress;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getKalemlerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemlerResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getKalemlerResponseBody Body;
        
        public getKalemlerResponse() {
        }
        
        public getKalemlerResponse(EdysServices.EdysWebService.getKalemlerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class checkLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLogin", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.checkLoginRequestBody Body;
        
        public checkLoginRequest() {
        }
        
        public checkLoginRequest(EdysServices.EdysWebService.checkLoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class checkLoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string obj1x;
        
        public checkLoginRequestBody() {
        }
        
        public checkLoginRequestBody(string _username, string _userpassword, string obj1x) {
            this._username = _username;
            this._userpassword = _userpassword;
            this.obj1x = obj1x;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class checkLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLoginResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.checkLoginResponseBody Body;
        
        public checkLoginResponse() {
        }
        
        public checkLoginResponse(EdysServices.EdysWebService.checkLoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class checkLoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EdysServices.EdysWebService.ExWebservReturn checkLoginResult;
        
        public checkLoginResponseBody() {
        }
        
        public checkLoginResponseBody(EdysServices.EdysWebService.ExWebservReturn checkLoginResult) {
            this.checkLoginResult = checkLoginResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getKonularResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string getKonularResult;
        
        public getKonularResponseBody() {
        }
        
        public getKonularResponseBody(string getKonularResult) {
            this.getKonularResult = getKonularResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getSubelerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubeler", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getSubelerRequestBody Body;
        
        public getSubelerRequest() {
        }
        
        public getSubelerRequest(EdysServices.EdysWebService.getSubelerRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getSubelerRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool isCompress;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string obj1x;
        
        public getSubelerRequestBody() {
        }
        
        public getSubelerRequestBody(bool isCompress, string obj1x) {
            this.isCompress = isCompress;
            this.obj1x = obj1x;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getSubelerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubelerResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.getSubelerResponseBody Body;
        
        public getSubelerResponse() {
        }
        
        public getSubelerResponse(EdysServices.EdysWebService.getSubelerResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Fax2EdysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fax2Edys", Namespace="http://docservice.example/webserv3/", Order=0)]
        public EdysServices.EdysWebService.Fax2EdysRequestBody Body;
        
        public Fax2EdysRequest() {
        }
        
        public Fax2EdysRequest(EdysServices.EdysWebService.Fax2EdysRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Fax2EdysRequestBody {
        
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
}
namespace EdysServices.EdysWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExWebReturnType", Namespace="http://syrevia.net/webserv3/")]
    public enum ExWebReturnType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Warning = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Info = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_NoProblem = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://syrevia.net/webserv3/", ConfigurationName="EdysWebService.ExEdysWebServiceSoap")]
    public interface ExEdysWebServiceSoap {
        
        // CODEGEN: Generating message contract since the operation Str2SHA256 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Str2SHA256", ReplyAction="*")]
        EdysServices.EdysWebService.Str2SHA256Response Str2SHA256(EdysServices.EdysWebService.Str2SHA256Request request);
        
        // CODEGEN: Generating message contract since the operation testsession is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/testsession", ReplyAction="*")]
        EdysServices.EdysWebService.testsessionResponse testsession(EdysServices.EdysWebService.testsessionRequest request);
        
        // CODEGEN: Generating message contract since the operation sistemDisiEvrakKayit is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/sistemDisiEvrakKayit", ReplyAction="*")]
        EdysServices.EdysWebService.sistemDisiEvrakKayitResponse sistemDisiEvrakKayit(EdysServices.EdysWebService.sistemDisiEvrakKayitRequest request);
        
        // CODEGEN: Generating message contract since the operation getFullUsrnm is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getFullUsrnm", ReplyAction="*")]
        EdysServices.EdysWebService.getFullUsrnmResponse getFullUsrnm(EdysServices.EdysWebService.getFullUsrnmRequest request);
        
        // CODEGEN: Generating message contract since the operation Word2Edys is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Word2Edys", ReplyAction="*")]
        EdysServices.EdysWebService.Word2EdysResponse Word2Edys(EdysServices.EdysWebService.Word2EdysRequest request);
        
        // CODEGEN: Generating message contract since the operation getEvrakNo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getEvrakNo", ReplyAction="*")]
        EdysServices.EdysWebService.getEvrakNoResponse getEvrakNo(EdysServices.EdysWebService.getEvrakNoRequest request);
        
        // CODEGEN: Generating message contract since the operation getOnaycilar is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getOnaycilar", ReplyAction="*")]
        EdysServices.EdysWebService.getOnaycilarResponse getOnaycilar(EdysServices.EdysWebService.getOnaycilarRequest request);
        
        // CODEGEN: Generating message contract since the operation getKalemler is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getKalemler", ReplyAction="*")]
        EdysServices.EdysWebService.getKalemlerResponse getKalemler(EdysServices.EdysWebService.getKalemlerRequest request);
        
        // CODEGEN: Generating message contract since the operation checkLogin is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/checkLogin", ReplyAction="*")]
        EdysServices.EdysWebService.checkLoginResponse checkLogin(EdysServices.EdysWebService.checkLoginRequest request);
        
        // CODEGEN: Generating message contract since the operation getKonular is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getKonular", ReplyAction="*")]
        EdysServices.EdysWebService.getKonularResponse getKonular(EdysServices.EdysWebService.getKonularRequest request);
        
        // CODEGEN: Generating message contract since the operation getSubeler is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getSubeler", ReplyAction="*")]
        EdysServices.EdysWebService.getSubelerResponse getSubeler(EdysServices.EdysWebService.getSubelerRequest request);
        
        // CODEGEN: Generating message contract since the operation Fax2Edys is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Fax2Edys", ReplyAction="*")]
        EdysServices.EdysWebService.Fax2EdysResponse Fax2Edys(EdysServices.EdysWebService.Fax2EdysRequest request);
    }
}
namespace EdysServices.EdysWebService {
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKonularRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKonular", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getKonularRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getKonularRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool _Compress;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool _ArsivKonu;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string userName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string obj1x;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKonularResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKonularResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getKonularResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getSubelerResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string getSubelerResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Str2SHA256Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Str2SHA256Response", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Str2SHA256ResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Str2SHA256ResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Str2SHA256Result;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class testsessionResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string testsessionResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sistemDisiEvrakKayitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sistemDisiEvrakKayitResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.sistemDisiEvrakKayitResponseBody Body;
    }
    
    public partial class ExWebservReturn {
        
        private bool ProcessOkField;
        
        private string ProcessCodeField;
        
        private string ProcessResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ProcessOk {
            get {
                return this.ProcessOkField;
            }
            set {
                this.ProcessOkField = value;
                this.RaisePropertyChanged("ProcessOk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProcessCode {
            get {
                return this.ProcessCodeField;
            }
            set {
                this.ProcessCodeField = value;
                this.RaisePropertyChanged("ProcessCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ProcessResult {
            get {
                return this.ProcessResultField;
            }
            set {
                this.ProcessResultField = value;
                this.RaisePropertyChanged("ProcessResult");
            }
        }
        
        
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getFullUsrnmRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getFullUsrnm", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getFullUsrnmRequestBody Body;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getFullUsrnmResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getFullUsrnmResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getFullUsrnmResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getFullUsrnmResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string getFullUsrnmResult;
    }
    
    public partial class ExFileList {
        
        private string WSDosyaAdiField;
        
        private string WSSHA256Field;
        
        private string WSAciklamaField;
        
        private string WSdosyaIdField;
        
        private int WSBoyutuField;
        
        private byte[] WSDosyaFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string WSDosyaAdi {
            get {
                return this.WSDosyaAdiField;
            }
            set {
                this.WSDosyaAdiField = value;
                this.RaisePropertyChanged("WSDosyaAdi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string WSSHA256 {
            get {
                return this.WSSHA256Field;
            }
            set {
                this.WSSHA256Field = value;
                this.RaisePropertyChanged("WSSHA256");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WSAciklama {
            get {
                return this.WSAciklamaField;
            }
            set {
                this.WSAciklamaField = value;
                this.RaisePropertyChanged("WSAciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string WSdosyaId {
            get {
                return this.WSdosyaIdField;
            }
            set {
                this.WSdosyaIdField = value;
                this.RaisePropertyChanged("WSdosyaId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int WSBoyutu {
            get {
                return this.WSBoyutuField;
            }
            set {
                this.WSBoyutuField = value;
                this.RaisePropertyChanged("WSBoyutu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=5)]
        public byte[] WSDosyaField {
            get {
                return this.WSDosyaFieldField;
            }
            set {
                this.WSDosyaFieldField = value;
                this.RaisePropertyChanged("WSDosyaField");
            }
        }
        
        
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Word2EdysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Word2EdysResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Word2EdysResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getEvrakNoResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExWebservReturn getEvrakNoResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOnaycilarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getOnaycilar", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getOnaycilarRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getOnaycilarResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string getOnaycilarResult;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getKalemlerResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string getKalemlerResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Fax2EdysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fax2EdysResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Fax2EdysResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Fax2EdysResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExWebservReturn Fax2EdysResult;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ExEdysWebServiceSoapChannel : EdysServices.EdysWebService.ExEdysWebServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ExEdysWebServiceSoapClient : System.ServiceModel.ClientBase<EdysServices.EdysWebService.ExEdysWebServiceSoap>, EdysServices.EdysWebService.ExEdysWebServiceSoap {
        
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
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getKonularResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getKonular(EdysServices.EdysWebService.getKonularRequest request) {
            return base.Channel.getKonular(request);
        }
        
        /// <remarks/>
        public string getKonular(bool _Compress, bool _ArsivKonu, string userName, string obj1x) {
            EdysServices.EdysWebService.getKonularRequest inValue = new EdysServices.EdysWebService.getKonularRequest();
            inValue.Body = new EdysServices.EdysWebService.getKonularRequestBody();
            inValue.Body._Compress = _Compress;
            inValue.Body._ArsivKonu = _ArsivKonu;
            inValue.Body.userName = userName;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.getKonularResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getKonular(inValue);
            return retVal.Body.getKonularResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getSubelerResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getSubeler(EdysServices.EdysWebService.getSubelerRequest request) {
            return base.Channel.getSubeler(request);
        }
        
        /// <remarks/>
        public string getSubeler(bool isCompress, string obj1x) {
            EdysServices.EdysWebService.getSubelerRequest inValue = new EdysServices.EdysWebService.getSubelerRequest();
            inValue.Body = new EdysServices.EdysWebService.getSubelerRequestBody();
            inValue.Body.isCompress = isCompress;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.getSubelerResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getSubeler(inValue);
            return retVal.Body.getSubelerResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.Str2SHA256Response EdysServices.EdysWebService.ExEdysWebServiceSoap.Str2SHA256(EdysServices.EdysWebService.Str2SHA256Request request) {
            return base.Channel.Str2SHA256(request);
        }
        
        /// <remarks/>
        public string Str2SHA256(string sValue) {
            EdysServices.EdysWebService.Str2SHA256Request inValue = new EdysServices.EdysWebService.Str2SHA256Request();
            inValue.Body = new EdysServices.EdysWebService.Str2SHA256RequestBody();
            inValue.Body.sValue = sValue;
            EdysServices.EdysWebService.Str2SHA256Response retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).Str2SHA256(inValue);
            return retVal.Body.Str2SHA256Result;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.testsessionResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.testsession(EdysServices.EdysWebService.testsessionRequest request) {
            return base.Channel.testsession(request);
        }
        
        /// <remarks/>
        public string testsession() {
            EdysServices.EdysWebService.testsessionRequest inValue = new EdysServices.EdysWebService.testsessionRequest();
            inValue.Body = new EdysServices.EdysWebService.testsessionRequestBody();
            EdysServices.EdysWebService.testsessionResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).testsession(inValue);
            return retVal.Body.testsessionResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.sistemDisiEvrakKayitResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.sistemDisiEvrakKayit(EdysServices.EdysWebService.sistemDisiEvrakKayitRequest request) {
            return base.Channel.sistemDisiEvrakKayit(request);
        }
        
        /// <remarks/>
        public EdysServices.EdysWebService.ExWebservReturn sistemDisiEvrakKayit(byte[] _Dosya1, byte[] _Dosya2, string _DosyaAdi, string _Barkod, int _konuId, string _konu, string _ilgi, string _gxEvrakNo, System.DateTime _gxEvrakTarihi, string _neredenGeldi, string _nereyeGidiyor, string _aciklama, string _dosyaAciklama, string _ekler, string _kayitErisimNo, short _gelisSekliId, short _evrakTuruId, int _subeId, string _username, string _userpassword, string _kelimeler, short _evrakTipi, bool _SeriGonderi, string _toUsrNm, string _onayciKullanici, string obj1x) {
            EdysServices.EdysWebService.sistemDisiEvrakKayitRequest inValue = new EdysServices.EdysWebService.sistemDisiEvrakKayitRequest();
            inValue.Body = new EdysServices.EdysWebService.sistemDisiEvrakKayitRequestBody();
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
            inValue.Body._subeId = _subeId;
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body._kelimeler = _kelimeler;
            inValue.Body._evrakTipi = _evrakTipi;
            inValue.Body._SeriGonderi = _SeriGonderi;
            inValue.Body._toUsrNm = _toUsrNm;
            inValue.Body._onayciKullanici = _onayciKullanici;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.sistemDisiEvrakKayitResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).sistemDisiEvrakKayit(inValue);
            return retVal.Body.sistemDisiEvrakKayitResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getFullUsrnmResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getFullUsrnm(EdysServices.EdysWebService.getFullUsrnmRequest request) {
            return base.Channel.getFullUsrnm(request);
        }
        
        /// <remarks/>
        public string getFullUsrnm(string _username, string obj1x) {
            EdysServices.EdysWebService.getFullUsrnmRequest inValue = new EdysServices.EdysWebService.getFullUsrnmRequest();
            inValue.Body = new EdysServices.EdysWebService.getFullUsrnmRequestBody();
            inValue.Body._username = _username;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.getFullUsrnmResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getFullUsrnm(inValue);
            return retVal.Body.getFullUsrnmResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.Word2EdysResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.Word2Edys(EdysServices.EdysWebService.Word2EdysRequest request) {
            return base.Channel.Word2Edys(request);
        }
        
        /// <remarks/>
        public EdysServices.EdysWebService.ExWebservReturn Word2Edys(string _username, string _userpassword, int _evraksayiyil, int _evraksayi, int _evraksayiUst, string _evraktamsayi, string _KalemId, string _Onayci, int _konuId, string _konu, string _idRecipients, string _txtRecipients, string _aciklama, string _onayaciklama, short _gidissekli, short _turu, string _duzeltmeId, string _duzeltmeIdx, EdysServices.EdysWebService.ExFileList[] _dosyalar, string obj1x) {
            EdysServices.EdysWebService.Word2EdysRequest inValue = new EdysServices.EdysWebService.Word2EdysRequest();
            inValue.Body = new EdysServices.EdysWebService.Word2EdysRequestBody();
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
            inValue.Body._dosyalar = _dosyalar;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.Word2EdysResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).Word2Edys(inValue);
            return retVal.Body.Word2EdysResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getEvrakNoResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getEvrakNo(EdysServices.EdysWebService.getEvrakNoRequest request) {
            return base.Channel.getEvrakNo(request);
        }
        
        /// <remarks/>
        public EdysServices.EdysWebService.ExWebservReturn getEvrakNo(string _username, string _userpassword, string _KalemId, int _konuId, bool _kontrolyap, string obj1x) {
            EdysServices.EdysWebService.getEvrakNoRequest inValue = new EdysServices.EdysWebService.getEvrakNoRequest();
            inValue.Body = new EdysServices.EdysWebService.getEvrakNoRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body._KalemId = _KalemId;
            inValue.Body._konuId = _konuId;
            inValue.Body._kontrolyap = _kontrolyap;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.getEvrakNoResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getEvrakNo(inValue);
            return retVal.Body.getEvrakNoResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getOnaycilarResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getOnaycilar(EdysServices.EdysWebService.getOnaycilarRequest request) {
            return base.Channel.getOnaycilar(request);
        }
        
        /// <remarks/>
        public string getOnaycilar(string _username, string _userpassword, string obj1x, bool _Compress) {
            EdysServices.EdysWebService.getOnaycilarRequest inValue = new EdysServices.EdysWebService.getOnaycilarRequest();
            inValue.Body = new EdysServices.EdysWebService.getOnaycilarRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            inValue.Body._Compress = _Compress;
            EdysServices.EdysWebService.getOnaycilarResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getOnaycilar(inValue);
            return retVal.Body.getOnaycilarResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.getKalemlerResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.getKalemler(EdysServices.EdysWebService.getKalemlerRequest request) {
            return base.Channel.getKalemler(request);
        }
        
        /// <remarks/>
        public string getKalemler(string _username, string _userpassword, string obj1x, bool _Compress) {
            EdysServices.EdysWebService.getKalemlerRequest inValue = new EdysServices.EdysWebService.getKalemlerRequest();
            inValue.Body = new EdysServices.EdysWebService.getKalemlerRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            inValue.Body._Compress = _Compress;
            EdysServices.EdysWebService.getKalemlerResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).getKalemler(inValue);
            return retVal.Body.getKalemlerResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.checkLoginResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.checkLogin(EdysServices.EdysWebService.checkLoginRequest request) {
            return base.Channel.checkLogin(request);
        }
        
        /// <remarks/>
        public EdysServices.EdysWebService.ExWebservReturn checkLogin(string _username, string _userpassword, string obj1x) {
            EdysServices.EdysWebService.checkLoginRequest inValue = new EdysServices.EdysWebService.checkLoginRequest();
            inValue.Body = new EdysServices.EdysWebService.checkLoginRequestBody();
            inValue.Body._username = _username;
            inValue.Body._userpassword = _userpassword;
            inValue.Body.obj1x = obj1x;
            EdysServices.EdysWebService.checkLoginResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).checkLogin(inValue);
            return retVal.Body.checkLoginResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EdysServices.EdysWebService.Fax2EdysResponse EdysServices.EdysWebService.ExEdysWebServiceSoap.Fax2Edys(EdysServices.EdysWebService.Fax2EdysRequest request) {
            return base.Channel.Fax2Edys(request);
        }
        
        /// <remarks/>
        public EdysServices.EdysWebService.ExWebservReturn Fax2Edys(byte[] faxFile, string flName, string flSHAx) {
            EdysServices.EdysWebService.Fax2EdysRequest inValue = new EdysServices.EdysWebService.Fax2EdysRequest();
            inValue.Body = new EdysServices.EdysWebService.Fax2EdysRequestBody();
            inValue.Body.faxFile = faxFile;
            inValue.Body.flName = flName;
            inValue.Body.flSHAx = flSHAx;
            EdysServices.EdysWebService.Fax2EdysResponse retVal = ((EdysServices.EdysWebService.ExEdysWebServiceSoap)(this)).Fax2Edys(inValue);
            return retVal.Body.Fax2EdysResult;
        }
    }
}
