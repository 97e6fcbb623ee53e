// Stand-in for the Office applications' object models (Microsoft.Office.Interop.Excel and .Word),
// which can't be had here: only the members the add-ins use. A workbook is its rows of cell
// text and a document its text; exporting to PDF writes a real PDF of that text in the
// background, as the add-ins expect (they wait for the file), by handing the text on to
// LibreOffice (PdfPrinter, soffice --convert-to pdf).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Office.StandIn
{
    public static class PdfExport
    {
        /// <summary>Writes a PDF of text at path once it is made; nothing when it fails.</summary>
        public static Task Start(string printer, string text, string path)
        {
            return Task.Run(() =>
            {
                string work = Path.Combine(Path.GetTempPath(), "officepdf_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(work);
                try
                {
                    File.WriteAllText(Path.Combine(work, "document.txt"), text);
                    var start = new ProcessStartInfo(printer, $"-env:UserInstallation=file://{work}/profile --headless --convert-to pdf --outdir {work} {work}/document.txt")
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                    using (Process soffice = Process.Start(start))
                    {
                        soffice.StandardOutput.ReadToEnd();
                        soffice.StandardError.ReadToEnd();
                        soffice.WaitForExit();
                    }
                    if (File.Exists(Path.Combine(work, "document.pdf")))
                        File.Move(Path.Combine(work, "document.pdf"), path);
                }
                finally
                {
                    Directory.Delete(work, true);
                }
            });
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }

    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }

    public class Application
    {
        public Workbook ActiveWorkbook { get; set; }
        /// <summary>
        /// PdfPrinter is not a member of Excel's Application: it names the program PdfExport starts
        /// to write the PDF.
        /// </summary>
        public string PdfPrinter { get; set; } = "soffice";
    }

    public class Workbook
    {
        readonly Application application;

        public Workbook(Application application, IEnumerable<string[]> rows)
        {
            this.application = application;
            Rows = rows.ToList();
        }

        public List<string[]> Rows { get; private set; }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            // XPS, which Excel writes, throws here.
            if (Type != XlFixedFormatType.xlTypePDF) throw new NotSupportedException("only PDF export is offered by the stand-in");
            // The other arguments are ignored, unlike Excel: quality, document properties, print
            // areas, page range and opening the PDF after it is written have no effect, and the
            // PDF holds only the rows as tab- and newline-joined text.
            Microsoft.Office.StandIn.PdfExport.Start(application.PdfPrinter, string.Join("\n", Rows.Select(r => string.Join("\t", r))), (string)Filename);
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatText = 2, wdFormatPDF = 17 }

    public class Application
    {
        public Document ActiveDocument { get; set; }
        public string PdfPrinter { get; set; } = "soffice";
    }

    public class Document
    {
        readonly Application application;
        readonly List<WeakReference<Range>> ranges = new List<WeakReference<Range>>();

        public Document(Application application, string text)
        {
            this.application = application;
            Text = text;
            Variables = new Variables();
        }

        /// <summary>The document's whole text.</summary>
        public string Text { get; private set; }
        public Variables Variables { get; private set; }
        public Characters Characters => new Characters(Text.Length);

        /// <summary>
        /// Start and End must both be ints here, while Word also takes either one missing, as the
        /// document's start or end.
        /// </summary>
        public Range Range(ref object Start, ref object End) => NewRange((int)Start, (int)End);

        internal Range NewRange(int start, int end)
        {
            var range = new Range(this, start, end);
            ranges.Add(new WeakReference<Range>(range));
            return range;
        }

        /// <summary>Replaces [start, end) and moves the ranges behind it, as Word does.</summary>
        internal void Replace(Range edited, int start, int end, string text)
        {
            Text = Text.Substring(0, start) + text + Text.Substring(end);
            int delta = text.Length - (end - start);
            foreach (var weak in ranges)
                if (weak.TryGetTarget(out Range r) && r != edited)
                {
                    if (r.Start >= end) r.Start += delta;
                    if (r.End >= end) r.End += delta;
                }
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            // Every format but PDF, wdFormatDocument included, is written as the plain text, and
            // all other arguments are ignored, unlike Word.
            if ((WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF)
                Microsoft.Office.StandIn.PdfExport.Start(application.PdfPrinter, Text, (string)FileName);
            else
                File.WriteAllText((string)FileName, Text);
        }
    }

    public class Characters
    {
        internal Characters(int count) { Count = count; }
        public int Count { get; private set; }
    }

    public class Range
    {
        readonly Document document;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; internal set; }
        public int End { get; internal set; }

        public string Text
        {
            get { return document.Text.Substring(Start, End - Start); }
            set
            {
                document.Replace(this, Start, End, value ?? "");
                End = Start + (value ?? "").Length;
            }
        }

        public Words Words => new Words(document, this);

        /// <summary>The character before the range (Word's default unit).</summary>
        public Range Previous() => Start > 0 ? document.NewRange(Start - 1, Start) : null;

        public void Delete() => Text = "";

        public void InsertAfter(string text)
        {
            document.Replace(this, End, End, text);
            End += text.Length;
        }
    }

    /// <summary>
    /// The words of a range as Word counts them: a run of letters and digits, or one other
    /// character, each with the spaces after it; found one after another as the text changes.
    /// </summary>
    public class Words : IEnumerable
    {
        readonly Document document;
        readonly Range range;

        internal Words(Document document, Range range)
        {
            this.document = document;
            this.range = range;
        }

        public IEnumerator GetEnumerator()
        {
            int position = range.Start;
            while (position < range.End && position < document.Text.Length)
            {
                string text = document.Text;
                int end = position + 1;
                if (char.IsLetterOrDigit(text[position]))
                    while (end < text.Length && char.IsLetterOrDigit(text[end])) end++;
                if (text[position] != '\r' && text[position] != '\n')
                    while (end < text.Length && text[end] == ' ') end++;
                Range word = document.NewRange(position, end);
                yield return word;
                position = word.End;
            }
        }
    }

    public class Variables : IEnumerable
    {
        readonly List<Variable> variables = new List<Variable>();

        public int Count => variables.Count;

        public Variable this[object Index] => Index is int i ? variables[i - 1] : variables.First(v => v.Name == (string)Index);

        public Variable Add(string Name, ref object Value)
        {
            if (variables.Any(v => v.Name == Name)) throw new ArgumentException("the document already has a variable " + Name);
            var variable = new Variable(this, Name) { Value = Convert.ToString(Value) };
            variables.Add(variable);
            return variable;
        }

        internal void Remove(Variable variable) => variables.Remove(variable);

        public IEnumerator GetEnumerator() => variables.GetEnumerator();
    }

    public class Variable
    {
        readonly Variables owner;

        internal Variable(Variables owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
        public void Delete() => owner.Remove(this);
    }
}
