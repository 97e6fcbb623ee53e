using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Excel2010edys;

namespace OfficeHost
{
    /// <summary>
    /// Acts as the document server's pages in the add-ins' dialog (Mono's WebBrowser shows no
    /// page): when a dialog opens it reports to the dialog's scripting bridge what the page would,
    /// and it closes any other message box, noting what was shown.
    /// </summary>
    public sealed class PageActor : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly HashSet<Form> acted = new HashSet<Form>();

        public string Username, Password;
        /// <summary>The fields (a–p XML) the page sends back; null sends the dialog's own.</summary>
        public string FieldsXml;
        /// <summary>The pages opened, and what each report returned.</summary>
        public readonly List<string> Pages = new List<string>(), Answers = new List<string>();
        /// <summary>Other dialogs and errors the add-ins showed.</summary>
        public readonly List<string> Messages = new List<string>();

        public PageActor()
        {
            Application.ThreadException += (sender, e) => Messages.Add(e.Exception.Message);
            timer.Tick += (sender, e) => Act();
            timer.Start();
        }

        void Act()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !acted.Add(form))
                    continue;
                var dialog = form as Form2;
                if (dialog == null)
                {
                    // A message box is noted by its text (Mono's message box keeps it in msgbox_text).
                    string shown = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as string;
                    Messages.Add(shown ?? form.GetType().Name + ": " + form.Text);
                    form.Close();
                    continue;
                }
                string page = new Uri(dialog._href).AbsolutePath;
                Pages.Add(page);
                switch (page)
                {
                    case "/ex_elogin.aspx":
                        if (!dialog.login(Username, Password)) { Answers.Add(dialog._sonuc); dialog.close(); }
                        break;
                    case "/ex_logout.aspx":
                        dialog.logout();
                        break;
                    case "/ex_gidenevrak_yenino.aspx":
                    case "/ex_gidenevrak_yeni.aspx":
                        // Fields the page can't read are noted, and the dialog is closed.
                        try { Answers.Add(dialog.fields(FieldsXml ?? dialog.getXml())); }
                        catch (System.Xml.XmlException e) { Messages.Add(e.Message); dialog.close(); }
                        break;
                    default:
                        dialog.close();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the message loop until done() or the time is up; what an add-in throws from it is
        /// noted, as Office notes an add-in's error.
        /// </summary>
        public bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                try
                {
                    Application.DoEvents();
                }
                catch (Exception e)
                {
                    Messages.Add(e.Message);
                }
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
