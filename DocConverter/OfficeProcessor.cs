using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using uno;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.lang;
using DocConverter.UNOInterface;
using System.Diagnostics;
using System.Threading;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.io;
using unoidl.com.sun.star.task;

namespace DocConverter
{
    public class OfficeProcessor
    {

        public static Dictionary<int, OfficeProcess> processList = new Dictionary<int, OfficeProcess>();
        private static System.Threading.Thread officeProcessor { get; set; }
        private static bool isUseMain {get;set;}

        #region "List all filter"
        private static Dictionary<string, string> loadFilterList()
        {
            Dictionary<string, string> filterList = new Dictionary<string, string>();
            filterList.Add("pdf", "application/pdf");
            filterList.Add("swf", "application/x-shockwave-flash");
            filterList.Add("html", "text/html");
            filterList.Add("odt", "application/vnd.oasis.opendocument.text");
            filterList.Add("sxw", "application/vnd.sun.xml.writer");
            filterList.Add("doc", "application/msword");
            filterList.Add("docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
            filterList.Add("rtf", "text/rtf");
            filterList.Add("wpd", "application/wordperfect");
            filterList.Add("txt", "text/plain");
            filterList.Add("wiki", "text/x-wiki");
            filterList.Add("ods", "application/vnd.oasis.opendocument.spreadsheet");
            filterList.Add("sxc", "application/vnd.sun.xml.calc");
            filterList.Add("xls", "application/vnd.ms-excel");
            filterList.Add("xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
            filterList.Add("csv", "text/csv");
            filterList.Add("tsv", "text/tab-separated-values");
            filterList.Add("odp", "application/vnd.oasis.opendocument.presentation");
            filterList.Add("sxi", "application/vnd.sun.xml.impress");
            filterList.Add("ppt", "application/vnd.ms-powerpoint");
            filterList.Add("pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation");
            filterList.Add("odg", "application/vnd.oasis.opendocument.graphics");
            filterList.Add("svg", "image/svg+xml");
            return filterList;
        }
        #endregion

        #region "instance method"
        public static OfficeProcessor Instance(int ProcessCount, bool isUseMain)
        {
            processList.Clear();
                Process[] officeList = Process.GetProcesses();
                for (int i = 0; i < officeList.Length; i++)
                {
                    if (OfficeProcess.IsOffice(officeList[i]))
                    {
                        // One that has ended meanwhile, or that belongs to another user, can't be killed.
                        try
                        {
                            officeList[i].Kill();
                        }
                        catch
                        {
                        }
                    }
                }

                OfficeProcessor.isUseMain = isUseMain;
                // create new connection
                for (int i = 0; i < ProcessCount; i++)
                {
                    addProcess(Program.OfficeProcessor_Start_Port + i);
                }
                //create new thread run
                officeProcessor = new System.Threading.Thread(run);
                officeProcessor.Start();
                return new OfficeProcessor();
        }

        private static void run()
        {
            while (true)
            {
                try
                {
                    //check timeout
                    foreach (OfficeProcess process in processList.Values)
                    {
                        //check time out
                        if (process.ready && process.IsWorkingOffice)
                        {
                            if ((DateTime.Now - process.startTime).TotalSeconds > 60)
                            {
                                process.hasErrForce();
                            }
                        }

                        // restart thread
                        if (process.hasKill && (DateTime.Now - process.lastKillTime).TotalMinutes > 1)
                            process.startThread();
                    }
                }
                catch (Exception err){
                    ServException.WriteLog("OfficeProccesor >> run() >> wait_5000ms >> " + err.Message, true);
#if DEBUG
                    Console.WriteLine("FileConverter::run() - err: " + err.Message);
#endif
                }
                Thread.Sleep(5000);
            }
        }

        private static bool addProcess(int Port)
        {
            if (processList.ContainsKey(Port))
                return false;

            try
            {
                OfficeProcess process = new OfficeProcess(Port, processList.Count == 0);
                processList.Add(Port, process);
            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> addProcess:port=" + Port.ToString() + " >> " + err.Message, true);
#if DEBUG
                Console.WriteLine("FileConverter::addProcess::port=" + Port.ToString() + " - err: " + err.Message);
#endif
                if (err is ThreadInterruptedException)
                    throw;

                return false;
            }
            return true;
        }
        #endregion

        private static OfficeProcess getNewProcess()
        {
#if DEBUG
            Console.WriteLine("getNewProcess...");
#endif
            OfficeProcess mainProcess;
            while (true)
            {
                mainProcess = null;
                foreach (OfficeProcess process in processList.Values)
                {
                    if (process.isMain)
                    {
                        mainProcess = process;
                        continue;
                    }

                    if (process.ready && !process.isWorkingOffice)
                        return process;
                }

                //neu $isUseMain = true va main office san sang thi return main
                if (mainProcess != null && isUseMain && mainProcess.ready && !mainProcess.isWorkingOffice)
                {
                    return mainProcess;
                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Điều khiển trạng thái của officemarter
        /// </summary>
        /// <param name="process">đối tượng cần kiểm tra trạng thái</param>
        /// <param name="healt">trạng thái lỗi. true: đã xử xong 1 file, false: có 1 file lỗi</param>
        private static void breakProcess(OfficeProcess process, bool healt)
        {
            if (healt) process.errCount = 0;
            else process.errCount++;
            if (process.errCount >= 3)
                process.hasErrForce();
            else
                process.IsWorkingOffice = false;
        }

        #region "Convert file to bytes"
        public static byte[] ConvertPdfFile(string inputFile)
        {
#if DEBUG
            Console.WriteLine("ConvertPdfFile...");
#endif
            if (OfficeProcessor.processList.Count == 0)
            {
                ServException.WriteLog("OfficeProccesor >> FUNC: byte[] ConvertPdfFile >> IF OfficeProcessor.processList.Count == 0", true);
#if DEBUG
                Console.WriteLine("ConvertPdfFile - err: OfficeProcessor.processList.Count = 0");
#endif
                return null;
            }
            int num = inputFile.LastIndexOf('.');
            if (num < 0 || num + 1 == inputFile.Length)
            {
                ServException.WriteLog("OfficeProccesor >> FUNC: byte[] ConvertPdfFile >> IF >> num < 0 || num + 1 == inputFile.Length", true);
#if DEBUG
                Console.WriteLine("ConvertPdfFile - err: num < 0 || num + 1 == inputFile.Length");
#endif
                return null;
            }
            byte[] fileByte = null;
            string sExt = inputFile.Substring(num + 1);

            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                MemoryStream outputStream = new MemoryStream();

                XComponentLoader xComponentLoader = (XComponentLoader)process.xRemoteDesktop; // Gets the XComponentLoader 
                PropertyValue[] oLoadProps = new PropertyValue[1];
                PropertyValue aLoadProp = new PropertyValue();
                aLoadProp.Name = "Hidden";
                aLoadProp.Value = new Any(true);
                oLoadProps[0] = aLoadProp;
                oDoc = xComponentLoader.loadComponentFromURL(
                PathConverter(inputFile), "_blank", 0, oLoadProps);

                #region PropertyValue[] oStoreProperties
                PropertyValue[] oStoreProperties = new PropertyValue[3];
                oStoreProperties[0] = new PropertyValue();
                oStoreProperties[0].Name = "FilterName";
                if (checkEx_Text(sExt))
                {
                    oStoreProperties[0].Value = new Any("writer_pdf_Export");
                }
                else if (checkEx_Spreadsheets(sExt))
                {
                    oStoreProperties[0].Value = new Any("calc_pdf_Export");
                }
                else if (checkEx_Presentations(sExt))
                {
                    oStoreProperties[0].Value = new Any("impress_pdf_Export");
                }
                else if (checkEx_Drawings(sExt))
                {
                    oStoreProperties[0].Value = new Any("draw_pdf_Export");
                }

                PropertyValue[] _loPropsFilter = new PropertyValue[]{
                 new PropertyValue("HideViewerToolbar", 0, new Any(true), 0),
                new PropertyValue( "HideViewerMenubar", 0, new Any(true), 0 ),
                new PropertyValue("PDFViewSelection", 0, new Any(2), 0),
                new PropertyValue( "UseTransitionEffects", 0, new Any(false), 0 ),
                new PropertyValue("ExportBookmarks", 0, new Any(false), 0),
                 };

                oStoreProperties[1] = new PropertyValue("FilterData", 0, new Any(typeof(PropertyValue[]), _loPropsFilter), 0);
                oStoreProperties[2] = new PropertyValue();
                oStoreProperties[2].Name = "OutputStream";
                oStoreProperties[2].Value = new uno.Any(typeof(XOutputStream), new XOutputStreamWrapper(outputStream));
                #endregion
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL("private:stream",oStoreProperties);
                fileByte = outputStream.ToArray();
                
                outputStream.Dispose();

            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertPdfFile:1 >> " + err.Message, true);
                Console.WriteLine("err:01");
#if DEBUG
                Console.WriteLine("ConvertPdfFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                if (err is ThreadInterruptedException)
                    throw;
            }

            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertPdfFile:2 >> " + err.Message, true);
                    Console.WriteLine("err:02");
#if DEBUG
                    Console.WriteLine("ConvertPdfFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }
            //kiem tra trang thai office con nguyen ven hay ko?
            breakProcess(process, !(fileByte == null));
            return fileByte;
        }
        public static byte[] ConvertTextFile(string inputFile)
        {
#if DEBUG
            Console.WriteLine("ConvertTextFile...");
#endif
            if (OfficeProcessor.processList.Count == 0)
            {
                ServException.WriteLog("OfficeProccesor >> FUNC: byte[] ConvertTextFile >> IF OfficeProcessor.processList.Count == 0", true);
#if DEBUG
                Console.WriteLine("ConvertTextFile - err: OfficeProcessor.processList.Count = 0");
#endif
                return null;
            }
            int num = inputFile.LastIndexOf('.');
            if (num < 0 || num + 1 == inputFile.Length)
            {
                ServException.WriteLog("OfficeProccesor >> FUNC: byte[] ConvertTextFile >> IF >> num < 0 || num + 1 == inputFile.Length", true);
#if DEBUG
                Console.WriteLine("ConvertTextFile - err: num < 0 || num + 1 == inputFile.Length");
#endif
                return null;
            }
            byte[] fileByte = null;
            string sExt = inputFile.Substring(num + 1);

            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                MemoryStream outputStream = new MemoryStream();

                XComponentLoader xComponentLoader = (XComponentLoader)process.xRemoteDesktop; // Gets the XComponentLoader 
                PropertyValue[] oLoadProps = new PropertyValue[1];
                PropertyValue aLoadProp = new PropertyValue();
                aLoadProp.Name = "Hidden";
                aLoadProp.Value = new Any(true);
                oLoadProps[0] = aLoadProp;
                oDoc = xComponentLoader.loadComponentFromURL(
                PathConverter(inputFile), "_blank", 0, oLoadProps);

                #region PropertyValue[] oStoreProperties
                PropertyValue[] oStoreProperties = new PropertyValue[2];
                oStoreProperties[0] = new PropertyValue();
                oStoreProperties[0].Name = "FilterName";


                if (checkEx_Text(sExt))
                {
                    oStoreProperties[0].Value = new Any("Text");
                }
                else if (checkEx_Spreadsheets(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Calc File");
                }
                else if (checkEx_Presentations(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Impress File");
                }
                else if (checkEx_Drawings(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Draw File");
                }

                oStoreProperties[1] = new PropertyValue();
                oStoreProperties[1].Name = "OutputStream";
                oStoreProperties[1].Value = new uno.Any(typeof(XOutputStream), new XOutputStreamWrapper(outputStream));
                #endregion
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL("private:stream", oStoreProperties);

                fileByte = outputStream.ToArray();
                
                outputStream.Dispose();

            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertTextFile:1 >> " + err.Message, true);
                Console.WriteLine("err:03");
                process.IsWorkingOffice = false;//Dat lai trang thai
#if DEBUG
                Console.WriteLine("ConvertTextFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                if (err is ThreadInterruptedException)
                    throw;
            }

            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertTextFile:2 >> " + err.Message, true);
                    Console.WriteLine("err:04");
#if DEBUG
                    Console.WriteLine("ConvertTextFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }
            //kiem tra trang thai office con nguyen ven hay ko?
            breakProcess(process, !(fileByte == null));
            return fileByte;
        }
        #endregion

        #region "Convert file & save file"
        public static bool ConvertPdfFile(string inputFile, string outputFile)
        {
#if DEBUG
            Console.WriteLine("ConvertPdfFile...");
#endif
            if (OfficeProcessor.processList.Count == 0)
            {
                ServException.WriteLog("OfficeProccesor >> er: OfficeProcessor.processList.Count = 0", true);
                Console.WriteLine("err:05");
#if DEBUG
                Console.WriteLine("ConvertPdfFile - err: OfficeProcessor.processList.Count = 0");
#endif
                return false;
            }
            int num = inputFile.LastIndexOf('.');
            if (num < 0 || num + 1 == inputFile.Length)
            {
                ServException.WriteLog("OfficeProccesor >> The file is invalid: inputFile: " + inputFile + " ; outputFile: " + outputFile, true);
                Console.WriteLine("err:06");
#if DEBUG
                Console.WriteLine("ConvertPdfFile - err: num < 0 || num + 1 == inputFile.Length");
#endif
                return false;
            }
            bool result = false;

            string sExt = inputFile.Substring(num + 1);

            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                XComponentLoader xComponentLoader = (XComponentLoader)process.xRemoteDesktop; // Gets the XComponentLoader 
                PropertyValue[] oLoadProps = new PropertyValue[1];
                PropertyValue aLoadProp = new PropertyValue();
                aLoadProp.Name = "Hidden";
                aLoadProp.Value = new Any(true);
                oLoadProps[0] = aLoadProp;
                oDoc = xComponentLoader.loadComponentFromURL(
                PathConverter(inputFile), "_blank", 0, oLoadProps);

                PropertyValue[] oStoreProperties = new PropertyValue[2];
                oStoreProperties[0] = new PropertyValue();
                oStoreProperties[0].Name = "FilterName";
                if (checkEx_Text(sExt))
                {
                    oStoreProperties[0].Value = new Any("writer_pdf_Export");
                }
                else if (checkEx_Spreadsheets(sExt))
                {
                    oStoreProperties[0].Value = new Any("calc_pdf_Export");
                }
                else if (checkEx_Presentations(sExt))
                {
                    oStoreProperties[0].Value = new Any("impress_pdf_Export");
                }
                else if (checkEx_Drawings(sExt))
                {
                    oStoreProperties[0].Value = new Any("draw_pdf_Export");
                }

                PropertyValue[] _loPropsFilter = new PropertyValue[]{
                 new PropertyValue("HideViewerToolbar", 0, new Any(true), 0),
                new PropertyValue( "HideViewerMenubar", 0, new Any(true), 0 ),
                new PropertyValue("PDFViewSelection", 0, new Any(2), 0),
                new PropertyValue( "UseTransitionEffects", 0, new Any(false), 0 ),
                new PropertyValue("ExportBookmarks", 0, new Any(false), 0),
                 };

                oStoreProperties[1] = new PropertyValue("FilterData", 0, new Any(typeof(PropertyValue[]), _loPropsFilter), 0);
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL(PathConverter(outputFile), oStoreProperties);
                result = true;
            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertPdfFile: 3 >> " + err.Message, true);
                Console.WriteLine("err:07");
#if DEBUG
                Console.WriteLine("ConvertPdfFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                if (err is ThreadInterruptedException)
                    throw;
            }
            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertPdfFile: 4 >> " + err.Message, true);
                    Console.WriteLine("err:08");
#if DEBUG
                    Console.WriteLine("ConvertPdfFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }
            //kiem tra trang thai office con nguyen ven hay ko?
            breakProcess(process, result);
            return result;
        }


        public static bool ConvertTextFile(string inputFile, string outputFile)
        {
#if DEBUG
            Console.WriteLine("ConvertTextFile...");
#endif
            if (OfficeProcessor.processList.Count == 0)
            {
                ServException.WriteLog("OfficeProccesor >> er: OfficeProcessor.processList.Count = 0", true);
                Console.WriteLine("err:09");
#if DEBUG
                Console.WriteLine("ConvertTextFile - err: OfficeProcessor.processList.Count = 0");
#endif
                return false;
            }
            int num = inputFile.LastIndexOf('.');
            if (num < 0 || num + 1 == inputFile.Length)
            {
                ServException.WriteLog("OfficeProccesor >> The file is invalid: inputFile:" + inputFile + " ; outputFile: " + outputFile, true);
                Console.WriteLine("err:10");
#if DEBUG
                Console.WriteLine("ConvertTextFile - err: num < 0 || num + 1 == inputFile.Length");
#endif
                return false;
            }
            bool result = false;

            string sExt = inputFile.Substring(num + 1);

            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                XComponentLoader xComponentLoader = (XComponentLoader)process.xRemoteDesktop; // Gets the XComponentLoader 
                PropertyValue[] oLoadProps = new PropertyValue[1];
                PropertyValue aLoadProp = new PropertyValue();
                aLoadProp.Name = "Hidden";
                aLoadProp.Value = new Any(true);
                oLoadProps[0] = aLoadProp;
                oDoc = xComponentLoader.loadComponentFromURL(
                PathConverter(inputFile), "_blank", 0, oLoadProps);

                #region PropertyValue[] oStoreProperties
                PropertyValue[] oStoreProperties = new PropertyValue[1];
                oStoreProperties[0] = new PropertyValue();
                oStoreProperties[0].Name = "FilterName";

                if (checkEx_Text(sExt))
                {
                    oStoreProperties[0].Value = new Any("Text");
                }
                else if (checkEx_Spreadsheets(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Calc File");
                }
                else if (checkEx_Presentations(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Impress File");
                }
                else if (checkEx_Drawings(sExt))
                {
                    oStoreProperties[0].Value = new Any("XHTML Draw File");
                }

                #endregion
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL(PathConverter(outputFile), oStoreProperties);
                result = true;
            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertTextFile: " + err.Message, true);
                Console.WriteLine("err:11");
                process.IsWorkingOffice = false;//Dat lai trang thai
#if DEBUG
                Console.WriteLine("ConvertTextFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                if (err is ThreadInterruptedException)
                    throw;
            }
            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertTextFile2: " + err.Message, true);
                    Console.WriteLine("err:12");
#if DEBUG
                    Console.WriteLine("ConvertTextFile::port=" + process.port.ToString() + " - err: " + err.Message);
#endif
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }
            //kiem tra trang thai office con nguyen ven hay ko?
            breakProcess(process, result);
            return result;
        }

        #endregion

        private static string PathConverter(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                ServException.WriteLog("OfficeProccesor >> Null or empty path passed to OpenOffice", true);
                throw new NullReferenceException("Null or empty path passed to OpenOffice");
            }
            return string.Format("file:///{0}", file.Replace(@"\", "/").Replace("%", "%25").Replace("#", "%23"));
        }

        public static byte[] ConvertPdf(byte[] bytes, string Ext)
        {
            if (processList.Count == 0)
                return null;

            string Ext1 = "";
            if (filterList.ContainsKey(Ext.ToLower()))
                Ext1 = filterList[Ext.ToLower()];

            byte[] fileByte = null;
            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                MemoryStream inputStream = new MemoryStream(bytes);
                MemoryStream outputStream = new MemoryStream();

                PropertyValue[] oParam = new PropertyValue[Ext1 == "" ? 2 : 3];
                oParam[0] = new PropertyValue();
                oParam[0].Name = "Hidden";
                oParam[0].Value = new uno.Any(true);
                oParam[1] = new PropertyValue();
                oParam[1].Name = "InputStream";
                oParam[1].Value = new uno.Any(typeof(XInputStream), new XInputStreamWrapper(inputStream));
                if (oParam.Length > 2)
                {
                    // filterList holds MIME types, so the extension's type goes as the
                    // MediaType hint; a filter name would have to be an office filter's.
                    oParam[2] = new PropertyValue();
                    oParam[2].Name = "MediaType";
                    oParam[2].Value = new uno.Any(Ext1);
                }

                PropertyValue[] oStoreProperties = new PropertyValue[5];
                oStoreProperties[0] = new PropertyValue("Hidden", 0, new Any(true), 0);
                if (checkEx_Text(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("writer_pdf_Export"), 0);
                }
                else if (checkEx_Spreadsheets(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("calc_pdf_Export"), 0);
                }
                else if (checkEx_Presentations(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("impress_pdf_Export"), 0);
                }
                else if (checkEx_Drawings(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("draw_pdf_Export"), 0);
                }

                oStoreProperties[2] = new PropertyValue("Overwrite", 0, new Any(true), 0);
                PropertyValue[] _loPropsFilter = new PropertyValue[]{
                 new PropertyValue("HideViewerToolbar", 0, new Any(true), 0),
                new PropertyValue( "HideViewerMenubar", 0, new Any(true), 0 ),
                new PropertyValue("PDFViewSelection", 0, new Any(2), 0),
                new PropertyValue( "UseTransitionEffects", 0, new Any(false), 0 ),
                new PropertyValue("ExportBookmarks", 0, new Any(false), 0),
                 };

                oStoreProperties[3] = new PropertyValue("FilterData", 0, new Any(typeof(PropertyValue[]), _loPropsFilter), 0);
                oStoreProperties[4] = new PropertyValue();
                oStoreProperties[4].Name = "OutputStream";
                oStoreProperties[4].Value = new uno.Any(typeof(XOutputStream), new XOutputStreamWrapper(outputStream));


                oDoc = ((XComponentLoader)process.xRemoteDesktop).loadComponentFromURL("private:stream", "_blank",
                            0, oParam);
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL("private:stream", oStoreProperties);
                fileByte = outputStream.ToArray();
                inputStream.Dispose();
                outputStream.Dispose();
            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertPdf:5 >> " + err.Message, true);
                Console.WriteLine("err:13");
                if (err is ThreadInterruptedException)
                    throw;
            }
            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertPdf:6 >> " + err.Message, true);
                    Console.WriteLine("err:14");
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }

            breakProcess(process, !(fileByte == null));
            return fileByte;

        }

        public static string ConvertText(byte[] bytes, string Ext)
        {
            if (processList.Count == 0)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertText >> OfficeProcessor.processList.Count == 0", true);
                return "";
            }

            string Ext1 = "";
            if (filterList.ContainsKey(Ext.ToLower()))
                Ext1 = filterList[Ext.ToLower()];

            byte[] fileByte = null;
            OfficeProcess process = OfficeProcessor.getNewProcess();
            XComponent oDoc = null;
            try
            {
                MemoryStream inputStream = new MemoryStream(bytes);
                MemoryStream outputStream = new MemoryStream();

                PropertyValue[] oParam = new PropertyValue[Ext1 == "" ? 2 : 3];
                oParam[0] = new PropertyValue();
                oParam[0].Name = "Hidden";
                oParam[0].Value = new uno.Any(true);
                oParam[1] = new PropertyValue();
                oParam[1].Name = "InputStream";
                oParam[1].Value = new uno.Any(typeof(XInputStream), new XInputStreamWrapper(inputStream));
                if (oParam.Length > 2)
                {
                    // filterList holds MIME types, so the extension's type goes as the
                    // MediaType hint; a filter name would have to be an office filter's.
                    oParam[2] = new PropertyValue();
                    oParam[2].Name = "MediaType";
                    oParam[2].Value = new uno.Any(Ext1);
                }

                PropertyValue[] oStoreProperties = new PropertyValue[4];
                oStoreProperties[0] = new PropertyValue("Hidden", 0, new Any(true), 0);
                if (checkEx_Text(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("Text"), 0);
                }
                else if (checkEx_Spreadsheets(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("XHTML Calc File"), 0);
                }
                else if (checkEx_Presentations(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("XHTML Impress File"), 0);
                }
                else if (checkEx_Drawings(Ext))
                {
                    oStoreProperties[1] = new PropertyValue("FilterName", 0, new Any("XHTML Draw File"), 0);
                }

                oStoreProperties[2] = new PropertyValue("Overwrite", 0, new Any(true), 0);
                oStoreProperties[3] = new PropertyValue();
                oStoreProperties[3].Name = "OutputStream";
                oStoreProperties[3].Value = new uno.Any(typeof(XOutputStream), new XOutputStreamWrapper(outputStream));

                oDoc = ((XComponentLoader)process.xRemoteDesktop).loadComponentFromURL("private:stream", "_blank",
                            0, oParam);
                XStorable xStorable = (XStorable)oDoc;
                xStorable.storeToURL("private:stream", oStoreProperties);
                fileByte = outputStream.ToArray();
                oDoc.dispose();
                oDoc = null;
                inputStream.Dispose();
                outputStream.Dispose();


            }
            catch (Exception err)
            {
                ServException.WriteLog("OfficeProccesor >> ConvertText: 5 >> " + err.Message, true);
                Console.WriteLine("err:15");
                if (err is ThreadInterruptedException)
                    throw;
            }
            if (oDoc != null)
            {
                try
                {
                    oDoc.dispose();
                }
                catch (Exception err)
                {
                    ServException.WriteLog("OfficeProccesor >> ConvertText: 6 >> " + err.Message, true);
                    Console.WriteLine("err:16");
                    if (err is ThreadInterruptedException)
                        throw;
                }
            }

            breakProcess(process, !(fileByte == null));
            if (fileByte == null)
                return "";
            // The XHTML filters write UTF-8; the Text filter writes the system's code page.
            return (checkEx_Text(Ext) ? System.Text.Encoding.Default : System.Text.Encoding.UTF8).GetString(fileByte);
        }

        public bool isAlive()
        {
            return officeProcessor != null && officeProcessor.IsAlive;
        }

        public static void stop()
        {
            officeProcessor.Interrupt();
            if (officeProcessor.IsAlive)
            {
                Thread.Sleep(10);
                if (officeProcessor.IsAlive)
                    try
                    {
                        officeProcessor.Abort();
                    }
                    catch { }
            }
        }


        #region "extension"

        private static readonly string[] _texts = new[] { "odt", "ott", "sxw", "stw", "doc", "dot", "html", "htm", "lwp", "txt", "wpd", "docx", "docm", "dotx", "dotm", "fodt", "uot", "uof", "wps", "hwp", "rtf", "txt" };
        public static bool checkEx_Text(string extension)
        {
            foreach (string ex in _texts)
            {
                if (extension.ToLower().Equals(ex))
                    return true;
            }
            return false;
        }

        private static readonly string[] _spreadsheets = new[] { "ods", "ots", "sxc", "stc", "xls", "xlc", "xlw", "xlk", "xlt", "csv", "xlsx", "xlsm", "xltx", "xltm", "fods", "uos", "uof", "xlsb", "xml", "xlc", "xlw", "xlk", "dif", "slk", "sylk" };
        public static bool checkEx_Spreadsheets(string extension)
        {
            foreach (string ex in _spreadsheets)
            {
                if (extension.ToLower().Equals(ex))
                    return true;
            }
            return false;
        }

        private static readonly string[] _presentations = new[] { "odp", "otp", "sxi", "sti", "sxd", "ppt", "pot", "pptx", "pptm", "ppsx", "potm", "potx", "fodp", "uop", "uof", "pps" };
        public static bool checkEx_Presentations(string extension)
        {
            foreach (string ex in _presentations)
            {
                if (extension.ToLower().Equals(ex))
                    return true;
            }
            return false;
        }
        private static readonly string[] _drawings = new[] { "odg", "otg", "sxd", "std", "sgv", "fodg", "wpg", "dxf", "emf", "eps", "met", "pct", "pict", "sgf", "svm", "wmf", "pbm", "pcx", "pgm", "png", "jpg", "jpeg", "jtif", "jif", "jpe", "ppm", "psd", "ras", "svg", "tga", "tif", "tiff", "vsd", "xbm", "xpm", "gif", "bmp" };
        public static bool checkEx_Drawings(string extension)
        {
            foreach (string ex in _drawings)
            {
                if (extension.ToLower().Equals(ex))
                    return true;
            }
            return false;
        }

        #endregion


        private static Dictionary<string, string> filterList = loadFilterList();
    }
}
