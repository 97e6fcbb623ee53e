/*
 * Runs as a Windows service. On start it reads every setting from the application's appSettings,
 * checks each one, and copies the accepted values into public static properties that any code in
 * the process can read. OnStart does not stop at the first bad key: it appends a message for each
 * missing, unparsable, out-of-range or nonexistent-path value, and if any messages were collected
 * it throws them all as one exception. MainThread is constructed only when no message was
 * collected. Several checks reuse values parsed earlier in the same method, so the order of the
 * blocks matters. OnStop stops and disposes that MainThread, and MsgPackage is a plain holder for
 * a number, two strings and two byte arrays.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceProcess;

namespace EdysServices
{
    /// <summary>
    /// Instance state is limited to the component container and the MainThread created on a
    /// successful start; all configuration lives in static members, so it is shared process-wide
    /// rather than per instance.
    /// </summary>
    public class EdysService : ServiceBase
    {
        /// <summary>
        /// Created by InitializeComponent and released in Dispose(bool), only when disposing is
        /// true.
        /// </summary>
        private IContainer components = null;

        #region GENERAL STATIC PARAMETERS

        /// <summary>
        /// Assigned only at the very end of OnStart, after every setting has passed. OnStop calls
        /// stop and then Dispose on it.
        /// </summary>
        private MainThread mainThread { get; set; }

        /// <summary>
        /// Directory of the assembly holding this code, without a trailing separator. OnStart joins
        /// it with "/" to locate the tessdata folder, DocConverterFile and ImzaTakipFile.
        /// </summary>
        public static readonly string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Uses the entry assembly rather than the executing one, and is computed once at type
        /// initialization. It ends with "/" so a file name can be concatenated directly.
        /// </summary>
        public static readonly string LangAddress = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "/";

        /// <summary>
        /// Filled from the key of the same name. It keeps its default false when the key is missing
        /// or is not a valid bool.
        /// </summary>
        public static bool info_eml_incAtt { get; set; }

        /// <summary>
        /// Assigned the raw appSettings value before it is checked, so after a failed start it can
        /// hold null or a value shorter than four characters.
        /// </summary>
        public static string username { get; set; }

        /// <summary>
        /// Same handling as username: stored first, then checked for null and for a trimmed length
        /// of at least 4.
        /// </summary>
        public static string password { get; set; }

        /// <summary>
        /// Set only for values of 1025 or above. DocConverterPort and ImzaTakipPort are rejected if
        /// they equal the number read for this key.
        /// </summary>
        public static int ServicePort { get; set; }

        /// <summary>
        /// Each On flag comes from the key of the same name through bool.TryParse. A missing or
        /// malformed key leaves the flag at its previous value and adds a warning.
        /// </summary>
        public static bool BackupOn { get; set; }

        /// <summary>
        /// Starts false and is not changed anywhere in this class; the other Reset fields below
        /// follow the same pattern.
        /// </summary>
        public static bool BackupReset = false;

        public static bool MailSenderOn { get; set; }

        public static bool MailSenderReset = false;

        public static bool SmsSenderOn { get; set; }

        public static bool SmsSenderReset = false;

        public static bool MailReceiverOn { get; set; }

        public static bool MailReceiverReset = false;

        /// <summary>
        /// When this parses as true, OnStart also requires the javaBin file and exePath plus
        /// DocConverterFile to exist.
        /// </summary>
        public static bool DocConverterOn { get; set; }

        /// <summary>
        /// When this parses as true, OnStart also requires the javaBin file and exePath plus
        /// ImzaTakipFile to exist.
        /// </summary>
        public static bool ImzaTakipOn { get; set; }

        public static bool ImzaControllerOn { get; set; }

        public static bool LiquidationOn { get; set; }

        public static bool IndexOn { get; set; }

        /// <summary>
        /// When this parses as true, OnStart also requires the traineddata file for OcrLang under
        /// exePath/tessdata.
        /// </summary>
        public static bool FaxOn { get; set; }

        /// <summary>
        /// Stored as read, before any check. When FaxOn is false, only its presence is required.
        /// </summary>
        public static string OcrLang { get; set; }

        public static bool Deskew { get; set; }

        /// <summary>
        /// Built only when the configured path exists at start time. Existence is not rechecked
        /// afterwards.
        /// </summary>
        public static DirectoryInfo FaxDir { get; set; }

        public static bool FaxBackup { get; set; }

        /// <summary>
        /// Required to be an existing directory even when FaxBackup is false.
        /// </summary>
        public static DirectoryInfo FaxBackupDir { get; set; }

        /// <summary>
        /// In milliseconds per the validation message, and at least 1000.
        /// </summary>
        public static int FaxWait { get; set; }

        /// <summary>
        /// Must be an existing directory whether or not BackupOn is true.
        /// </summary>
        public static DirectoryInfo BackupSource { get; set; }

        /// <summary>
        /// In milliseconds, and at least 5000.
        /// </summary>
        public static int BackupTaskCheck { get; set; }

        /// <summary>
        /// In milliseconds, and at least 10000.
        /// </summary>
        public static int wait_xms { get; set; }

        /// <summary>
        /// In milliseconds, and at least 50.
        /// </summary>
        public static int wait_send { get; set; }

        /// <summary>
        /// In milliseconds, and at least 10000.
        /// </summary>
        public static int mailConfigCheck { get; set; }

        /// <summary>
        /// This and the DirectoryInfo properties below are each required to exist on disk,
        /// independent of any On flag.
        /// </summary>
        public static DirectoryInfo RepDir { get; set; }

        public static DirectoryInfo ExcDir { get; set; }

        public static DirectoryInfo EDir { get; set; }

        public static DirectoryInfo MailDir { get; set; }

        public static DirectoryInfo TmpDir { get; set; }

        public static DirectoryInfo TmpDir2 { get; set; }

        /// <summary>
        /// In milliseconds, and at least 50.
        /// </summary>
        public static int IndexWait { get; set; }

        /// <summary>
        /// In milliseconds, and at least 100.
        /// </summary>
        public static int LiquidationWait { get; set; }

        /// <summary>
        /// Must be 1 or more; zero and negative values are rejected.
        /// </summary>
        public static int minWordLength { get; set; }

        /// <summary>
        /// Accepts 0 or any value from 5 up. The validation message describes 0 as no word limit.
        /// </summary>
        public static int Quota { get; set; }

        /// <summary>
        /// Checked with File.Exists exactly as given, not joined to exePath, and only when
        /// DocConverterOn or ImzaTakipOn is true.
        /// </summary>
        public static string javaBin { get; set; }

        /// <summary>
        /// Resolved relative to exePath when its existence is checked.
        /// </summary>
        public static string DocConverterFile { get; set; }

        /// <summary>
        /// Must be 1025 or above and must differ from the ServicePort value.
        /// </summary>
        public static int DocConverterPort { get; set; }

        public static string ImzaTakipFile { get; set; }

        /// <summary>
        /// Must be 1025 or above and must differ from the ServicePort value.
        /// </summary>
        public static int ImzaTakipPort { get; set; }

        /// <summary>
        /// Parsed like the On flags; it has no effect on the other checks in OnStart.
        /// </summary>
        public static bool DebugMode { get; set; }

        public static bool JConverterReset = false;

        public static bool ImzaTakipReset = false;
        public static bool ImzaControllerReset = false;

        public static bool LiquidationReset = false;

        public static bool IndexReset = false;

        public static bool FaxReset = false;

        /// <summary>
        /// Must be an existing directory, independent of any On flag.
        /// </summary>
        public static DirectoryInfo Signatures { get; set; }
        #endregion

        /// <summary>
        /// Only runs the designer setup. All configuration loading happens in OnStart.
        /// </summary>
        public EdysService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each block reads one key into a local, parses and range-checks it, and assigns the
        /// static only when it passes. Statics are assigned as each block passes, so a start that
        /// ends in the exception can leave some statics updated and others at their previous
        /// values.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            
            // Collects one line per failed check. It stays empty only if every check passed, and
            // that is what allows MainThread to be created.
            string ConfigWarning = "";

            #region config reader
            // The AppSettings indexer yields null for a key that is absent, which the next test
            // reports.
            username = ConfigurationManager.AppSettings["username"];
            if (username == null)
            {
                // Inserting at the current Length appends, so messages appear in the same order as
                // the checks.
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "username -> girilen değer config dosyasında yok.\r\n");
            }
            else if (username.Trim().Length < 4)
            {
                // The length is measured after Trim: "  ab  " counts as 2 and fails, while the
                // untrimmed value stays in username.
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "username -> girilen değer en az 4 karekter olmalı.\r\n");
            }
            password = ConfigurationManager.AppSettings["password"];
            if (password == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "password -> girilen değer config dosyasında yok.\r\n");
            }
            else if (password.Trim().Length < 4)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "password -> girilen değer en az 4 karekter olmalı.\r\n");
            }
            // int.TryParse sets the out value to 0 on failure. This local is kept because the
            // DocConverterPort and ImzaTakipPort checks compare against it even when ServicePort
            // itself was rejected.
            int tmp_servPort = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["ServicePort"], out tmp_servPort)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ServicePort -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_servPort < 1025)
            {
                // Zero, negatives and 1 through 1024 all land here. For example, 443 is rejected
                // and 8080 is accepted.
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ServicePort -> girilen port değeri Sistem Güvenliği için 1025 ve üzeri olmalı.\r\n");
            }
            else
            {
                ServicePort = tmp_servPort;
            }
            // bool.TryParse fails on null and on anything other than "true" or "false"
            // (case-insensitive), so "1" or "yes" is reported as malformed.
            bool tmp_BackupOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["BackupOn"], out tmp_BackupOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "BackupOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                BackupOn = tmp_BackupOn;
            }
            bool tmp_MailSenderOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["MailSenderOn"], out tmp_MailSenderOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "MailSenderOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                MailSenderOn = tmp_MailSenderOn;
            }
            bool tmp_info_eml_incAtt = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["info_eml_incAtt"], out tmp_info_eml_incAtt)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "info_eml_incAtt -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                info_eml_incAtt = tmp_info_eml_incAtt;
            }
            bool tmp_SmsSenderOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["SmsSenderOn"], out tmp_SmsSenderOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "SmsSenderOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                SmsSenderOn = tmp_SmsSenderOn;
            }
            bool tmp_MailReceiverOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["MailReceiverOn"], out tmp_MailReceiverOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "MailReceiverOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                MailReceiverOn = tmp_MailReceiverOn;
            }
            bool tmp_LiquidationOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["LiquidationOn"], out tmp_LiquidationOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "LiquidationOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                LiquidationOn = tmp_LiquidationOn;
            }
            bool tmp_IndexOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["IndexOn"], out tmp_IndexOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "IndexOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                IndexOn = tmp_IndexOn;
            }
            // tmp_DocConverterOn is read again in the javaBin and DocConverterFile checks, so this
            // block must stay above them. A parse failure leaves it false, which skips those file
            // checks.
            bool tmp_DocConverterOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["DocConverterOn"], out tmp_DocConverterOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                DocConverterOn = tmp_DocConverterOn;
            }
            // tmp_ImzaTakipOn feeds the javaBin and ImzaTakipFile checks further down, so its
            // position before them is required.
            bool tmp_ImzaTakipOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["ImzaTakipOn"], out tmp_ImzaTakipOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                ImzaTakipOn = tmp_ImzaTakipOn;
            }
            bool tmp_ImzaControllerOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["ImzaControllerOn"], out tmp_ImzaControllerOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaControllerOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                ImzaControllerOn = tmp_ImzaControllerOn;
            }
            // tmp_FaxOn gates the traineddata lookup just below, so this block must stay above the
            // OcrLang check.
            bool tmp_FaxOn = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["FaxOn"], out tmp_FaxOn)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxOn -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                FaxOn = tmp_FaxOn;
            }
            // A null value is reported whether or not the fax feature is on. A non-null value is
            // checked on disk only when tmp_FaxOn is true.
            OcrLang = ConfigurationManager.AppSettings["OcrLang"];
            if (OcrLang == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "OcrLang -> girilen değer config dosyasında yok.\r\n");
            }
            else if (tmp_FaxOn)
            {
                // For example, OcrLang "eng" makes this look for exePath +
                // "/tessdata/eng.traineddata".
                if (!File.Exists(exePath+"/tessdata/" + OcrLang + ".traineddata"))
                {
                    ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "OcrLang -> girilen değer için aranan dosya yok. Dosya değerini geçerli giriniz ya da Fax Servisini Kapatınız.\r\n");
                }
            }
            bool tmp_Deskew = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["Deskew"], out tmp_Deskew)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "Deskew -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                Deskew = tmp_Deskew;
            }
            // The folder is only checked, never created; a missing one is reported and FaxDir
            // keeps its previous value.
            string tmp_FaxDir = ConfigurationManager.AppSettings["FaxDir"];
            if (tmp_FaxDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_FaxDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                FaxDir = new DirectoryInfo(tmp_FaxDir);
            }
            bool tmp_FaxBackup = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["FaxBackup"], out tmp_FaxBackup)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxBackup -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                FaxBackup = tmp_FaxBackup;
            }
            // Checked even when FaxBackup parsed as false, so the key must still name an existing
            // folder.
            string tmp_FaxBackupDir = ConfigurationManager.AppSettings["FaxBackupDir"];
            if (tmp_FaxBackupDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxBackupDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_FaxBackupDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxBackupDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                FaxBackupDir = new DirectoryInfo(tmp_FaxBackupDir);
            }
            int tmp_FaxWait = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["FaxWait"], out tmp_FaxWait)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxWait -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_FaxWait < 1000)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "FaxWait -> girilen değer en az 1000 ms olmalı.\r\n");
            }
            else
            {
                FaxWait = tmp_FaxWait;
            }

            // Required even when BackupOn is false.
            string tmp_BackupSource = ConfigurationManager.AppSettings["BackupSource"];
            if (tmp_BackupSource == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "BackupSource -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_BackupSource))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "BackupSource -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                BackupSource = new DirectoryInfo(tmp_BackupSource);
            }
            int tmp_BackupTaskCheck = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["BackupTaskCheck"], out tmp_BackupTaskCheck)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "BackupTaskCheck -> girilen değer config dosyasında yok yada hatalı.\r\n ");
            }
            else if (tmp_BackupTaskCheck < 5000)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "BackupTaskCheck -> girilen değer en az 5000 ms olmalı.\r\n");
            }
            else
            {
                BackupTaskCheck = tmp_BackupTaskCheck;
            }
            int tmp_wait_xms = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["wait_xms"], out tmp_wait_xms)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "wait_xms -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_wait_xms < 10000)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "wait_xms -> girilen değer en az 10000 ms olmalı.\r\n");
            }
            else
            {
                wait_xms = tmp_wait_xms;
            }
            int tmp_wait_send = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["wait_send"], out tmp_wait_send)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "wait_send -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_wait_send < 50)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "wait_send -> girilen değer en az 50 ms olmalı.\r\n");
            }
            else
            {
                wait_send = tmp_wait_send;
            }
            int tmp_mail_config_check = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["mailConfigCheck"], out tmp_mail_config_check)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "mailConfigCheck -> girilen değer config dosyasında yok yada hatalı.\r\n ");
            }
            else if (tmp_mail_config_check < 10000)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "mailConfigCheck -> girilen değer en az 10000 ms olmalı.\r\n");
            }
            else
            {
                mailConfigCheck = tmp_mail_config_check;
            }

            bool tmp_DebugMode = false;
            if (!(bool.TryParse(ConfigurationManager.AppSettings["DebugMode"], out tmp_DebugMode)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DebugMode -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else
            {
                DebugMode = tmp_DebugMode;
            }

            // RepDir and the next five directory keys follow the same three-step rule: the key
            // must be present, the folder must exist, and only then is the DirectoryInfo built.
            string tmp_RepDir = ConfigurationManager.AppSettings["RepDir"];
            if (tmp_RepDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "RepDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_RepDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "RepDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                RepDir = new DirectoryInfo(tmp_RepDir);
            }

            string tmp_EDir = ConfigurationManager.AppSettings["EDir"];
            if (tmp_EDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "EDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_EDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "EDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                EDir = new DirectoryInfo(tmp_EDir);
            }

            string tmp_MailDir = ConfigurationManager.AppSettings["MailDir"];
            if (tmp_MailDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "MailDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_MailDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "MailDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                MailDir = new DirectoryInfo(tmp_MailDir);
            }

            string tmp_ExcDir = ConfigurationManager.AppSettings["ExcDir"];
            if (tmp_ExcDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ExcDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_ExcDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ExcDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                ExcDir = new DirectoryInfo(tmp_ExcDir);
            }

            string tmp_TmpDir = ConfigurationManager.AppSettings["TmpDir"];
            if (tmp_TmpDir == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "TmpDir -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_TmpDir))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "TmpDir -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                TmpDir = new DirectoryInfo(tmp_TmpDir);
            }

            string tmp_TmpDir2 = ConfigurationManager.AppSettings["TmpDir2"];
            if (tmp_TmpDir2 == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "TmpDir2 -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_TmpDir2))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "TmpDir2 -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                TmpDir2 = new DirectoryInfo(tmp_TmpDir2);
            }

            // The lower bound is 100.
            int tmp_LiquidationWait = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["LiquidationWait"], out tmp_LiquidationWait)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "LiquidationWait -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_LiquidationWait < 100)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "LiquidationWait -> girilen değer en az 100 ms olmalı.\r\n");
            }
            else
            {
                LiquidationWait = tmp_LiquidationWait;
            }

            // The lower bound is 50.
            int tmp_IndexWait = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["IndexWait"], out tmp_IndexWait)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "IndexWait -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_IndexWait < 50)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "IndexWait -> girilen değer en az 50 ms olmalı.\r\n");
            }
            else
            {
                IndexWait = tmp_IndexWait;
            }
            // Values of 1 or more are accepted; 0 is rejected, so a word cannot have zero required
            // length.
            int tmp_minWordLength = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["minWordLength"], out tmp_minWordLength)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "minWordLength -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_minWordLength < 1)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "minWordLength -> girilen değer en az 1 olmalı.\r\n");
            }
            else
            {
                minWordLength = tmp_minWordLength;
            }
            int tmp_Quota = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["Quota"], out tmp_Quota)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "Quota -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if(tmp_Quota<0 || (tmp_Quota > 0 && tmp_Quota < 5))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "Quota -> girilen değeri en az 5 olmalı, Sınırsız kelime için değer 0 olmalı.\r\n");
            }
            else
            {
                Quota = tmp_Quota;
            }

            // A null value is always reported. The on-disk check runs only when at least one of
            // the two Java-based features parsed as true.
            javaBin = ConfigurationManager.AppSettings["javaBin"];
            if (javaBin == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "javaBin -> girilen değer config dosyasında yok.\r\n");
            }
            else if (tmp_DocConverterOn || tmp_ImzaTakipOn)
            {
                if(!File.Exists(javaBin))
                {
                    ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "javaBin -> girilen değer için dosya bulunamıyor. Dosya değerini geçerli giriniz ya da EdysJConverter ve EdysImzaTakip Servisini Kapatınız.\r\n");
                }
            }


            // The file is looked up relative to exePath. For example, "x.jar" makes this check
            // exePath + "/x.jar".
            DocConverterFile = ConfigurationManager.AppSettings["DocConverterFile"];
            if (DocConverterFile == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterFile -> girilen değer config dosyasında yok.\r\n");
            }
            else if (tmp_DocConverterOn)
            {
                if (!File.Exists(exePath + "/" + DocConverterFile))
                {
                    ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterFile -> girilen değer için dosya bulunamıyor. Dosya değerini geçerli giriniz ya da EdysJConverter Servisini Kapatınız.\r\n");
                }
            }
            // The range test comes before the collision test. With ServicePort 9000 and
            // DocConverterPort 9000, the second message is added and DocConverterPort is left
            // unset.
            int tmp_DocConverterPort = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["DocConverterPort"], out tmp_DocConverterPort)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterPort -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_DocConverterPort < 1025)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterPort -> girilen port değeri Sistem Güvenliği için 1025 ve üzeri olmalı.\r\n");
            }
            else if (tmp_DocConverterPort == tmp_servPort)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "DocConverterPort -> girilen port değeri ServicePort değeri ile aynı olmamalı.\r\n");
            }
            else
            {
                DocConverterPort = tmp_DocConverterPort;
            }


            // Same rules as DocConverterFile, but gated only by tmp_ImzaTakipOn.
            ImzaTakipFile = ConfigurationManager.AppSettings["ImzaTakipFile"];
            if (ImzaTakipFile == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipFile -> girilen değer config dosyasında yok.\r\n");
            }
            else if (tmp_ImzaTakipOn)
            {
                if (!File.Exists(exePath + "/" + ImzaTakipFile))
                {
                    ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipFile -> girilen değer için dosya bulunamıyor. Dosya değerini geçerli giriniz ya da EdysImzaTakip Servisini Kapatınız.\r\n");
                }
            }
            // Same ordering as DocConverterPort: range first, then inequality with the ServicePort
            // value.
            int tmp_ImzaTakipPort = 0;
            if (!(int.TryParse(ConfigurationManager.AppSettings["ImzaTakipPort"], out tmp_ImzaTakipPort)))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipPort -> girilen değer config dosyasında yok yada hatalı.\r\n");
            }
            else if (tmp_ImzaTakipPort < 1025)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipPort -> girilen port değeri Sistem Güvenliği için 1025 ve üzeri olmalı.\r\n");
            }
            else if (tmp_ImzaTakipPort == tmp_servPort)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "ImzaTakipPort -> girilen port değeri ServicePort değeri ile aynı olmamalı.\r\n");
            }
            else
            {
                ImzaTakipPort = tmp_ImzaTakipPort;
            }

            // Required whatever the feature flags are.
            string tmp_Signatures = ConfigurationManager.AppSettings["Signatures"];
            if (tmp_Signatures == null)
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "Signatures -> girilen değer config dosyasında yok.\r\n");
            }
            else if (!Directory.Exists(tmp_Signatures))
            {
                ConfigWarning = ConfigWarning.Insert(ConfigWarning.Length, "Signatures -> girilen klasor sistemde bulunamıyor.\r\n");
            }
            else
            {
                Signatures = new DirectoryInfo(tmp_Signatures);
            }
            #endregion


            // A header line is put in front of the collected lines, and the whole text becomes the
            // exception message.
            if (!ConfigWarning.Equals(""))
            {
                ConfigWarning = "Hata - Parametre Hatası\r\n" + ConfigWarning;
                // The exception leaves OnStart before mainThread is assigned, so the service does
                // not reach the running state.
                throw new Exception(ConfigWarning);
            }

            // Reached only when every check passed, so each static property above holds a value
            // that satisfied its rule at this point.
            this.mainThread = new MainThread();
        }

        /// <summary>
        /// stop is called before Dispose, matching the order the instance is used in.
        /// </summary>
        protected override void OnStop()
        {
            this.mainThread.stop();
            this.mainThread.Dispose();
        }

        /// <summary>
        /// Releases the component container only for an explicit dispose; base.Dispose always runs
        /// after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container and sets ServiceName to "Service1".
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            this.ServiceName = "Service1";
        }

    }
    /// <summary>
    /// None of the overloads validates its input, and the arrays are stored by reference, so the
    /// package shares the caller's byte arrays.
    /// </summary>
    class MsgPackage
    {
        /// <summary>
        /// The only value every overload requires.
        /// </summary>
        public int protoType { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// Set to "?" by each overload that does not take it.
        /// </summary>
        public string tcKimlikNo { get; set; }
        /// <summary>
        /// Holds whatever array the caller passed, including null.
        /// </summary>
        public byte[] bytes { get; set; }
        /// <summary>
        /// Null in every overload that does not take it; the four-argument overload leaves it at
        /// the default null.
        /// </summary>
        public byte[] bytes2 { get; set; }

        /// <summary>
        /// The only overload that sets all five values from arguments.
        /// </summary>
        public MsgPackage(int protoType, string msg, string tcKimlikNo, byte[] bytes,byte[] bytes2)
        {
            this.protoType = protoType;
            this.msg = msg;
            this.tcKimlikNo = tcKimlikNo;
            this.bytes = bytes;
            this.bytes2 = bytes2;
        }

        /// <summary>
        /// Sets four values; bytes2 is not assigned and stays null.
        /// </summary>
        public MsgPackage(int protoType, string msg, string tcKimlikNo, byte[] bytes)
        {
            this.protoType = protoType;
            this.msg = msg;
            this.tcKimlikNo = tcKimlikNo;
            this.bytes = bytes;
        }
        /// <summary>
        /// Supplies a message and one array; tcKimlikNo becomes "?".
        /// </summary>
        public MsgPackage(int protoType, string msg, byte[] bytes)
        {
            this.protoType = protoType;
            this.msg = msg;
            this.tcKimlikNo = "?";
            this.bytes = bytes;
            this.bytes2 = null;
        }
        /// <summary>
        /// Takes only the type and one array, so both strings become "?".
        /// </summary>
        public MsgPackage(int protoType, byte[] bytes)
        {
            this.protoType = protoType;
            this.msg = "?";
            this.tcKimlikNo = "?";
            this.bytes = bytes;
            this.bytes2 = null;
        }
        /// <summary>
        /// Takes two arrays with no strings, so msg and tcKimlikNo both become "?".
        /// </summary>
        public MsgPackage(int protoType, byte[] bytes,byte[]bytes2)
        {
            this.protoType = protoType;
            this.msg = "?";
            this.tcKimlikNo = "?";
            this.bytes = bytes;
            this.bytes2 = bytes2;
        }
        /// <summary>
        /// Carries only the type: both strings are "?" and both arrays are null.
        /// </summary>
        public MsgPackage(int protoType)
        {
            this.protoType = protoType;
            this.msg = "?";
            this.tcKimlikNo = "?";
            this.bytes = null;
            this.bytes2 = null;
        }
        /// <summary>
        /// Carries a type and a message, with no arrays.
        /// </summary>
        public MsgPackage(int protoType, string msg)
        {
            this.protoType = protoType;
            this.msg = msg;
            this.tcKimlikNo = "?";
            this.bytes = null;
            this.bytes2 = null;
        }
    }

}
