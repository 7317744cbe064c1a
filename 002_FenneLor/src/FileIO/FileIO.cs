using System;
using System.IO;
using System.Windows.Forms;

namespace FenneLor.FileIO
{
    /// <summary>
    /// This class deals with all the I/O.
    /// </summary>
    class FileIO
    {
        /// <summary>
        /// Each file name starts with a slash because it is appended directly to
        /// Application.StartupPath, which has no trailing separator.
        /// </summary>
        private const string CURRENT_LOG_FILE = "/current.log";
        private const string OLD_LOG_FILE = "/old.log";
        private const string START_FILE = "/start.conf";

        /// <summary>
        /// returns all lines of the given file.
        /// </summary>
        /// <returns></returns>
        public string[] GetFileEntries(string fName)
        {  
            return File.ReadAllLines(fName);
        }
        
        /// <summary>
        /// writes the entries to the file.
        /// </summary>
        /// <param name="fName"></param>
        /// <param name="entries"></param>
        public void WriteToFile(string fName, string[] entries)
        {
            
            //write the configfile to the file we've just provided
            File.WriteAllLines(fName,entries);
        }

        /// <summary>
        /// Keeps start.conf as two lines: the start-up map file on line one and the running flag
        /// ("1" or "0") on line two. The map line is only written when the file exists but is
        /// empty.
        /// </summary>
        public void WriteRunStatus(bool status, string mapFile)
        {
            try
            {
                // A missing start.conf throws here and lands in the catch, so the status is not
                // written and the user only sees a message box.
                string[] oldFileEntries = File.ReadAllLines(Application.StartupPath + START_FILE);
                string[] newFileEntries;

                //write the info to the given file:
                if (oldFileEntries.Length > 1)
                {
                    // Extra lines past the second are left in place and written back unchanged.
                    if (status) oldFileEntries[1] = "1";
                    else oldFileEntries[1] = "0";
                }
                else
                {
                    // A one-line file keeps its map entry and gains the status line; mapFile is
                    // ignored in this case.
                    if (oldFileEntries.Length == 1)
                    {
                        newFileEntries = new string[2];
                        newFileEntries[0] = oldFileEntries[0];
                        newFileEntries[1] = (status ? "1" : "0");
                        oldFileEntries = newFileEntries;
                    }
                    else
                    {
                        newFileEntries = new string[2];
                        newFileEntries[0] = mapFile;
                        newFileEntries[1] = (status ? "1" : "0");
                        oldFileEntries = newFileEntries;
                    }
                }

                File.WriteAllLines(Application.StartupPath + START_FILE, oldFileEntries);
            }
            catch
            {
                MessageBox.Show("The current running status could not be saved.");
            }
        }

        /// <summary>
        /// Writes a log entry into the logfile. (It appends the new entry at the end of the file!)
        /// </summary>
        /// <param name="entry"></param>
        public void WriteLogFile(string entry)
        {
            StreamWriter writeStream;
            try
            {
                try
                {
                    // Rotation keeps at most two files: once current.log passes 1048576 bytes (1
                    // MB) it replaces old.log, and the entry below starts a new current.log.
                    FileInfo currentLogFile = new FileInfo(Application.StartupPath + CURRENT_LOG_FILE);

                    //save 1Mb per logfile
                    if (currentLogFile.Exists && currentLogFile.Length > 1048576)
                    {
                        // old.log is deleted first because MoveTo throws when the target already
                        // exists. File.Delete does not throw when the file is missing.
                        File.Delete(Application.StartupPath + OLD_LOG_FILE);
                        currentLogFile.MoveTo(Application.StartupPath + OLD_LOG_FILE);
                    }
                }
                finally
                {
                    // In the finally block, the entry is still appended when the size check or the
                    // rotation throws, but the rotation error then goes to the outer catch.
                    writeStream = new StreamWriter(Application.StartupPath + CURRENT_LOG_FILE, true);
                    writeStream.WriteLine(entry);
                    writeStream.Close();
                }
            }
            catch(Exception ex)
            {
                throw new Exception("There was an error while writing the log-file. No logs written.\n"+ex.Message);
            }
        }

        /// <summary>
        /// Reads the current logfile.
        /// </summary>
        /// <returns></returns>
        public string[] ReadLogFile()
        {
            // Lines come back newest first, so index 0 is the last entry written.
            string[] log = new string[0];
            try
            {
                log = File.ReadAllLines(Application.StartupPath + CURRENT_LOG_FILE);
                
                //reverse the order so the newest entry can be written at top.
                Array.Reverse(log);
                
            }
            catch (FileNotFoundException notFound)
            {
                throw new Exception("The log file was not found.");
            }
            catch(Exception ex)
            {
                throw new Exception("The log file could not be opened: "+ex.Message);
            }

            return log;
        }

        /// <summary>
        /// Returns the literal "0" both for an empty log and on a read error, so callers cannot
        /// tell those cases apart from a real entry.
        /// </summary>
        public string ReadLastLog()
        {
            string entry = String.Empty;

            try
            {
                string[] log = File.ReadAllLines(Application.StartupPath + CURRENT_LOG_FILE);
                //get the last entry
                if (log.Length == 0)
                    entry = "0";
                else
                    entry = log[log.Length - 1];
            }
            catch (Exception ex)
            {
                MessageBox.Show("The last log entry could not be read.");
                entry = "0";
            }

            return entry;
        }
    }
}
