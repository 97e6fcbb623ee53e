namespace Excel2010edys.EdysWebService {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExWebservReturn", Namespace="http://docservice.example/webserv3/")]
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
        
        private ExWebReturnType returnTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] returnVariable2Field;
        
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
        public ExWebReturnType returnType {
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public byte[] returnVariable2
        {
            get
            {
                return this.returnVariable2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.returnVariable2Field, value) != true))
                {
                    this.returnVariable2Field = value;
                    this.RaisePropertyChanged("returnVariable2");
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
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ExFileList", Namespace="http://docservice.example/webserv3/")]
    public partial class ExFileList : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _FileNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _FileDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] _FileField;
        
        private bool _fileIsMasterField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _fileExtensionField;
        
        private int _fileSizeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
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
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Str2SHA256Request {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Str2SHA256", Namespace="http://docservice.example/webserv3/", Order=0)]
        public Str2SHA256RequestBody Body;
        
        public Str2SHA256Request() {
        }
        
        public Str2SHA256Request(Str2SHA256RequestBody Body) {
            this.Body = Body;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    public partial class Str2SHA256RequestBody {
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sValue;
        
        public Str2SHA256RequestBody() {
        }
        
        public Str2SHA256RequestBody(string sValue) {
            this.sValue = sValue;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Str2SHA256Response {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="Str2SHA256Response", Namespace="http://docservice.example/webserv3/", Order=0)]
        public Str2SHA256ResponseBody Body;
        
        public Str2SHA256Response() {
        }
        
        public Str2SHA256Response(Str2SHA256ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    public partial class Str2SHA256ResponseBody {
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Str2SHA256Result;
        
        public Str2SHA256ResponseBody() {
        }
        
        public Str2SHA256ResponseBody(string Str2SHA256Result) {
            this.Str2SHA256Result = Str2SHA256Result;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaGetirRequest {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaGetir", Namespace="http://docservice.example/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaGetirRequestBody Body;
        
        public arsivGelenEvrakDosyaGetirRequest() {
        }
        
        public arsivGelenEvrakDosyaGetirRequest(arsivGelenEvrakDosyaGetirRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://docservice.example/webserv3/")]
    public partial class arsivGelenEvrakDosyaGetirRequestBody {
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _username;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _userpassword;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ekID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int gxEvrakID;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string _hash;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string obj1x;
        
        public arsivGelenEvrakDosyaGetirRequestBody() {
        }
        
        public arsivGelenEvrakDosyaGetirRequestBody(string _username, string _userpassword, int ekID, int gxEvrakID, string _hash, string obj1x) {
            this._username = _username;
            this._userpassword = _userpassword;
            this.ekID = ekID;
            this.gxEvrakID = gxEvrakID;
            this._hash = _hash;
            this.obj1x = obj1x;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaGetirResponse {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaGetirResponse", Namespace="http://docservice.example/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaGetirResponseBody Body;
        
        public arsivGelenEvrakDosyaGetirResponse() {
        }
        
        public arsivGelenEvrakDosyaGetirResponse(arsivGelenEvrakDosyaGetirResponseBody Body) {
            this.Body = Body;
        }
    }
}
