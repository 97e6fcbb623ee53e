/*
 * Adds the EDYS ribbon actions to Word: logging in and out, opening the user's page, getting a new
 * document number and sending the active document. Every server action opens a modal Form2 pointed
 * at a page under the configured serverAddress. After each such dialog, isLogin is read back from
 * the form and checkLogin shows or hides the buttons. Sending is split into steps: button4_Click
 * exports the document to a temporary PDF and starts timer1, and timer1_Tick calls gonder once
 * that file exists, so fileName is the state they share. Getting a new number can also write the
 * number and related fields into the document text through sayiKonuYaz.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.Security;
using Excel2010edys;

namespace Word2010edys
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Path of the PDF exported by button4_Click, read later by timer1_Tick and gonder; it
        /// stays null until the first send.
        /// </summary>
        public string fileName
        {
            get; set;
        }

        /// <summary>
        /// Copied from the _loginOk of every Form2 dialog after it closes, and used by checkLogin
        /// to set button visibility and button1's label and image.
        /// </summary>
        public bool isLogin
        {
            get; set;
        }

        /// <summary>
        /// Counts consecutive timer ticks on which the PDF was not yet found; it is reset to 0 both
        /// when the file appears and when polling gives up, and being static it is shared by all
        /// Ribbon1 instances.
        /// </summary>
        private static int deneme = 0;

        private void gonder()
        {
            System.Collections.Generic.IList<dosyalar> _Dosyalar = new System.Collections.Generic.List<dosyalar>();
            
            // The list holds a single entry built from fileName, so the send dialog receives the
            // path of the PDF just exported.
            _Dosyalar.Add(new dosyalar("", "anayazi.pdf", "Ana Dosya", fileName, true));

            // LoadVariables runs before getAllTextFormatXML so the XML is built after it, and
            // UpdateVariables runs only once the dialog has closed.
            LoadVariables();

            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._gonder;
            frm2._href = Word2010edys.Properties.Settings.Default.serverAddress + "/ex_gidenevrak_yeni.aspx";
            frm2._xmlStr = getAllTextFormatXML();

            frm2._dosyalar = _Dosyalar;
            frm2.reLoad();

            frm2.ShowDialog();
            // The login state is refreshed here as well, because the send dialog also reports
            // _loginOk and the buttons must follow it.
            isLogin = frm2._loginOk;
            checkLogin();
            frm2.Dispose();

            UpdateVariables();

        }

        /// <summary>
        /// Builds one XML string from the globalFunctions values, one element per value under fixed
        /// tags a to p. The text values go through SecurityElement.Escape, which turns &lt;, &gt;,
        /// &amp;, quotes and apostrophes into entities; idkonusu, enox, enoy, txtgidissekli and
        /// txtturu are concatenated as they are.
        /// </summary>
        private String getAllTextFormatXML()
        {
            return "<?xml version=\"1.0\"?><root><a>" + globalFunctions.idkonusu +
                "</a><b>" + SecurityElement.Escape(globalFunctions.txtkonusu) +
                "</b><c>" + SecurityElement.Escape(globalFunctions.drpBirim) +
                "</c><d>" + SecurityElement.Escape(globalFunctions.txtEvrakNo) +
                "</d><e>" + globalFunctions.enox +
                "</e><f>" + globalFunctions.enoy +
                "</f><g>" + SecurityElement.Escape(globalFunctions.idRecipients) +
                "</g><h>" + SecurityElement.Escape(globalFunctions.txtRecipients) +
                "</h><i>" + SecurityElement.Escape(globalFunctions.drpOnayci) +
                "</i><j>" + SecurityElement.Escape(globalFunctions.txtaciklama) +
                "</j><k>" + SecurityElement.Escape(globalFunctions.txtaciklama2) +
                "</k><l>" + SecurityElement.Escape(globalFunctions.gsdnkh) +
                "</l><m>" + SecurityElement.Escape(globalFunctions.obj1x) +
                "</m><n>" + globalFunctions.txtgidissekli +
                "</n><o>" + globalFunctions.txtturu +
                "</o><p>" + SecurityElement.Escape(globalFunctions.txtkonusu_ex) +
                "</p></root>";
        }

        private void Ribbon1_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {

        }

        /// <summary>
        /// Buttons 2, 3 and 4 are shown only while isLogin is true, and button1 switches between
        /// the log-out label with the shutdown image and the log-in label with the personal image.
        /// </summary>
        private void checkLogin()
        {
            button4.Visible = button3.Visible = button2.Visible = isLogin;
            button1.Label = isLogin ? "Oturumu Kapat" : "Oturumu Aç";
            button1.Image = isLogin ? Properties.Resources.shutdown : Properties.Resources.personal;
        }

        // Oturum Aç-Kapat
        private void button1_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._login;
            // When a session is open the same button logs out: the stored username and password
            // are blanked first, and the dialog then opens the logout page instead of the login
            // page.
            if (isLogin)
            {
                OnlineUsrInfo._username = ""; OnlineUsrInfo._userpwd = "";

                frm2._href = Word2010edys.Properties.Settings.Default.serverAddress + "/ex_logout.aspx?@=1";
            }
            else
            {
                frm2._href = Word2010edys.Properties.Settings.Default.serverAddress + "/ex_elogin.aspx";
            }

            frm2.reLoad();


            frm2.ShowDialog();

            isLogin = frm2._loginOk;
            checkLogin();
            frm2.Dispose();
        }

        // Gönder
        private void button4_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            //----------------------Make pdf--------------------
            object missing = System.Type.Missing;

            // GetTempPath ends with a separator, so a file time of 1234567890 gives
            // <temp>\1234567890.pdf, a name that differs on each click.
            fileName = System.IO.Path.GetTempPath() + DateTime.Now.ToFileTime() + ".pdf";

            Microsoft.Office.Interop.Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            object filename = fileName;
            object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
            // Saving with wdFormatPDF writes the active document to fileName as a PDF; the
            // remaining optional parameters are passed as Type.Missing because the interop call
            // takes them by ref.
            doc.SaveAs(ref filename, ref fileFormat, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing);

            // Sending does not start here; timer1_Tick polls until the PDF exists on disk and then
            // calls gonder.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if(!File.Exists(fileName))
            {
                // The prefix increment counts this miss first, so ticks 1 to 99 keep waiting, and
                // on the 100th consecutive miss deneme becomes 100, the counter resets, polling
                // stops and an error box is shown.
                if(++deneme > 99)
                {
                    deneme = 0;
                    timer1.Enabled = false;
                    MessageBox.Show("Disk okuma Hatası!");
                }
            }
            else
            {
                deneme = 0;
                // The timer is stopped before gonder because gonder shows a modal dialog, and a
                // running Forms timer keeps ticking inside that dialog's message loop and could
                // start gonder again.
                timer1.Enabled = false;
                gonder();
            }
        }

        // Yeni sayı al
        private void button3_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Requests a new document number: the dialog receives the same XML as sending, and the
            // document text is changed only if the dialog reports _isOk.
            LoadVariables();

            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._yeniNo;
            frm2._href = Word2010edys.Properties.Settings.Default.serverAddress + "/ex_gidenevrak_yenino.aspx";
            frm2._xmlStr = getAllTextFormatXML();

            frm2.reLoad();

            frm2.ShowDialog();

            isLogin = frm2._loginOk;
            checkLogin();
            if(frm2._isOk)
            {
                sayiKonuYaz();
            }
            frm2.Dispose();

            UpdateVariables();
        }

        /// <summary>
        /// Fills placeholders in the active document in two passes. First it scans the words for a
        /// "%" followed by a word equal to one of the sayi, konu, evrakTuru, gidecegiYer or tarih
        /// settings, and replaces them. Then, for each of these fields that was not found and whose
        /// matching OK setting is on, it inserts a line at the top of the document.
        /// </summary>
        private void sayiKonuYaz()
        {
            object start = 0;
            // The range runs from 0 to the character count, so the word scan covers the whole
            // document.
            object end = Globals.ThisAddIn.Application.ActiveDocument.Characters.Count;

            Microsoft.Office.Interop.Word.Range range = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start, ref end);
            Microsoft.Office.Interop.Word.Words words = range.Words;

            Boolean isSonraki = false;
            Boolean isReplaced = false;
            Boolean isSayiYeri = false;
            Boolean isKonuYeri = false;
            Boolean isTarih = false;
            Boolean isEvrakTuru = false;
            Boolean isGidecegiYer = false;

            String evrakTuru = "";
            // txtturu 1 to 11 selects a document-type label; any other value leaves evrakTuru
            // empty, so an empty text is written or inserted for it.
            if (globalFunctions.txtturu == 1)
            {
                evrakTuru = "NORMAL";
            }
            else if (globalFunctions.txtturu == 2)
            {
                evrakTuru = "ÖZEL";
            }
            else if (globalFunctions.txtturu == 3)
            {
                evrakTuru = "HİZMETE ÖZEL";
            }
            else if (globalFunctions.txtturu == 4)
            {
                evrakTuru = "DİLEKÇE";
            }
            else if (globalFunctions.txtturu == 5)
            {
                evrakTuru = "İVEDİ";
            }
            else if (globalFunctions.txtturu == 6)
            {
                evrakTuru = "ÇOK İVEDİ";
            }
            else if (globalFunctions.txtturu == 7)
            {
                evrakTuru = "GÜNLÜ";
            }
            else if (globalFunctions.txtturu == 8)
            {
                evrakTuru = "GİZLİ";
            }
            else if (globalFunctions.txtturu == 9)
            {
                evrakTuru = "ÇOK GİZLİ";
            }
            else if (globalFunctions.txtturu == 10)
            {
                evrakTuru = "KİŞİYE ÖZEL";
            }
            else if (globalFunctions.txtturu == 11)
            {
                evrakTuru = "KİŞİ ADINA GELEN";
            }

            foreach (Microsoft.Office.Interop.Word.Range word in words)
            {
                // Word ranges usually carry their trailing space, hence Trim before comparing. For
                // the text "% X", where X equals the sayi setting, the "%" word sets isSonraki,
                // the next word X is replaced by txtEvrakNo, and the "%" before it is then
                // deleted.
                if (word.Text.Trim().Equals("%"))
                {
                    isSonraki = true;
                }
                else if (isSonraki)
                {
                    // isSonraki is cleared on the word right after "%" whether or not it matched,
                    // so only the directly following word can be a placeholder, and the first
                    // matching setting in this chain wins.
                    isSonraki = false;
                    if (word.Text.Trim().Equals(Word2010edys.Properties.Settings.Default.sayi))
                    {
                        word.Text = globalFunctions.txtEvrakNo;
                        isReplaced = true;
                        isSayiYeri = true;
                    }
                    else if (word.Text.Trim().Equals(Word2010edys.Properties.Settings.Default.konu))
                    {
                        word.Text = globalFunctions.txtkonusu_ex;
                        isReplaced = true;
                        isKonuYeri = true;
                    }
                    else if (word.Text.Trim().Equals(Word2010edys.Properties.Settings.Default.evrakTuru))
                    {
                        word.Text = evrakTuru;
                        isReplaced = true;
                        isEvrakTuru = true;
                    }
                    else if (word.Text.Trim().Equals(Word2010edys.Properties.Settings.Default.gidecegiYer))
                    {
                        word.Text = globalFunctions.txtRecipients;
                        isReplaced = true;
                        isGidecegiYer = true;
                    }
                    else if (word.Text.Trim().Equals(Word2010edys.Properties.Settings.Default.tarih))
                    {
                        word.Text = DateTime.Now.ToString("dd/MM/yyyy");
                        isReplaced = true;
                        isTarih = true;
                    }

                    if (isReplaced)
                    {
                        try
                        {
                            // After the replacement, the word before it should be the "%" marker,
                            // which is removed here. If that word trims to empty, indexing [0]
                            // throws and the catch skips the deletion.
                            Microsoft.Office.Interop.Word.Range prev = word.Previous();
                            if (prev != null && prev.Text.Trim()[0] == '%')
                                prev.Delete();
                        }
                        catch
                        {

                        }

                        isReplaced = false;
                    }
                }
            }

            // Each fallback inserts at position 0, so later inserts land above earlier ones: with
            // all five enabled, the top of the document ends up as SAYI, KONU, document type, date
            // and then recipients.
            if (!isGidecegiYer && Word2010edys.Properties.Settings.Default.gidecegiYerOK)
            {
                object start1 = 0;
                object end1 = 0;
                Microsoft.Office.Interop.Word.Range range1 = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start1, ref end1);
                // TrimEnd strips trailing spaces and semicolons, so recipients "A; B; " become "A;
                // B".
                range1.InsertAfter("\t\t\t" + globalFunctions.txtRecipients.TrimEnd(' ',';') + "\n");
            }
            if (!isTarih && Word2010edys.Properties.Settings.Default.tarihOK)
            {
                object start1 = 0;
                object end1 = 0;
                Microsoft.Office.Interop.Word.Range range1 = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start1, ref end1);
                range1.InsertAfter("\t\t\t\t\t" + DateTime.Now.ToString("dd/MM/yyyy") + "\n");
            }
            if (!isEvrakTuru && Word2010edys.Properties.Settings.Default.evrakTuruOK)
            {
                object start1 = 0;
                object end1 = 0;
                Microsoft.Office.Interop.Word.Range range1 = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start1, ref end1);
                range1.InsertAfter("\t\t\t\t\t" + evrakTuru + "\n");
            }
            if (!isKonuYeri && Word2010edys.Properties.Settings.Default.konuOK)
            {
                object start1 = 0;
                object end1 = 0;
                Microsoft.Office.Interop.Word.Range range1 = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start1, ref end1);
                range1.InsertAfter("KONU\t: " + globalFunctions.txtkonusu_ex + "\n");
            }

            if (!isSayiYeri && Word2010edys.Properties.Settings.Default.sayiOK)
            {
                object start1 = 0;
                object end1 = 0;
                Microsoft.Office.Interop.Word.Range range1 = Globals.ThisAddIn.Application.ActiveDocument.Range(ref start1, ref end1);
                range1.InsertAfter("SAYI\t: " + globalFunctions.txtEvrakNo + "\n");
            }
        }

        /// <summary>
        /// Opens the user's page on the server with the current field XML and refreshes the login
        /// state from the dialog afterwards.
        /// </summary>
        private void button2_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {

            Form2 frm2 = new Form2();
            frm2._ftp = FormTipi._anasayfa;
            frm2._href = Word2010edys.Properties.Settings.Default.serverAddress + "/ex_emenu.aspx";

            frm2._xmlStr = getAllTextFormatXML();

            frm2.reLoad();


            frm2.ShowDialog();

            isLogin = frm2._loginOk;
            checkLogin();

            frm2.Dispose();
        }

        /// <summary>
        /// Opens the Ayar dialog modally and disposes it after it closes; the ribbon reads none of
        /// its results here.
        /// </summary>
        private void AyarlarBtn_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            Ayar ayar = new Ayar();
            ayar.ShowDialog();
            ayar.Dispose();
        }
    }
}
