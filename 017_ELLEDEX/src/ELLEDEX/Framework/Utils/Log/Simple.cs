/*
 * Appends lines to a text log file and opens and closes the file for each line, so the file is not
 * held open between writes. Each line has the form "date;HH:mm:ss.fff=message" unless timestamps
 * are switched off. Enabled gates all writing. The parameterless constructor uses "log.txt",
 * resolved against the current directory.
 */
using System.IO;
using System;

namespace ELLEDEX.Framework.Utils.Log
{
    public sealed class Simple
    {
        private string FileName;
        private bool NoTimestamp;
        private bool __Enabled = true;

        public Simple()
            : this("log.txt")
        {
        }

        /// <summary>
        /// Appends to an existing file; only the three-argument constructor with replaceFile true
        /// starts with an empty file.
        /// </summary>
        public Simple(string fileName, bool noTimestamp = false)
            : this(fileName, false, noTimestamp)
        {
        }

        public Simple(string fileName, bool replaceFile, bool noTimestamp = false)
        {
            FileName = fileName;
            NoTimestamp = noTimestamp;
            if (replaceFile)
            {
                // Deletion errors are swallowed: the false result from deleteFile is not checked,
                // so later writes append to the old file.
                deleteFile();
            }
        }

        public bool Enabled
        {
            get { return __Enabled; }
            set { __Enabled = value; }
        }

        /// <summary>
        /// One-off write through a throwaway instance, with timestamps on and appending to the
        /// file.
        /// </summary>
        public static void WriteToFile(string fileName, string message)
        {
            Simple m = new Simple(fileName);
            m.Write(message);
        }

        public void Write(String Message)
        {
            if (!Enabled)
                return;

            writeToFile(Message);
        }

        private bool deleteFile()
        {
            try
            {
                File.Delete(this.FileName);
            }
            catch
            {
                return false;
            }

            return true;
        }

        private void writeToFile(string Message)
        {
            if (!Enabled)
                return;

            // FileMode.Append creates the file when it is missing. Disposing the writer flushes
            // the line and closes the file before Write returns. An I/O failure here propagates to
            // the caller.
            using (FileStream file = new FileStream(this.FileName, FileMode.Append, FileAccess.Write))
            {
                using (StreamWriter stream = new StreamWriter(file))
                {
                    if (stream == null)
                        return;
                    stream.WriteLine(formatMessage(Message));
                }
            }

        }

        /// <summary>
        /// Takes the date from DateTime.Today in the current culture's short format, then adds ';',
        /// the time from getTime and '='.
        /// </summary>
        private string formatMessage(string Message)
        {
            
            if (this.NoTimestamp)
            {
                return Message;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder(DateTime.Today.ToShortDateString());
            sb.Append(";").Append(getTime()).Append("=");
            sb.Append(Message);
            return sb.ToString();
        }

        /// <summary>
        /// Zero-pads each part by hand: 9:05:03 with 7 ms gives "09:05:03.007", and 14:30:12 with
        /// 45 ms gives "14:30:12.045".
        /// </summary>
        private string getTime()
        {
            string ret = String.Empty;
            DateTime now = DateTime.Now;
            if (now.Hour < 10)
                ret += "0";
            ret += now.Hour.ToString();
            if (now.Minute < 10)
                ret += ":0" + now.Minute.ToString();
            else
                ret += ":" + now.Minute.ToString();
            if (now.Second < 10)
                ret += ":0" + now.Second.ToString();
            else
                ret += ":" + now.Second.ToString();
            if (now.Millisecond < 10)
                ret += ".00" + now.Millisecond.ToString();
            else if (now.Millisecond < 100)
                ret += ".0" + now.Millisecond.ToString();
            else
                ret += "." + now.Millisecond.ToString();
            return ret;
        }
    }
}
