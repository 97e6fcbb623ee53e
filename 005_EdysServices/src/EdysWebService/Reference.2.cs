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
