// The service contract of the add-in's client (its generated Reference.cs and DataContracts.cs hold
// the client and part of the messages): the interface, the return type enum, and the request and
// response messages its client methods name.
namespace Excel2010edys.EdysWebService {

    /// <summary>
    /// Namespace is the XML namespace of every operation's messages. ConfigurationName is the name
    /// that an endpoint's contract attribute in the client configuration must carry for the client
    /// to use this contract, so renaming either one breaks the link with the server or with the
    /// config. Each operation takes one request message contract and returns one response message
    /// contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://syrevia.net/webserv3/", ConfigurationName="EdysWebService.ExEdysWebServiceSoap")]
    public interface ExEdysWebServiceSoap {
        /// <summary>
        /// The Action value is sent as the SOAP action of the request and must equal the server's
        /// for the call to reach the right operation. ReplyAction "*" lets the client accept the
        /// reply whatever action it carries. Both rules hold for every operation below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Str2SHA256", ReplyAction="*")]
        Str2SHA256Response Str2SHA256(Str2SHA256Request request);

        /// <summary>
        /// The result comes back as an ExWebservReturn in the arsivGelenEvrakDosyaGetirResult
        /// member of its response body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/arsivGelenEvrakDosyaGetir", ReplyAction="*")]
        arsivGelenEvrakDosyaGetirResponse arsivGelenEvrakDosyaGetir(arsivGelenEvrakDosyaGetirRequest request);

        /// <summary>
        /// The request carries the credentials, two int ids, _hash, the _Compress flag and obj1x,
        /// in that order, and the reply is an ExWebservReturn.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/arsivGelenEvrakDosyaListesi", ReplyAction="*")]
        arsivGelenEvrakDosyaListesiResponse arsivGelenEvrakDosyaListesi(arsivGelenEvrakDosyaListesiRequest request);

        /// <summary>
        /// The request holds file bytes in _Dosya1 and _Dosya2 inside the SOAP body itself,
        /// alongside thirteen other members, so the whole message grows with the files.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/arsivGelenEvrakDosyaEkle", ReplyAction="*")]
        arsivGelenEvrakDosyaEkleResponse arsivGelenEvrakDosyaEkle(arsivGelenEvrakDosyaEkleRequest request);

        /// <summary>
        /// The request sends the credentials with EvrakKayitNo, gEvrakNo and gYer, and the answer
        /// is an ExWebservReturn.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/arsivGelenEvrakKontrol", ReplyAction="*")]
        arsivGelenEvrakKontrolResponse arsivGelenEvrakKontrol(arsivGelenEvrakKontrolRequest request);

        /// <summary>
        /// The request puts _subeId before the credentials and adds konuID and bolumId as ints plus
        /// three text members.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/arsivGelenEvrakKayit", ReplyAction="*")]
        arsivGelenEvrakKayitResponse arsivGelenEvrakKayit(arsivGelenEvrakKayitRequest request);

        /// <summary>
        /// The request carries two byte arrays and thirty members in all, every one of them
        /// travelling in this single message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/sistemDisiEvrakKayit", ReplyAction="*")]
        sistemDisiEvrakKayitResponse sistemDisiEvrakKayit(sistemDisiEvrakKayitRequest request);

        /// <summary>
        /// Answers with a plain string, getFullUsrnmResult, rather than an ExWebservReturn. Only
        /// _username and obj1x are sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getFullUsrnm", ReplyAction="*")]
        getFullUsrnmResponse getFullUsrnm(getFullUsrnmRequest request);

        /// <summary>
        /// The request carries a list of files as an ExFileList array in _dosyalar, together with
        /// twenty other members.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Word2Edys", ReplyAction="*")]
        Word2EdysResponse Word2Edys(Word2EdysRequest request);

        /// <summary>
        /// The request sends _KalemId as a string, _konuId as an int and the _kontrolyap flag after
        /// the credentials.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getEvrakNo", ReplyAction="*")]
        getEvrakNoResponse getEvrakNo(getEvrakNoRequest request);

        /// <summary>
        /// The reply is a single string, getOnaycilarResult. In this request _Compress comes after
        /// obj1x, unlike in the archive requests.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getOnaycilar", ReplyAction="*")]
        getOnaycilarResponse getOnaycilar(getOnaycilarRequest request);

        /// <summary>
        /// Sends only _username and obj1x and gets one string back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/chkMsg1", ReplyAction="*")]
        chkMsg1Response chkMsg1(chkMsg1Request request);

