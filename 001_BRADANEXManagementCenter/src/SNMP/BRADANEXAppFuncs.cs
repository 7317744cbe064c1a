/*
 * Reads the layout of an analyzer device over SNMP into nested hashtables and clears port logs,
 * using the OID helpers of BRADANEXBasics. SetAllInputInfos must run before InpInfos holds data;
 * after any failure InpInfos is null.
 */
using System;
using System.Collections;

namespace BRADANEX_Management_Center.SNMP
{
    class BRADANEXAppFuncs : BRADANEXBasics
    {
        private Hashtable _inpInfos;

        public BRADANEXAppFuncs(string ip, string readCommunity, string writeCommunity, string mibPath)
            : base(ip, readCommunity, writeCommunity, mibPath) { }

        public Hashtable InpInfos
        {
            get { return _inpInfos; }
            set { _inpInfos = value; }
        }

        public void SetAllInputInfos()
        {

            //__inputInfos (0) should be site Name
            //__inputInfos(1)(1) should be Name
            //__inputInfos(1)(2) should Type
            //__inputInfos(1)(3) should be Config
            //__inputInfos(1)(4) should be LED
            //__inputInfos(1)(5) should be the FolderName
            try
            {
                // The analyzer count from SNMP must parse as an integer, or the catch below sets
                // InpInfos to null.
                int i = int.Parse(GetAnalyzerCount());

                Hashtable hsh = new Hashtable();
                hsh.Add(0, GetSiteName());
                for (int an = 1; an <= i; an++)
                {
                    string retSt = GetAnalyzerMACs(an);

                    //Oid extract -> MAC address
                    string oid = GetOidFromToken(retSt);

                    Hashtable hs = new Hashtable();
                    // Ports are read from 4 down to 1, and each port's table is stored under its
                    // port number in the analyzer table.
                    for (int k = 4; k >= 1; k--)
                    {
                        Hashtable retVal = GetAllInformation(oid, k);
                        Hashtable hs1 = new Hashtable();
                        // The reply is read by keys 1 to 6, in the order of the OIDs built in
                        // GetAllInformation.
                        hs1.Add("Name", ((Hashtable)retVal[1])["value"]);
                        hs1.Add("Type", ((Hashtable)retVal[2])["value"]);
                        hs1.Add("Config", ((Hashtable)retVal[3])["value"]);
                        hs1.Add("LED", ((Hashtable)retVal[4])["value"]);
                        hs1.Add("FolderName", ((Hashtable)retVal[5])["value"]);

                        //checking special string
                        if (hs1["FolderName"].ToString() == "MAC Address")
                        {
                            hs1["FolderName"] = retSt;
                        }

                        hs1.Add("AnalyzerId", an);
                        // Keeps the second-to-last UTF-8 byte of the bitfield value as a decimal
                        // string; for example, a value "AB" gives bytes 65 and 66 and stores "65".
                        // A value of fewer than two bytes throws, and the whole result becomes
                        // null.
                        byte[] bin = System.Text.Encoding.UTF8.GetBytes(((Hashtable)retVal[6])["value"].ToString());
                        hs1.Add("AnalyzerPortBitfield", bin[bin.Length - 2].ToString());

                        hs.Add(k, hs1);
                    }
                    hsh.Add(an, hs);
                }
                _inpInfos = hsh;
            }
            catch
            {
                // Any error in any analyzer or port discards everything already read.
                _inpInfos = null;
            }
        }

        /// <summary>
        /// Looks up the analyzer's MAC value, turns it into the OID part and writes the clear
        /// command for the given port.
        /// </summary>
        public void ClearLogs(int portId, int analyzerId)
        {
            //Get Oid for the MAC Address
            string mac = GetAnalyzerMACs(analyzerId);
            mac = GetOidFromToken(mac);

            SetClearLogs(mac, portId);
        }
    }
}
