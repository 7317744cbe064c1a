/*
 * Keeps application state in files in the program's startup folder. One is a start config whose
 * first line holds a map file and whose second line holds a "1"/"0" running flag. The other is a
 * text log that is rotated into a single backup once it grows past 1 MiB. The log can be read back
 * either newest line first or as just its last line, and "0" stands in when that line is missing.
 * Failures either show a message box or are rethrown as plain exceptions that carry the inner
 * message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace BRADANEX_Management_Center.FileIO
{
    class FileIO
    {
        private const string CURRENT_LOG_FILE = "/current.log";
        private const string OLD_LOG_FILE = "/old.log";
        private const string START_FILE = "/start.conf";

        public void WriteRunStatus(bool status, string mapFile)
        {
            try
            {
                // If start.conf is missing, ReadAllLines throws, so the catch shows a message and
                // no file is created.
                string[] fileEntries = File.ReadAllLines(Application.StartupPath + START_FILE);
                // With three or more lines, only the second is replaced; for example, "a.map",
                // "1", "x" with status false becomes "a.map", "0", "x".
                if (fileEntries.Length > 1)
                {
                    if (status)
                        fileEntries[1] = "1";
                    else
                        fileEntries[1] = "0";
                }
                else if (fileEntries.Length == 1)
                {
                    // A single existing line is kept as the map entry, and mapFile is ignored
                    // here.
                    fileEntries = new string[2] {fileEntries[0], (status)? "1" : "0"};
                }
                else
                {
                    // Only an empty file takes its first line from mapFile.
                    fileEntries = new string[2] { mapFile, (status) ? "1" : "0" };
                }

                File.WriteAllLines(Application.StartupPath + START_FILE, fileEntries);

            }
            catch
            {
                MessageBox.Show("The current running status could not be saved.");
            }

        }


        public void WriteLogFile(string entry)
        {
            try
            {
                // The append sits in finally, so a failed rotation still writes the entry; the
                // rotation error is then rethrown wrapped by the outer catch.
                try
                {
                    FileInfo oldFile = new FileInfo(Application.StartupPath + CURRENT_LOG_FILE);
                    // The size is checked before appending, so current.log can end up larger than
                    // 1,048,576 bytes by one entry.
                    if (oldFile.Exists && oldFile.Length > (1024 * 1024)) //if old file greater 1Mb
                    {
                        // The existing old.log is removed first so that MoveTo has a free target
                        // name.
                        File.Delete(Application.StartupPath + OLD_LOG_FILE); //delete old file (old.log)
                        oldFile.MoveTo(Application.StartupPath + OLD_LOG_FILE); //move current.log to old.log
                    }
                }
                finally
                {
                    //open current log file and append
                    StreamWriter sw = new StreamWriter(Application.StartupPath + CURRENT_LOG_FILE, true);

                    sw.WriteLine(entry);
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("There was an error while writing the log-file. No logs written.\n" + e.Message);
            }
        }

        public string[] ReadLogFile()
        {
            string[] fileEntries = new string[0];
            try
            {
                fileEntries = File.ReadAllLines(Application.StartupPath + CURRENT_LOG_FILE);
                // Reversing gives newest-first order, because entries are appended at the end.
                Array.Reverse(fileEntries);
            }
            catch (FileNotFoundException)
            {
                throw new Exception("The log file was not found.");
            }
            catch (Exception e)
            {
                throw new Exception("The log file could not be opened: " + e.Message);
            }
            return fileEntries;
        }

        public string ReadLastLog()
        {
            string val = string.Empty;

            //open current log file, read last line

            try
            {
                string[] fileEntries = File.ReadAllLines(Application.StartupPath + CURRENT_LOG_FILE);
                // An empty log and an unreadable log both yield "0", so callers cannot tell them
                // apart.
                if (fileEntries.Length == 0)
                    val = "0";
                else
                    val = fileEntries[fileEntries.Length-1];
            }
            catch (Exception)
            {
                MessageBox.Show("The last log entry could not be read.");
                val = "0";
            }

            return val;

        }

        public void ClearFile(string path)
        {
            // The path is used as given, not relative to the startup folder; an existing file is
            // truncated to zero length.
            File.WriteAllText(path, "");
        }

    }
}
