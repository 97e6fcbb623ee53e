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
