/*
 * Handles the ribbon buttons of the Excel add-in. Each action opens a Form2 dialog on a page under
 * Settings.Default.serverAddress. After the dialog closes, the handler reads the dialog's _loginOk
 * back into isLogin and calls checkLogin, so the visible buttons follow the session. Sending works
 * in two stages: button4_Click exports the active workbook to a temporary PDF and starts timer1.
 * timer1_Tick polls the disk until that file exists, and only then does gonder pass the file and
 * the XML built from the globalFunctions statics to the dialog.
 */
using System;
using System.IO;
using System.Security;
using Excel2010edys.EdysWebService;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Excel2010edys.Properties;
using System.Collections.Generic;
using dosya = Excel2010edys.dosyalar;
using form = System.Windows.Forms;
namespace Excel2010edys
{
    public partial class Ribbon1 : RibbonBase
    {
        /// <summary>
        /// Set by button4_Click before the timer starts, then read by timer1_Tick and gonder. A
        /// second send click before the file appears replaces the path being polled.
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// Counts consecutive ticks on which the file was missing. It is static, so all Ribbon1
        /// instances share it, and it is reset to 0 both when the file is found and when polling
        /// gives up.
        /// </summary>
        private static int deneme = 0;
        public bool isLogin { get; set; }

        /// <summary>
        /// The exported PDF is the only entry in the list. It has an empty id and is flagged as the
        /// main document (last argument true), and its path comes from fileName.
        /// </summary>
        private void gonder()
        {
            List<dosya> dosyalar = new List<dosya>();
            dosyalar.Add(new dosya("", "anayazi.pdf", "Ana Dosya", fileName, true));
            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._gonder;
            frm2._href = Settings.Default.serverAddress + "/ex_gidenevrak_yeni.aspx";
            frm2._xmlStr = getAllTextFormatXML();
            frm2._dosyalar = dosyalar;
            frm2.reLoad();
            frm2.ShowDialog();
            // The dialog can end or start the session, so the send buttons are hidden again if the
            // page reports no login.
            isLogin = frm2._loginOk;
            checkLogin();
            frm2.Dispose();
        }

        /// <summary>
        /// The element names a to p map to the globalFunctions fields in this fixed order. Text is
        /// XML-escaped; a null string concatenates as empty, so an unset field gives an empty element.
        /// </summary>
        private string getAllTextFormatXML()
        {
            // The int and short fields (a, e, f, n, o) are inserted unescaped as numbers, and
            // unset ones print as 0.
            return "<?xml version=\"1.0\"?><root><a>" +
                globalFunctions.idkonusu + "</a><b>" +
                SecurityElement.Escape(globalFunctions.txtkonusu) + "</b><c>" +
                SecurityElement.Escape(globalFunctions.drpBirim) + "</c><d>" +
                SecurityElement.Escape(globalFunctions.txtEvrakNo) + "</d><e>" +
                globalFunctions.enox + "</e><f>" +
                globalFunctions.enoy + "</f><g>" +
                SecurityElement.Escape(globalFunctions.idRecipients) + "</g><h>" +
                SecurityElement.Escape(globalFunctions.txtRecipients) + "</h><i>" +
                SecurityElement.Escape(globalFunctions.drpOnayci) + "</i><j>" +
                SecurityElement.Escape(globalFunctions.txtaciklama) + "</j><k>" +
                SecurityElement.Escape(globalFunctions.txtaciklama2) + "</k><l>" +
                SecurityElement.Escape(globalFunctions.gsdnkh) + "</l><m>" +
                SecurityElement.Escape(globalFunctions.obj1x) + "</m><n>" +
                globalFunctions.txtgidissekli + "</n><o>" +
                globalFunctions.txtturu + "</o><p>" +
                SecurityElement.Escape(globalFunctions.txtkonusu_ex) +
                "</p></root>";
        }

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// Buttons 2 to 4 appear only while logged in, and button1 switches its label and image
        /// between logging in and logging out.
        /// </summary>
        private void checkLogin()
        {
            button4.Visible = button3.Visible = button2.Visible = isLogin;
            button1.Label = isLogin ? "Oturumu Kapat" : "Oturumu Aç";
            button1.Image = isLogin ? Resources.shutdown : Resources.personal;
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._login;
            // When already logged in, the same button logs out. The OnlineUsrInfo credentials are
            // blanked before the logout page is loaded.
            if (isLogin)
            {
                OnlineUsrInfo._username = "";
                OnlineUsrInfo._userpwd = "";
                frm2._href = Settings.Default.serverAddress + "/ex_logout.aspx?@=1";
            }
            else
            {
                frm2._href = Settings.Default.serverAddress + "/ex_elogin.aspx";
            }
            frm2.reLoad();
            frm2.ShowDialog();
            isLogin = frm2._loginOk;
            checkLogin();
            frm2.Dispose();
        }

