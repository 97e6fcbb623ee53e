// Types the add-in's generated client (Reference.cs) names and does not hold.
namespace Word2010edys.EdysWebService {

    /// <summary>
    /// Members serialize by name under EnumMember, so renaming one changes what is sent and
    /// accepted, while the numbers stay local to the code.
    /// </summary>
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

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaGetirRequestBody {
        /// <summary>
        /// Order fixes where each element sits in the serialized request, from _username at 0 to
        /// obj1x at 5. Credentials travel in every request body, and any field that is added or
        /// moved must keep its Order in step with the service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ekID;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int gxEvrakID;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string _hash;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string obj1x;
    }
}
