/*
 * Holds the SNMP OID prefixes of a device and builds full OIDs from them, reading and writing
 * values through SNMPBasics. Table-entry prefixes end in a dot, and the caller's index is appended
 * to them; port OIDs are made from prefix, MAC part and port number.
 */
using System.Collections;

namespace BRADANEX_Management_Center.SNMP
{
    class BRADANEXBasics : SNMPBasics
    {
        /*hash of basic OID-Values */
        private Hashtable DVMOIDS = new Hashtable();

        public BRADANEXBasics(string ip, string readCommunity, string writeCommunity, string mibPath)
            :base(ip, readCommunity, writeCommunity, mibPath)
        {
            DVMOIDS.Add("AnalyzerCount", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.1.0");
            DVMOIDS.Add("AnalyzerMACs", "1.3.6.1.4.1.2566.127.1.1.157.3.1.2.2.1.2.");
            DVMOIDS.Add("SiteName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.1.1.0");
            DVMOIDS.Add("PortInputName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.5.");
            DVMOIDS.Add("PortType", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.3.");
            DVMOIDS.Add("PortConfig", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.4.");
            DVMOIDS.Add("PortLED", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.20.");
            DVMOIDS.Add("AnalyzerPortFolderName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.6.");
            DVMOIDS.Add("ClearLogs", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.3.9.1.2.");
            DVMOIDS.Add("AnalyzerPortBitfield", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.21.");
        }

        /// <summary>
        /// Returns the raw SNMP value as a string; BRADANEXAppFuncs parses it as an integer.
        /// </summary>
        public string GetAnalyzerCount()
        {
            return GetSimpleSNMPValue(DVMOIDS["AnalyzerCount"].ToString());
        }

        public string GetAnalyzerMACs(int analNo)
        {
            return GetSimpleSNMPValue(DVMOIDS["AnalyzerMACs"] + analNo.ToString());
        }

        public string GetSiteName()
        {
            return GetSimpleSNMPValue(DVMOIDS["SiteName"].ToString());
        }

        /// <summary>
        /// Builds the same OID as GetAnalyzerMACs.
        /// </summary>
        public string GetAnalyzerMACAddress(int macNo)
        {
            return GetSimpleSNMPValue(DVMOIDS["AnalyzerMACs"] + macNo.ToString());
        }


        /*options are:  PortInputName,  PortType,  PortConfig,  PortLED, AnalyzerPortFolderName */
        public Hashtable GetAllInformation(string mac, int portNo)
        {
            // The order of these six OIDs sets the order in which callers read the reply, under
            // keys 1 to 6.
            string[] oids = new string[6];

            oids[0] = DVMOIDS["PortInputName"] + mac + portNo;
            oids[1] = DVMOIDS["PortType"] + mac + portNo;
            oids[2] = DVMOIDS["PortConfig"] + mac + portNo;
            oids[3] = DVMOIDS["PortLED"] + mac + portNo;
            oids[4] = DVMOIDS["AnalyzerPortFolderName"] + mac + portNo;
            oids[5] = DVMOIDS["AnalyzerPortBitfield"] + mac + portNo;
            return GetMultiVals(oids);
        }

        public void SetClearLogs(string mac, int portNo)
        {
            // Writes the integer 1 to the port's clear-logs entry.
            this.SetIntValue(DVMOIDS["ClearLogs"] + mac + portNo, 1);
        }        
    }
}
