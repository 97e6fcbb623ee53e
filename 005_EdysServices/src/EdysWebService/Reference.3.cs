namespace EdysServices.EdysWebService {
    using System;
    
    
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
    public partial class getKonularResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string getKonularResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSubelerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubeler", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getSubelerRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getSubelerRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool isCompress;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string obj1x;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getSubelerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getSubelerResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getSubelerResponseBody Body;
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
    public partial class Str2SHA256Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Str2SHA256", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Str2SHA256RequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Str2SHA256RequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sValue;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class testsessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="testsession", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.testsessionRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class testsessionRequestBody {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class testsessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="testsessionResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.testsessionResponseBody Body;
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
    public partial class sistemDisiEvrakKayitRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sistemDisiEvrakKayit", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.sistemDisiEvrakKayitRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class sistemDisiEvrakKayitRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] _Dosya1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] _Dosya2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string _DosyaAdi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string _Barkod;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int _konuId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string _konu;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string _ilgi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string _gxEvrakNo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=8)]
        public System.DateTime _gxEvrakTarihi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string _neredenGeldi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string _nereyeGidiyor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string _aciklama;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string _dosyaAciklama;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string _ekler;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string _kayitErisimNo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public short _gelisSekliId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public short _evrakTuruId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int _subeId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string _kelimeler;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public short _evrakTipi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool _SeriGonderi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string _toUsrNm;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string _onayciKullanici;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string obj1x;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class sistemDisiEvrakKayitResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExWebservReturn sistemDisiEvrakKayitResult;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ExWebservReturn : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getFullUsrnmRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string obj1x;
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Word2EdysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Word2Edys", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Word2EdysRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Word2EdysRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int _evraksayiyil;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int _evraksayi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int _evraksayiUst;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string _evraktamsayi;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string _KalemId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string _Onayci;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int _konuId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string _konu;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string _idRecipients;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string _txtRecipients;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string _aciklama;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string _onayaciklama;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public short _gidissekli;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public short _turu;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string _duzeltmeId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string _duzeltmeIdx;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public ExFileList[] _dosyalar;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string obj1x;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ExFileList : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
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
    public partial class Word2EdysResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExWebservReturn Word2EdysResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEvrakNoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNo", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getEvrakNoRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getEvrakNoRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string _KalemId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int _konuId;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool _kontrolyap;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string obj1x;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEvrakNoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNoResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getEvrakNoResponseBody Body;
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
    public partial class getOnaycilarRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string obj1x;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool _Compress;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOnaycilarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getOnaycilarResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getOnaycilarResponseBody Body;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKalemlerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemler", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getKalemlerRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class getKalemlerRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string obj1x;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool _Compress;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKalemlerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemlerResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.getKalemlerResponseBody Body;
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
    public partial class checkLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLogin", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.checkLoginRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class checkLoginRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string _username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string _userpassword;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string obj1x;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class checkLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.checkLoginResponseBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class checkLoginResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ExWebservReturn checkLoginResult;
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Fax2EdysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Fax2Edys", Namespace="http://tempuri.org/", Order=0)]
        public EdysServices.EdysWebService.Fax2EdysRequestBody Body;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Fax2EdysRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] faxFile;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string flName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string flSHAx;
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
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="EdysWebService.ExEdysWebServiceSoap")]
    public interface ExEdysWebServiceSoap {
        
        // CODEGEN: Generating message contract since the operation getKonular is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getKonular", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getKonularResponse getKonular(getKonularRequest request);
        
        // CODEGEN: Generating message contract since the operation getSubeler is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSubeler", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getSubelerResponse getSubeler(getSubelerRequest request);
        
        // CODEGEN: Generating message contract since the operation Str2SHA256 is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Str2SHA256", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Str2SHA256Response Str2SHA256(Str2SHA256Request request);
        
        // CODEGEN: Generating message contract since the operation testsession is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/testsession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        testsessionResponse testsession(testsessionRequest request);
        
        // CODEGEN: Generating message contract since the operation sistemDisiEvrakKayit is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sistemDisiEvrakKayit", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        sistemDisiEvrakKayitResponse sistemDisiEvrakKayit(sistemDisiEvrakKayitRequest request);
        
        // CODEGEN: Generating message contract since the operation getFullUsrnm is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getFullUsrnm", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getFullUsrnmResponse getFullUsrnm(getFullUsrnmRequest request);
        
        // CODEGEN: Generating message contract since the operation Word2Edys is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Word2Edys", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Word2EdysResponse Word2Edys(Word2EdysRequest request);
        
        // CODEGEN: Generating message contract since the operation getEvrakNo is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getEvrakNo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getEvrakNoResponse getEvrakNo(getEvrakNoRequest request);
        
        // CODEGEN: Generating message contract since the operation getOnaycilar is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOnaycilar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getOnaycilarResponse getOnaycilar(getOnaycilarRequest request);
        
        // CODEGEN: Generating message contract since the operation getKalemler is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getKalemler", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        getKalemlerResponse getKalemler(getKalemlerRequest request);
        
        // CODEGEN: Generating message contract since the operation checkLogin is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/checkLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        checkLoginResponse checkLogin(checkLoginRequest request);
        
        // CODEGEN: Generating message contract since the operation Fax2Edys is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Fax2Edys", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Fax2EdysResponse Fax2Edys(Fax2EdysRequest request);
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
