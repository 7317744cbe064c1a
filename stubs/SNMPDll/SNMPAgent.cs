// Stand-in for the outside SNMP library SNMPDll, with only the members this program calls. It hands
// the work on to net-snmp's command-line tools (snmpget, snmpset, snmpwalk from Debian's package
// snmp): SNMP v2c on UDP port 161, one second and no retry, so a dead device fails fast.
using System;
using System.Collections;
using System.Diagnostics;

namespace SNMPDll
{
    public enum SNMPOIDType
    {
        Integer
    }

    public class SNMPAgent
    {
        private string _ip;
        private string _readCommunity;
        private string _writeCommunity;

        public SNMPAgent(string ip, string readCommunity, string writeCommunity)
        {
            _ip = ip;
            _readCommunity = readCommunity;
            _writeCommunity = writeCommunity;
        }

        /// <summary>
        /// Reads all objects in one request. The result is keyed 1..n in request order, each entry
        /// a Hashtable whose "value" is a number for an INTEGER and text (one character a byte)
        /// for an OCTET STRING.
        /// </summary>
        public Hashtable getValues(SNMPObject[] objects)
        {
            string oids = string.Empty;
            foreach (SNMPObject obj in objects)
                oids += " " + obj.Oid;
            string[] lines = Run("snmpget", _readCommunity, "-Oqvx", oids);
            Hashtable values = new Hashtable();
            for (int i = 0; i < objects.Length; i++)
            {
                Hashtable entry = new Hashtable();
                entry.Add("value", ParseValue(lines[i]));
                values.Add(i + 1, entry);
            }
            return values;
        }

        public void setValue(SNMPObject obj, SNMPOIDType type, int value)
        {
            Run("snmpset", _writeCommunity, "-Oqv", " " + obj.Oid + " i " + value);
        }

        /// <summary>
        /// Walks the subtree: keyed 1..n in walk order, each entry holding "oid" and "value".
        /// </summary>
        internal Hashtable Walk(string oid)
        {
            Hashtable values = new Hashtable();
            foreach (string line in Run("snmpwalk", _readCommunity, "-Onqx", " " + oid))
            {
                int space = line.IndexOf(' ');
                Hashtable entry = new Hashtable();
                entry.Add("oid", line.Substring(0, space));
                entry.Add("value", ParseValue(line.Substring(space + 1)));
                values.Add(values.Count + 1, entry);
            }
            return values;
        }

        internal string Syntax(string oid)
        {
            string line = Run("snmpget", _readCommunity, "-Ov", " " + oid)[0];
            return line.Substring(0, line.IndexOf(':'));
        }

        /// <summary>
        /// Runs one net-snmp tool against the agent and returns its output lines; no answer, an
        /// error status or a missing object throws with net-snmp's message.
        /// </summary>
        internal string[] Run(string tool, string community, string format, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(tool,
                "-v2c -c \"" + community + "\" " + format + " --hexOutputLength=0 -t 1 -r 0 " + _ip + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                string[] lines = output.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (process.ExitCode != 0)
                    throw new Exception(error.Trim());
                foreach (string line in lines)
                    if (line.StartsWith("No Such") || line.StartsWith("No more"))
                        throw new Exception(line);
                return lines;
            }
        }

        /// <summary>
        /// "2" gives the number 2; "\"4C 61 62 \"" (an OCTET STRING in hex) gives "Lab".
        /// </summary>
        private static object ParseValue(string text)
        {
            int number;
            if (int.TryParse(text, out number))
                return number;
            if (!text.StartsWith("\""))
                return text;
            string value = string.Empty;
            foreach (string hex in text.Trim('"').Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                value += (char)Convert.ToByte(hex, 16);
            return value;
        }
    }
}
