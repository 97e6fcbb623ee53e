using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Excel2010edys.EdysWebService;

namespace Excel2010edys
{
    /// <summary>
    /// What the dialog is opened for.
    /// </summary>
    public enum FormTipi
    {
        _login,
        _gonder,
        _yeniNo,
        _anasayfa
    }

    /// <summary>
    /// The add-in's web dialog: a browser on the document server's page _href. The page reads
    /// _xmlStr (getXml) and reports back through this object (window.external): login or logout,
    /// and the document's fields in the same a–p XML (fields), which for a new number asks the
    /// server for it and for a send sends _dosyalar with the fields. Each report closes the dialog.
    /// </summary>
    [ComVisible(true)]
    public class Form2 : Form
    {
        public FormTipi _ftp;
        public string _href;
        public string _xmlStr;
        public IList<dosyalar> _dosyalar = new List<dosyalar>();
        public bool _loginOk;
        public bool _isOk;
        /// <summary>The server's answer to the last report.</summary>
        public string _sonuc = "";

        private readonly WebBrowser webBrowser1;

        public Form2()
        {
            Text = "EDYS";
            Width = 900;
            Height = 640;
            StartPosition = FormStartPosition.CenterScreen;
            webBrowser1 = new WebBrowser { Dock = DockStyle.Fill, ObjectForScripting = this };
            Controls.Add(webBrowser1);
            _loginOk = !string.IsNullOrEmpty(OnlineUsrInfo._username);
        }

        public void reLoad()
        {
            webBrowser1.Navigate(_href);
        }

        /// <summary>
        /// One call of the web service on the page's server. It runs on a thread of its own, never
        /// the dialog's: the client's reply must not wait for the message loop that the call itself
        /// holds (a pool task may be run inline by the waiting thread when the pool is busy).
        /// </summary>
        private ExWebservReturn call(Func<ExEdysWebServiceSoapClient, ExWebservReturn> operation)
        {
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 64 << 20 };
            binding.ReaderQuotas.MaxArrayLength = 64 << 20;
            EndpointAddress address = new EndpointAddress(new Uri(new Uri(_href), "ExEdysWebService.asmx"));
            ExWebservReturn sonuc = Task.Factory.StartNew(() =>
            {
                using (ExEdysWebServiceSoapClient edys = new ExEdysWebServiceSoapClient(binding, address))
                    return operation(edys);
            }, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default).Result;
            _sonuc = sonuc.returnText;
            return sonuc;
        }

        public string getXml()
        {
            return _xmlStr;
        }

        /// <summary>The page's login: the server checks the user; on success the session is kept.</summary>
        public bool login(string username, string password)
        {
            if (call(edys => edys.checkLogin(username, password, globalFunctions.obj1x)).returnType != ExWebReturnType._Ex_NoProblem)
                return false;
            OnlineUsrInfo._username = username;
            OnlineUsrInfo._userpwd = password;
            _loginOk = true;
            Close();
            return true;
        }

        public void logout()
        {
            OnlineUsrInfo._username = "";
            OnlineUsrInfo._userpwd = "";
            _loginOk = false;
            Close();
        }

        /// <summary>
        /// The document's fields from the page (a–p, as getAllTextFormatXML writes them). Returns
        /// the server's answer.
        /// </summary>
        public string fields(string xml)
        {
            XElement root = XElement.Parse(xml);
            Func<string, string> v = name => (string)root.Element(name) ?? "";
            Func<string, int> n = name => { int i; int.TryParse(v(name), out i); return i; };
            globalFunctions.idkonusu = n("a");
            globalFunctions.txtkonusu = v("b");
            globalFunctions.drpBirim = v("c");
            globalFunctions.txtEvrakNo = v("d");
            globalFunctions.enox = n("e");
            globalFunctions.enoy = n("f");
            globalFunctions.idRecipients = v("g");
            globalFunctions.txtRecipients = v("h");
            globalFunctions.drpOnayci = v("i");
            globalFunctions.txtaciklama = v("j");
            globalFunctions.txtaciklama2 = v("k");
            globalFunctions.gsdnkh = v("l");
            globalFunctions.obj1x = v("m");
            globalFunctions.txtgidissekli = (short)n("n");
            globalFunctions.txtturu = (short)n("o");
            globalFunctions.txtkonusu_ex = v("p");

            _isOk = true;
            if (_ftp == FormTipi._yeniNo)
            {
                ExWebservReturn sonuc = call(edys => edys.getEvrakNo(OnlineUsrInfo._username, OnlineUsrInfo._userpwd, globalFunctions.drpBirim, globalFunctions.idkonusu, true, globalFunctions.obj1x));
                _isOk = sonuc.returnType == ExWebReturnType._Ex_NoProblem;
                if (_isOk)
                    globalFunctions.txtEvrakNo = sonuc.returnVariable1;
            }
            else if (_ftp == FormTipi._gonder)
            {
                ExFileList[] dosyaListesi = _dosyalar.Select(d => new ExFileList
                {
                    _FileName = d.dosyaAdi,
                    _FileDescription = d.dosyaAciklama,
                    _File = File.ReadAllBytes(d.dosyatamyol),
                    _fileIsMaster = d.anayazi,
                    _fileExtension = Path.GetExtension(d.dosyaAdi).TrimStart('.'),
                    _fileSize = (int)new FileInfo(d.dosyatamyol).Length
                }).ToArray();
                _isOk = call(edys => edys.Word2Edys(OnlineUsrInfo._username, OnlineUsrInfo._userpwd, globalFunctions.enoy, globalFunctions.enox, 0,
                    globalFunctions.txtEvrakNo, globalFunctions.drpBirim, globalFunctions.drpOnayci, globalFunctions.idkonusu, globalFunctions.txtkonusu,
                    globalFunctions.idRecipients, globalFunctions.txtRecipients, globalFunctions.txtaciklama, globalFunctions.txtaciklama2,
                    globalFunctions.txtgidissekli, globalFunctions.txtturu, "", "", globalFunctions.txtkonusu_ex, dosyaListesi, globalFunctions.obj1x)).returnType == ExWebReturnType._Ex_NoProblem;
            }
            Close();
            return _sonuc;
        }

        public void close()
        {
            Close();
        }
    }
}
