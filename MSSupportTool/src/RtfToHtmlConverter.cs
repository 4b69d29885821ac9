/*
 * Converts RTF text to HTML by automating Word through COM. DoConvert strips picture groups,
 * normalizes the temp path and starts ConvertProgress on a background STA thread, then polls once
 * a second for up to convertTimeout checks. ConvertProgress writes rtf.doc into a RtfToHtmlConvert
 * subfolder and calls SaveAsHtml to have Word save word.htm there. It then reads that file back,
 * sets htmlContent and raises convertThreadComplete. The Word instance is created lazily in
 * SaveAsHtml and quit after every save, and also on Dispose. Progress and errors go out through
 * the OnLogging event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using word2000;
using System.Threading;
using System.Windows.Forms;

namespace MSSupportTool
{
    public class RtfToHtmlConverter : IDisposable
    {
        // Word delegates for logging
        public delegate System.MulticastDelegate OnLoggingEventHandler(string log);
        /// <summary>
        /// Raised from both the caller's thread and the conversion thread, so handlers can run on a
        /// background thread. The delegate's return value is ignored.
        /// </summary>
        public event OnLoggingEventHandler OnLogging;

        //
        // Convert timeout
        //
        private int convertTimeout = 60;

        //
        // Convert RTF text to HTML by using Word
        //
        public RtfToHtmlConverter()
        {
            // No Word instance exists until the first SaveAsHtml call creates one.
            isConverting = false;
            wordApplication = null;
        }

        // Word instance
        private word2000.Application wordApplication;

        // Is convertion running or done
        private bool isConverting;

        // Temporary file save path
        private string temporaryPathName;

        // Raw RTF text
        private string rtfText;

        // HTML contents
        private string htmlContent;

        // Conversion thread status
        private volatile bool convertThreadComplete;

        //
        // Dispose
        // 
        public void Dispose()
        {
            // Only the Word instance is released here; the files in the RtfToHtmlConvert folder
            // stay on disk.
            ReleaseWordInstance();
        }

        //
        // The event to call when logging
        //
        private void Log(string log)
        {
            if (this.OnLogging != null)
            {
                this.OnLogging(log);
            }
        }

        // Convert RTF text to HTML in thread
        private void ConvertProgress()
        {
            // Runs on the thread started by DoConvert and reads rtfText and temporaryPathName,
            // which were set before Start. Every early return leaves convertThreadComplete false,
            // so DoConvert then waits out the full timeout.
            Log("Entering conversion thread...");

            //
            // Save the rtf to rtf file in temporary folder
            //
            try
            {
                //
                // Creates temporary folder
                //
                if (!Directory.Exists(temporaryPathName + "RtfToHtmlConvert\\"))
                {
                    Directory.CreateDirectory(temporaryPathName + "RtfToHtmlConvert\\");
                }

                //
                // Deletes temporary files if necessary
                //
                if (File.Exists(temporaryPathName + "RtfToHtmlConvert\\rtf.doc"))
                {
                    // Clearing old outputs keeps a word.htm from an earlier run from being read
                    // back when Word fails to save this time.
                    File.Delete(temporaryPathName + "RtfToHtmlConvert\\rtf.doc");
                }
                if (File.Exists(temporaryPathName + "RtfToHtmlConvert\\word.htm"))
                {
                    File.Delete(temporaryPathName + "RtfToHtmlConvert\\word.htm");
                }

                //
                // Save rtf text
                //
                StreamWriter sw = new StreamWriter(temporaryPathName + "RtfToHtmlConvert\\rtf.doc");
                // StreamWriter with only a path writes UTF-8 without a byte order mark; the RTF
                // goes into a file with a .doc extension.
                sw.Write(rtfText);
                sw.Close();
            }
            catch (IOException ioex)
            {
                Log(ioex.Message);
                Log("Leaving conversion thread: failed to generate temporary RTF file.");
                return;
            }
            catch (UnauthorizedAccessException uaex)
            {
                Log(uaex.Message);
                Log("Leaving conversion thread: failed to generate temporary RTF file.");
                return;
            }

            //
            // Convert to html using Word
            //
            if (!SaveAsHtml(temporaryPathName + "RtfToHtmlConvert\\rtf.doc"))
            {
                // A failed save is only logged and the method goes on. The read below then fails
                // on the missing word.htm with a FileNotFoundException, which is an IOException
                // and is caught.
                Log("Conversion thread: error occured when generate temporary HTML file.");
            }

            //
            // Read html text
            //

            string html;
            try
            {
                // Encoding.Default is the system's default code page, which is used to read back
                // the HTML Word produced.
                StreamReader sr = new StreamReader(
                    temporaryPathName +
                    "RtfToHtmlConvert\\word.htm",
                    Encoding.Default);
                html = sr.ReadToEnd();
                sr.Close();
            }
            catch (IOException ioex)
            {
                Log(ioex.Message);
                Log("Leaving conversion thread: failed to get HTML content.");
                return;
            }

            //
            // Complete conversion
            //
            Log("Leaving conversion thread: conversion succeeded.");
            // htmlContent is assigned before the volatile flag is set, so DoConvert reads the
            // finished HTML once it sees the flag.
            this.htmlContent = html;
            convertThreadComplete = true;
        }

        // Save RTF instance as HTML text file
        private bool SaveAsHtml(string sourceFileName)
        {
            // Called only from ConvertProgress. Returns true only when the document opened and
            // SaveAs ran without throwing, and it always quits Word before returning.
            Log("Saving RTF file " + sourceFileName + " as HTML...");

            //Result
            bool result = false;

            //	Place holder
            object missing = System.Type.Missing;

            //	Document
            Document wordDocument = null;
            try
            {
                //	Check word instance
                if (wordApplication == null)
                {
                    // Lazily starts Word. Alerts are turned off so Word shows no dialog while it
                    // is driven without a user.
                    wordApplication = new ApplicationClass();

                    if (wordApplication == null)
                    {
                        Log("Failed to create Word instance.");
                        return false;
                    }
                    else
                    {
                        wordApplication.DisplayAlerts = WdAlertLevel.wdAlertsNone;
                        Log("Succeeded to create Word instance.");
                    }
                }

                //	Open source document
                object fileName = sourceFileName;
                // Only the file name is passed; every optional COM parameter gets Type.Missing by
                // ref, as the interop signature requires.
                wordDocument = wordApplication.Documents.Open(
                    ref fileName,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing,
                    ref missing);

                //	Check
                if (wordDocument != null)
                {
                    Log("Succeeded to open Word document - \"" + sourceFileName + "\".");

                    //	Save as exported path
                    object exportedFileName = temporaryPathName + "RtfToHtmlConvert\\word.htm";
                    // Saves as HTML to word.htm in the same folder, which is the path
                    // ConvertProgress reads next.
                    object format = WdSaveFormat.wdFormatHTML;
                    wordDocument.SaveAs(ref exportedFileName,
                        ref format,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing,
                        ref missing);
                    Log("Succeeded to save RTF file as HTML.");

                    //	Set result
                    result = true;
                }
                else
                {
                    Log("Failed to open Word document - \"" + sourceFileName + "\".");
                    result = false;
                }
            }
            catch (System.Exception ex)
            {
                Log(ex.Message);
                Log("Failed to save RTF file as HTML.");
            }
            finally
            {
                //	Close source document
                try
                {
                    // The source is closed without saving, even after an error.
                    // ReleaseWordInstance then quits Word, so each conversion starts a fresh
                    // instance.
                    if (wordDocument != null)
                    {
                        object saveOption = WdSaveOptions.wdDoNotSaveChanges;
                        wordDocument.Close(ref saveOption, ref missing, ref missing);
                        wordDocument = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log(ex.Message);
                }

                //	Release Word instance
                ReleaseWordInstance();
            }

            //	Return
            return result;
        }

        // Remove image stream in RTF.
        // A flag stops the loop when no complete image group is found.
        private string RemoveRtfImages(string rawRtfText)
        {
            // Each pass removes the first "{\pict" group. The scan counts braces from just after
            // the opening one, and a backslash skips the next character so escaped braces are not
            // counted. Example "a{\pict{x}}b": start 1, the braces at 7, 9 and 10 take the count
            // 1→2→1→0, and ++i leaves i at 11. The decrement makes it 10, and Remove(1, 10) gives
            // "ab".
            string rtfText = rawRtfText;
            bool goon = true;
            // goon stays false when the scan reaches the end with braces still open. The loop then
            // stops and leaves that group and any later ones in place.
            while (rtfText.IndexOf("{\\pict") != -1 && (goon != false))
            {
                // To avoid infinite loop
                goon = false;
                int start = rtfText.IndexOf("{\\pict");
                int i = start + 1, braceNum = 1;
                for (; i < rtfText.Length && braceNum > 0; ++i)
                {
                    if (rtfText[i] == '\\') i ++;
                    else if (rtfText[i] == '{') braceNum ++;
                    else if (rtfText[i] == '}') braceNum --;
                }

                if (braceNum == 0)
                {
                    i = i - 1; // Decrease i one count, to remove tail '}'
                    goon = true;
                    rtfText = rtfText.Remove(start, i - start + 1);
                }
            }
            return rtfText;
        }

        // Quit instance of Word
        private void ReleaseWordInstance()
        {
            // The field is cleared only when Quit succeeds. If Quit throws, the old reference
            // stays and the next SaveAsHtml reuses it instead of creating a new instance.
            if (wordApplication != null)
            {
                try
                {
                    //	Place holder
                    object missing = System.Type.Missing;

                    //	Quit
                    object saveOption = WdSaveOptions.wdDoNotSaveChanges;
                    wordApplication.Quit(
                        ref saveOption,
                        ref missing,
                        ref missing);

                    wordApplication = null;
                }
                catch (System.Exception ex)
                {
                    Log(ex.Message);
                    Log("Failed to release Word instance.");
                }
            }
        }

        // Convert
        public bool DoConvert(string rtfText, string temporaryPathName, out string htmlContent)
        {
            Log("Converting RTF text to HTML...");

            //
            // Initiation
            //
            htmlContent = "";
            // A second call made while an earlier call is still waiting on this instance returns
            // false at once, with an empty htmlContent.
            if (isConverting)
            {
                Log("Another conversion is already running.");
                return false;
            }
            isConverting = true;
            this.rtfText = RemoveRtfImages(rtfText);
            this.temporaryPathName = temporaryPathName;
            // temporaryPathName must be non-empty, because the last character is indexed.
            // "C:\Temp" becomes "C:\Temp\", so the work folder is "C:\Temp\RtfToHtmlConvert\".
            if (this.temporaryPathName[this.temporaryPathName.Length - 1] != '\\')
            {
                this.temporaryPathName = this.temporaryPathName + '\\';
            }

            //
            // Run a thread - using STA to support clipboard in MTA Thread and prevent COM Exception
            //
            Log("Creating convert thread...");
            Thread th = new Thread(new ThreadStart(ConvertProgress));
            th.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the process alive if the process exits while
            // a conversion is stuck.
            th.IsBackground = true;
            // The flag is reset before Start, so a true left over from an earlier conversion is
            // not taken as this one's result.
            convertThreadComplete = false;
            th.Start();

            //
            // Wait for the thread to complete
            //
            int i = 0;
            // The flag is checked before each one-second sleep, for at most convertTimeout (60)
            // checks. Completion during the 60th sleep is not checked again, because i becomes 60
            // and the loop ends, so the timeout branch below runs.
            for (; convertThreadComplete == false && i < convertTimeout; i++)
            {
                Log("Conversion not finished. Waiting for 1000ms (" + (i + 1).ToString() + ")...");
                Thread.Sleep(1000);
            }
            if (i >= convertTimeout)
            {
                Log("RTF to HTML conversion timeout.");
                // The worker is aborted and the busy flag is cleared, so a later DoConvert call
                // can start a new conversion.
                th.Abort();
                this.isConverting = false;
                return false;
            }

            //
            // Get conversion result and release conversion lock
            //
            Log("RTF to HTML conversion Finished.");
            // The out parameter is copied from the field, which holds the HTML the worker read
            // back.
            htmlContent = this.htmlContent;
            this.isConverting = false;
            return true;
        }
    }
}
