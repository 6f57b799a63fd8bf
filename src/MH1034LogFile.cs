/*
 * Appends progress text to one log file. Initialize writes a banner of '#' separator lines around
 * the path, long date and long time, then marks the log usable. Until Initialize succeeds, every
 * write method returns without touching the disk. Each write opens the file in append mode,
 * writes, and disposes the writer, so no handle is held between calls. Write failures are
 * swallowed silently; only Initialize reports a failure, through a message box.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace MH1034DLL
{
    class MH1034LogFile
    {
        private string msLogFile;
        /// <summary>
        /// Set true only after the banner has been written; it gates all four write methods.
        /// </summary>
        private Boolean mbValidLogFile;

        public MH1034LogFile()
        {
            msLogFile = null;
            mbValidLogFile = false;
        }


        public void Initialize(string sLogFile)
        {
            // The copy happens before the try, so a null path throws to the caller instead of
            // reaching the message box.
            msLogFile = String.Copy(sLogFile);
            try
            {
                String sLFName = string.Format("Log File: {0}", sLogFile);
                String sSeparator = "";
                // The separator is as long as the path line, e.g. "a.log" gives "Log File: a.log"
                // (15 chars) and 15 '#'.
                sSeparator = sSeparator.PadRight(sLFName.Length, '#');
                DateTime dtNow = DateTime.Now;
                String sDateLine = string.Format("Date: {0}", dtNow.ToLongDateString());
                String sTimeLine = string.Format("Time: {0}", dtNow.ToLongTimeString());

                if (File.Exists(msLogFile))
                {
                    using (StreamWriter sw = File.AppendText(msLogFile))
                    {
                        // Writing NewLine through WriteLine emits two line breaks, separating the
                        // new banner from earlier runs' content.
                        sw.WriteLine(Environment.NewLine);
                        sw.WriteLine(sSeparator);
                        sw.WriteLine(sLFName);
                        sw.WriteLine(sDateLine);
                        sw.WriteLine(sTimeLine);
                        sw.WriteLine(sSeparator);
                    }

                }
                else
                {
                    // CreateText makes a new file, so no leading gap is needed before the banner.
                    using (StreamWriter sw = File.CreateText(msLogFile))
                    {
                        sw.WriteLine(sSeparator);
                        sw.WriteLine(sLFName);
                        sw.WriteLine(sDateLine);
                        sw.WriteLine(sTimeLine);
                        sw.WriteLine(sSeparator);

                    }
                }
                // Reached only if the banner write did not throw.
                mbValidLogFile = true;
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("Unable to Open/Create file: \n{0}.\n\n", sLogFile);
                sb.AppendFormat("Error: {0}\n\n", ex.Message);
                sb.Append("Please check folder write permissions. No Error Log will be kept.");

                System.Windows.Forms.MessageBox.Show(sb.ToString(), "File Create Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The flag is not set here, so later writes do nothing and the program keeps
                // running without a log.
                return; 
            }
        }   //    End of Log File Initialize

        public void WriteLine(string sText)
        {
            if (!mbValidLogFile){ return;  }
            try
            {
                // The file is reopened for each call, so each line is on disk once the writer is
                // disposed.
                using (StreamWriter sw = File.AppendText(msLogFile))
                {
                    sw.WriteLine(sText);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        public void WriteLineTimeStamp(string sText)
        {
            if (!mbValidLogFile) { return; }
            try
            {
                DateTime dateNow = DateTime.Now;
                string sDateAndTime = "";
                // Builds a prefix shaped like "[yyyy-MM-dd HH:mm:ss:fff] ", with a 24-hour clock
                // and a colon before the milliseconds.
                string sTemp = string.Format("[{0}-{1}-{2} ", dateNow.Year.ToString(), dateNow.Month.ToString("00"), dateNow.Day.ToString("00"));
                sDateAndTime += sTemp;
                sTemp = string.Format("{0}:{1}:", dateNow.Hour.ToString("00"), dateNow.Minute.ToString("00"));
                sDateAndTime += sTemp;
                sTemp = string.Format("{0}:{1}] ", dateNow.Second.ToString("00"), dateNow.Millisecond.ToString("000"));
                sDateAndTime += sTemp;
                sDateAndTime += sText;

                using (StreamWriter sw = File.AppendText(msLogFile))
                {
                    sw.WriteLine(sDateAndTime);
                }
            }
            catch (Exception)
            {
                return;
            }
        } // End of Write Line Time Stamp

        /// <summary>
        /// Same prefix as WriteLineTimeStamp but with no line terminator, so a following Write or
        /// WriteLine continues the same line.
        /// </summary>
        public void WriteTimeStamp(string sText)
        {
            if (!mbValidLogFile) { return; }
            try
            {

                DateTime dateNow = DateTime.Now;
                string sDateAndTime = "";
                string sTemp = string.Format("[{0}-{1}-{2} ", dateNow.Year.ToString(), dateNow.Month.ToString("00"), dateNow.Day.ToString("00"));
                sDateAndTime += sTemp;
                sTemp = string.Format("{0}:{1}:", dateNow.Hour.ToString("00"), dateNow.Minute.ToString("00"));
                sDateAndTime += sTemp;
                sTemp = string.Format("{0}:{1}] ", dateNow.Second.ToString("00"), dateNow.Millisecond.ToString("000"));
                sDateAndTime += sTemp;
                sDateAndTime += sText;
                 
                using (StreamWriter sw = File.AppendText(msLogFile))
                {
                    sw.Write(sDateAndTime);
                }
            }
            catch (Exception)
            {
                return;
            }

        }  // End of Write Time Stamp

        /// <summary>
        /// No terminator is added; the caller ends the line with WriteLine.
        /// </summary>
        public void Write(string sText)
        {
            if (!mbValidLogFile) { return; }
            try
            {
                using (StreamWriter sw = File.AppendText(msLogFile))
                {
                    sw.Write(sText);
                }
            }
            catch (Exception)
            {
                return;
            }
        } // End of Write 
    }   // End of Class MH1034Logfile
}
