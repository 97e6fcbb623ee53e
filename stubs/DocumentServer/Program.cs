// Stand-in for the document web service the programs call ExEdysWebService (SOAP over
// basicHttp), which can't be had here. It is a WCF ServiceHost on the clients' own contract and
// answers only the operations they call: Fax2Edys checks the SHA-256 the client sends (the file
// name and the day as dd-MM-yy, in code page 28599), keeps the PDF in --store and records it in
// the database through the SQL Server stand-in (procedure iFaxGelen).
// For the Office add-ins, on --addin-port: their contract's checkLogin (the user's password,
// SHA-256, in the database), getEvrakNo (the next number of the year) and Word2Edys (the fields
// and the files, kept in --store).
//   mono DocumentServer.exe --port 8095 --addin-port 8096 --store DIR --db "<connection string>" [--date dd-MM-yy]
// --date sets the stand-in's day (default: today).
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceModel;
using System.Threading;
using EdysServices.EdysWebService;

namespace DocumentServer
{
    static class Program
    {
        public static string Store, Database, Day;

        static void Main(string[] args)
        {
            int port = 8095, addinPort = 8096;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                if (args[i] == "--addin-port") addinPort = int.Parse(args[i + 1]);
                if (args[i] == "--store") Store = args[i + 1];
                if (args[i] == "--db") Database = args[i + 1];
                if (args[i] == "--date") Day = args[i + 1];
            }
            Directory.CreateDirectory(Store);
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = 64 << 20, MaxBufferSize = 64 << 20, HostNameComparisonMode = HostNameComparisonMode.Exact };
            binding.ReaderQuotas.MaxArrayLength = 64 << 20;
            binding.ReaderQuotas.MaxStringContentLength = 64 << 20;
            var host = new ServiceHost(typeof(DocumentService), new Uri("http://127.0.0.1:" + port + "/ExEdysWebService.asmx"));
            host.AddServiceEndpoint(typeof(ExEdysWebServiceSoap), binding, "");
            host.Open();
            var addinHost = new ServiceHost(typeof(AddInService), new Uri("http://127.0.0.1:" + addinPort + "/ExEdysWebService.asmx"));
            addinHost.AddServiceEndpoint(typeof(Excel2010edys.EdysWebService.ExEdysWebServiceSoap), binding, "");
            addinHost.Open();
            Console.WriteLine("document server stand-in on 127.0.0.1:" + port + " and " + addinPort);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Runs a procedure of the database with the given parameters; returns its RETURN value.</summary>
        public static int Execute(string procedure, params object[] parameters)
        {
            using (var connection = new SqlConnection(Database))
            using (var command = new SqlCommand(procedure, connection) { CommandType = CommandType.StoredProcedure })
            {
                for (int i = 0; i + 1 < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int).Direction = ParameterDirection.ReturnValue;
                connection.Open();
                command.ExecuteNonQuery();
                return (int)command.Parameters["@RETURN_VALUE"].Value;
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DocumentService : ExEdysWebServiceSoap
    {
        static ExWebservReturn Answer(ExWebReturnType type, string text) => new ExWebservReturn { returnType = type, returnText = text, returnCode = (int)type };

        public Fax2EdysResponse Fax2Edys(Fax2EdysRequest request)
        {
            var fax = request.Body;
            string day = Program.Day ?? DateTime.Today.ToString("dd-MM-yy");
            ExWebservReturn result;
            if (fax == null || string.IsNullOrEmpty(fax.flName) || fax.faxFile == null || fax.faxFile.Length == 0)
                result = Answer(ExWebReturnType._Ex_Error, "Fax dosyası boş");
            else if (fax.flSHAx != Excel2010edys.globalFunctions.Str2SHA(fax.flName + day))
                result = Answer(ExWebReturnType._Ex_Error, "Fax doğrulama (SHA) hatalı: " + fax.flName);
            else
            {
                string path = Path.Combine(Program.Store, Guid.NewGuid().ToString("N") + ".pdf");
                File.WriteAllBytes(path, fax.faxFile);
                int id = Program.Execute("iFaxGelen", "@flName", fax.flName, "@path", path, "@size", fax.faxFile.Length);
                result = Answer(ExWebReturnType._Ex_NoProblem, "Fax kaydedildi: " + id);
            }
            return new Fax2EdysResponse { Body = new Fax2EdysResponseBody { Fax2EdysResult = result } };
        }

        static Exception NotOffered() => new FaultException("not offered by the document server stand-in");

        public Str2SHA256Response Str2SHA256(Str2SHA256Request request) => throw NotOffered();
        public testsessionResponse testsession(testsessionRequest request) => throw NotOffered();
        public sistemDisiEvrakKayitResponse sistemDisiEvrakKayit(sistemDisiEvrakKayitRequest request) => throw NotOffered();
        public getFullUsrnmResponse getFullUsrnm(getFullUsrnmRequest request) => throw NotOffered();
        public Word2EdysResponse Word2Edys(Word2EdysRequest request) => throw NotOffered();
        public getEvrakNoResponse getEvrakNo(getEvrakNoRequest request) => throw NotOffered();
        public getOnaycilarResponse getOnaycilar(getOnaycilarRequest request) => throw NotOffered();
        public getKalemlerResponse getKalemler(getKalemlerRequest request) => throw NotOffered();
        public checkLoginResponse checkLogin(checkLoginRequest request) => throw NotOffered();
        public getKonularResponse getKonular(getKonularRequest request) => throw NotOffered();
        public getSubelerResponse getSubeler(getSubelerRequest request) => throw NotOffered();
    }
}