        private void button4_Click(object sender, RibbonControlEventArgs e)
        {
            // Path.GetTempPath ends with a separator and ToFileTime is a 100-nanosecond tick
            // count, so each click gets its own file name in the temp folder.
            fileName = Path.GetTempPath() + DateTime.Now.ToFileTime() + ".pdf";
            XlFixedFormatType paramExportFormat = XlFixedFormatType.xlTypePDF;
            XlFixedFormatQuality paramExportQuality = XlFixedFormatQuality.xlQualityStandard;
            bool paramIgnorePrintAreas = false;
            // With this set to true, Excel opens the PDF in the default viewer after publishing.
            bool paramOpenAfterPublish = true;
            bool paramIncludeDocProps = true;
            Object paramFromPage = Type.Missing;
            Object paramToPage = Type.Missing;
            Object oMissing = Type.Missing;
            try
            {
                // If the export throws, its error is shown and the timer is never started, so
                // nothing is sent.
                Globals.ThisAddIn.Application.ActiveWorkbook.ExportAsFixedFormat(paramExportFormat,
                                fileName, paramExportQuality, paramIncludeDocProps, paramIgnorePrintAreas,
                                paramFromPage, paramToPage, paramOpenAfterPublish, oMissing);
            }
            catch (Exception ex)
            {
                form::MessageBox.Show(ex.Message);
                return;
            }
            // The rest of sending continues in timer1_Tick. The designer sets no Interval, so the
            // Windows Forms default of 100 ms applies.
            timer1.Enabled = true; // Disk okumayı başlat.                
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!File.Exists(fileName))
            {
                ++deneme;
                // The 100th missing tick gives up, so at 100 ms per tick a file that never appears
                // is reported after about 10 seconds.
                if (deneme > 99)
                {
                    deneme = 0;
                    timer1.Enabled = false;
                    form::MessageBox.Show("Disk okuma Hatası!");
                }
            }
            else
            {
                deneme = 0;
                // The timer is stopped before gonder because ShowDialog keeps pumping messages.
                // Without this, Tick would keep firing while the dialog is open and call gonder
                // again.
                timer1.Enabled = false;
                gonder();
            }
        }

        /// <summary>
        /// Opens the new-number page with the current subject XML and refreshes the login state
        /// afterwards.
        /// </summary>
        private void button3_Click(object sender, RibbonControlEventArgs e)
        {
            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._yeniNo;
            frm2._href = Settings.Default.serverAddress + "/ex_gidenevrak_yenino.aspx";
            frm2._xmlStr = getAllTextFormatXML();
            frm2.reLoad();
            frm2.ShowDialog();
            isLogin = frm2._loginOk;
            checkLogin();
            if (frm2._isOk) sayiKonuYaz();
            frm2.Dispose();
        }

        private void sayiKonuYaz()
        {
            return;
        }

        private void button2_Click(object sender, RibbonControlEventArgs e)
        {
            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._anasayfa;
            frm2._href = Settings.Default.serverAddress + "/ex_emenu.aspx";
            frm2._xmlStr = getAllTextFormatXML();
            frm2.reLoad();
            frm2.ShowDialog();
            isLogin = frm2._loginOk;
            checkLogin();
            frm2.Dispose();
        }

        /// <summary>
        /// Shows the settings dialog and does not touch isLogin. The other handlers read
        /// Settings.Default.serverAddress at the moment they are clicked rather than keeping a
        /// copy.
        /// </summary>
        private void AyarlarBtn_Click(object sender, RibbonControlEventArgs e)
        {
            Ayar ayarlar = new Ayar();
            ayarlar.ShowDialog();
            ayarlar.Dispose();
        }
    }
}