        /// <summary>
        /// getKalemler and getGxYerler share their first five request members in the same order;
        /// getGxYerler adds _addAll at Order 5.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getKalemler", ReplyAction="*")]
        getKalemlerResponse getKalemler(getKalemlerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getGxYerler", ReplyAction="*")]
        getGxYerlerResponse getGxYerler(getGxYerlerRequest request);

        /// <summary>
        /// The request sends the credentials and obj1x, and the reply is an ExWebservReturn in
        /// checkLoginResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/checkLogin", ReplyAction="*")]
        checkLoginResponse checkLogin(checkLoginRequest request);

        /// <summary>
        /// This request names its user member userName rather than _username and puts _Compress
        /// first; both names and positions must match the server exactly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getKonular", ReplyAction="*")]
        getKonularResponse getKonular(getKonularRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getSubeler", ReplyAction="*")]
        getSubelerResponse getSubeler(getSubelerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/getSaklamaOrtamlari", ReplyAction="*")]
        getSaklamaOrtamlariResponse getSaklamaOrtamlari(getSaklamaOrtamlariRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://syrevia.net/webserv3/Fax2Edys", ReplyAction="*")]
        Fax2EdysResponse Fax2Edys(Fax2EdysRequest request);
    }

    /// <summary>
    /// The DataContract Name and Namespace must match the server's type for replies holding this
    /// enum to be read.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ExWebReturnType", Namespace="http://syrevia.net/webserv3/")]
    public enum ExWebReturnType : int {
        /// <summary>
        /// EnumMember sends each value by its member name, not its number. A name the client lacks
        /// makes the reply that holds it fail to deserialize, and renaming a member breaks the
        /// exchange even if its number stays.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Error = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Warning = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_Info = 3,
        /// <summary>
        /// _Ex_NoProblem is the highest value, 4. _Ex_None is 0, which is also what an unset member
        /// of this type holds.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _Ex_NoProblem = 4,
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaGetirResponseBody {
        /// <summary>
        /// Member names are the element names of the reply, so the server's element must be named
        /// exactly arsivGelenEvrakDosyaGetirResult. If it is absent, the member is left null
        /// without an error, since no member here is marked required.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn arsivGelenEvrakDosyaGetirResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaListesiRequest {
        /// <summary>
        /// With IsWrapped false this member is the whole SOAP body. Its Name and Namespace form the
        /// body's single element, which must equal the server's request element for the operation.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaListesi", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaListesiRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaListesiRequestBody {
        /// <summary>
        /// Order fixes the sequence in which DataContractSerializer writes and expects members.
        /// Inserting, removing or renumbering a member without the server doing the same leaves the
        /// members after it unread.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        /// <summary>
        /// An int member is always written and goes out as 0 when unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int geEvrakID;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int EvrakKayitNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string _hash;
        /// <summary>
        /// A bool member is always written and goes out as false when unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool _Compress;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaListesiResponse {
        /// <summary>
        /// The Name here is the element that the reply's SOAP body must contain for Body to be
        /// filled; otherwise Body stays null.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaListesiResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaListesiResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaListesiResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn arsivGelenEvrakDosyaListesiResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaEkleRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaEkle", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaEkleRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaEkleRequestBody {
        /// <summary>
        /// This message has fifteen members, and the leading underscore is part of each underscored
        /// element name, matched exactly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int geEvrakID;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int EvrakKayitNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string gEvrakNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string _hash;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string dosyaAdi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string dosyaAciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string _kelimeler;
        /// <summary>
        /// A byte[] member is sent as base64 text of 4 characters per 3 bytes, so 3000 bytes become
        /// 4000 characters. A null array is written as a nil element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public byte[] _Dosya1;
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public byte[] _Dosya2;
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string dosya_gEvrakNo;
        /// <summary>
        /// A null nullable member is written as a nil element rather than left out, and a set value
        /// is written in xs:dateTime form.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public System.Nullable<System.DateTime> dosya_gEvrakTarihi;
        /// <summary>
        /// Like the date above, a null int here is written as nil rather than sent as 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public System.Nullable<int> gEvrakGrubu;
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakDosyaEkleResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakDosyaEkleResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakDosyaEkleResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakDosyaEkleResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn arsivGelenEvrakDosyaEkleResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakKontrolRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakKontrol", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakKontrolRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakKontrolRequestBody {
        /// <summary>
        /// The credentials come first here, followed by EvrakKayitNo and two string members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int EvrakKayitNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string gEvrakNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string gYer;
        /// <summary>
        /// _Compress sits at Order 5 in this message, just before obj1x; its position differs from
        /// message to message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool _Compress;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakKontrolResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakKontrolResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakKontrolResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakKontrolResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn arsivGelenEvrakKontrolResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakKayitRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakKayit", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakKayitRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakKayitRequestBody {
        /// <summary>
        /// _subeId is at Order 0, ahead of the credentials, unlike the other archive requests.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int _subeId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int EvrakKayitNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string gEvrakNo;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string gYer;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int konuID;
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string aciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string ekler;
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int bolumId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string saklamaBolumAciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class arsivGelenEvrakKayitResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="arsivGelenEvrakKayitResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public arsivGelenEvrakKayitResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class arsivGelenEvrakKayitResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn arsivGelenEvrakKayitResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sistemDisiEvrakKayitRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sistemDisiEvrakKayit", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public sistemDisiEvrakKayitRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class sistemDisiEvrakKayitRequestBody {
        /// <summary>
        /// The file bytes take Orders 0 and 1 in this message, before any text member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte[] _Dosya1;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public byte[] _Dosya2;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string _DosyaAdi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string _Barkod;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int _konuId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string _konu;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string _ilgi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string _gxEvrakNo;
        /// <summary>
        /// A plain DateTime is always sent, and DateTime.MinValue goes out if it is left unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.DateTime _gxEvrakTarihi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string _neredenGeldi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string _nereyeGidiyor;
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string _aciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string _dosyaAciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string _ekler;
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string _kayitErisimNo;
        /// <summary>
        /// A short member holds only -32768 to 32767, so a larger value needs a type change on both
        /// sides.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public short _gelisSekliId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public short _evrakTuruId;
        /// <summary>
        /// _kalemId is an int here, while the other messages send _KalemId as a string; names are
        /// matched exactly, including case.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public int _kalemId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string _kelimeler;
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public short _evrakTipi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool _SeriGonderi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string _toUsrNm;
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string _onayciKullanici;
        /// <summary>
        /// obj1x sits at Order 25 here, with four int members after it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string obj1x;
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public int _saklamaBolumu;
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public int vklId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=28)]
        public int _neredenGeldiID;
        /// <summary>
        /// This is the last member, at Order 29, so a new member belongs after it with a higher
        /// Order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public int _nereyeGidiyorID;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class sistemDisiEvrakKayitResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="sistemDisiEvrakKayitResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public sistemDisiEvrakKayitResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class sistemDisiEvrakKayitResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn sistemDisiEvrakKayitResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getFullUsrnmRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getFullUsrnm", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getFullUsrnmRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getFullUsrnmRequestBody {
        /// <summary>
        /// Only two members; the user name comes first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getFullUsrnmResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getFullUsrnmResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getFullUsrnmResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getFullUsrnmResponseBody {
        /// <summary>
        /// The reply is a plain string, and it is left null if the element is missing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string getFullUsrnmResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Word2EdysRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Word2Edys", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Word2EdysRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class Word2EdysRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        /// <summary>
        /// Three int members, always sent, are followed by the string _evraktamsayi.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int _evraksayiyil;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int _evraksayi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int _evraksayiUst;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string _evraktamsayi;
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string _KalemId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string _Onayci;
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public int _konuId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string _konu;
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string _idRecipients;
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string _txtRecipients;
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string _aciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string _onayaciklama;
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public short _gidissekli;
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public short _turu;
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string _duzeltmeId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string _duzeltmeIdx;
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public string _konu_ex;
        /// <summary>
        /// The array is written as a sequence of child elements. A null array is sent as nil and an
        /// empty one as an empty element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public ExFileList[] _dosyalar;
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class Word2EdysResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Word2EdysResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public Word2EdysResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class Word2EdysResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn Word2EdysResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEvrakNoRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNo", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getEvrakNoRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getEvrakNoRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string _KalemId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int _konuId;
        /// <summary>
        /// Sent as true or false after _konuId, and false when unset.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public bool _kontrolyap;
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getEvrakNoResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getEvrakNoResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getEvrakNoResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getEvrakNoResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn getEvrakNoResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOnaycilarRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getOnaycilar", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getOnaycilarRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getOnaycilarRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string obj1x;
        /// <summary>
        /// _Compress is last here, at Order 3, after obj1x.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool _Compress;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getOnaycilarResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getOnaycilarResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getOnaycilarResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getOnaycilarResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string getOnaycilarResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class chkMsg1Request {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="chkMsg1", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public chkMsg1RequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class chkMsg1RequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class chkMsg1Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="chkMsg1Response", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public chkMsg1ResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class chkMsg1ResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string chkMsg1Result;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKalemlerRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemler", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getKalemlerRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getKalemlerRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string obj1x;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool _Compress;
        /// <summary>
        /// _rowFormat is passed as a plain string at Order 4, after _Compress.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string _rowFormat;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKalemlerResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKalemlerResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getKalemlerResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getKalemlerResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string getKalemlerResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getGxYerlerRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getGxYerler", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getGxYerlerRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getGxYerlerRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string obj1x;
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool _Compress;
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string _rowFormat;
        /// <summary>
        /// _addAll is the only member this request adds over getKalemlerRequestBody.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool _addAll;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getGxYerlerResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getGxYerlerResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getGxYerlerResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getGxYerlerResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string getGxYerlerResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class checkLoginRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLogin", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public checkLoginRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class checkLoginRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string _username;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string _userpassword;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class checkLoginResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="checkLoginResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public checkLoginResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class checkLoginResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ExWebservReturn checkLoginResult;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKonularRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKonular", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getKonularRequestBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getKonularRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool _Compress;
        /// <summary>
        /// This member is named userName, not _username, and comes after _Compress.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string userName;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string obj1x;
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getKonularResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="getKonularResponse", Namespace="http://syrevia.net/webserv3/", Order=0)]
        public getKonularResponseBody Body;
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://syrevia.net/webserv3/")]
    public partial class getKonularResponseBody {
        /// <summary>
        /// A string reply, left null when the server's reply lacks getKonularResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string getKonularResult;
    }
}
