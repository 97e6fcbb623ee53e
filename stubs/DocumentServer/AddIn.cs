// The add-ins' side of the document server stand-in: their web service operations.
using System;
using System.IO;
using Excel2010edys.EdysWebService;

namespace DocumentServer
{
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public class AddInService : ExEdysWebServiceSoap
    {
        static ExWebservReturn Answer(ExWebReturnType type, string text, string variable = null) => new ExWebservReturn { returnType = type, returnText = text, returnCode = (int)type, returnVariable1 = variable };

        static bool LoggedIn(string username, string password) => Program.Execute("cKullaniciGiris", "@username", username ?? "", "@sifre", Excel2010edys.globalFunctions.Str2SHA(password ?? "")) == 1;

        public checkLoginResponse checkLogin(checkLoginRequest request)
        {
            var result = LoggedIn(request.Body._username, request.Body._userpassword)
                ? Answer(ExWebReturnType._Ex_NoProblem, "Hoş geldiniz " + request.Body._username)
                : Answer(ExWebReturnType._Ex_Error, "Kullanıcı adı veya şifre hatalı");
            return new checkLoginResponse { Body = new checkLoginResponseBody { checkLoginResult = result } };
        }

        public getEvrakNoResponse getEvrakNo(getEvrakNoRequest request)
        {
            var body = request.Body;
            ExWebservReturn result;
            if (!LoggedIn(body._username, body._userpassword))
                result = Answer(ExWebReturnType._Ex_Error, "Oturum geçersiz");
            else
            {
                int number = Program.Execute("getEvrakNoYeni", "@KalemId", body._KalemId ?? "", "@konuId", body._konuId);
                string full = DateTime.Today.Year + "/" + number;
                result = Answer(ExWebReturnType._Ex_NoProblem, "Yeni sayı: " + full, full);
            }
            return new getEvrakNoResponse { Body = new getEvrakNoResponseBody { getEvrakNoResult = result } };
        }

        public Word2EdysResponse Word2Edys(Word2EdysRequest request)
        {
            var body = request.Body;
            ExWebservReturn result;
            if (!LoggedIn(body._username, body._userpassword))
                result = Answer(ExWebReturnType._Ex_Error, "Oturum geçersiz");
            else if (body._dosyalar == null || body._dosyalar.Length == 0)
                result = Answer(ExWebReturnType._Ex_Error, "Gönderilecek dosya yok");
            else
            {
                int id = Program.Execute("iGidenEvrak", "@username", body._username, "@evrakNo", body._evraktamsayi ?? "", "@konuId", body._konuId,
                    "@konu", body._konu ?? "", "@konuEx", body._konu_ex ?? "", "@kime", body._txtRecipients ?? "", "@aciklama", body._aciklama ?? "");
                foreach (ExFileList file in body._dosyalar)
                {
                    string path = Path.Combine(Program.Store, Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(file._FileName));
                    File.WriteAllBytes(path, file._File ?? new byte[0]);
                    Program.Execute("iGidenEvrakDosya", "@evrakId", id, "@dosyaAdi", file._FileName ?? "", "@path", path, "@anayazi", file._fileIsMaster);
                }
                result = Answer(ExWebReturnType._Ex_NoProblem, "Evrak kaydedildi: " + id, id.ToString());
            }
            return new Word2EdysResponse { Body = new Word2EdysResponseBody { Word2EdysResult = result } };
        }

        static Exception NotOffered() => new System.ServiceModel.FaultException("not offered by the document server stand-in");

        /// <summary>
        /// In this stub each of these operations only raises a SOAP fault, while the service
        /// contract it implements lists them as operations of the document server.
        /// </summary>
        public Str2SHA256Response Str2SHA256(Str2SHA256Request request) => throw NotOffered();
        public arsivGelenEvrakDosyaGetirResponse arsivGelenEvrakDosyaGetir(arsivGelenEvrakDosyaGetirRequest request) => throw NotOffered();
        public arsivGelenEvrakDosyaListesiResponse arsivGelenEvrakDosyaListesi(arsivGelenEvrakDosyaListesiRequest request) => throw NotOffered();
        public arsivGelenEvrakDosyaEkleResponse arsivGelenEvrakDosyaEkle(arsivGelenEvrakDosyaEkleRequest request) => throw NotOffered();
        public arsivGelenEvrakKontrolResponse arsivGelenEvrakKontrol(arsivGelenEvrakKontrolRequest request) => throw NotOffered();
        public arsivGelenEvrakKayitResponse arsivGelenEvrakKayit(arsivGelenEvrakKayitRequest request) => throw NotOffered();
        public sistemDisiEvrakKayitResponse sistemDisiEvrakKayit(sistemDisiEvrakKayitRequest request) => throw NotOffered();
        public getFullUsrnmResponse getFullUsrnm(getFullUsrnmRequest request) => throw NotOffered();
        public getOnaycilarResponse getOnaycilar(getOnaycilarRequest request) => throw NotOffered();
        public chkMsg1Response chkMsg1(chkMsg1Request request) => throw NotOffered();
        public getKalemlerResponse getKalemler(getKalemlerRequest request) => throw NotOffered();
        public getGxYerlerResponse getGxYerler(getGxYerlerRequest request) => throw NotOffered();
        public getKonularResponse getKonular(getKonularRequest request) => throw NotOffered();
        public getSubelerResponse getSubeler(getSubelerRequest request) => throw NotOffered();
        public getSaklamaOrtamlariResponse getSaklamaOrtamlari(getSaklamaOrtamlariRequest request) => throw NotOffered();
        public Fax2EdysResponse Fax2Edys(Fax2EdysRequest request) => throw NotOffered();
    }
}
