#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace FenneLor.SNMP
{	
	/// <summary>
	/// Wraps the device OIDs and reads or writes single values through the inherited SNMP helpers.
	/// Scalar OIDs end in ".0". Table OIDs end in "." and the caller completes them with an index.
	/// </summary>
	internal class BRADANEXBasics : SNMPBasics
	{				
		#region OID's	/// OID's of the BRADANEX
		/// <summary>
		/// Keys are looked up by literal name in the methods below. A missing key gives null, which
		/// throws wherever ToString is called on it.
		/// </summary>
		private Hashtable DVMOIDS = new Hashtable();		
		#endregion
		
		#region Constructor	/// The constructor which calls the Constructor of BasicSNMP
		/// <summary>
		/// The constructor which calls the Constructor of BasicSNMP
		/// </summary>
		/// <param name="ip">The IP-address of the BRADANEX to communicate</param>
		/// <param name="readCommunity">The community string used for SNMP-Messages (GET, GETBULK)</param>
		/// <param name="writeCommunity">The community string used for SNMP-Messages SET</param>
		/// <param name="mibPath">The path, where the BRADANEX-MIBs are located</param>
		public BRADANEXBasics(string ip, string readCommunity, string writeCommunity, string mibPath) : base(ip, readCommunity, writeCommunity, mibPath)
		{
			//The OIDs used for this application are added to the OID-Hashtable			
			DVMOIDS.Add("PortName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.1.0");
			DVMOIDS.Add("AnalyzerCount", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.1.0");
			// Completed with the analyzer number, so analyzer 3 gives this prefix followed by "3".
			DVMOIDS.Add("AnalyzerMACs", "1.3.6.1.4.1.2566.127.1.1.157.3.1.2.2.1.2.");
			DVMOIDS.Add("SiteName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.1.1.0");
			// The port columns below are indexed by the analyzer MAC in OID form, followed
			// directly by the port number.
			DVMOIDS.Add("PortInputName",		".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.5.");
			DVMOIDS.Add("PortType",				".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.3.");
			DVMOIDS.Add("PortConfig",			".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.4.");
			DVMOIDS.Add("PortLED",				".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.20.");
			DVMOIDS.Add("AnalyzerPortFolderName", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.6.");
			// This column is written, not read: SetClearLogs sets it to 1.
			DVMOIDS.Add("ClearLogs", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.3.9.1.2.");
			DVMOIDS.Add("AnalyzerPortBitfield", ".1.3.6.1.4.1.2566.127.1.1.157.3.1.2.5.1.21.");
		}
		#endregion
		#region Functions		
		#region GET	/// Following are functions to communicate with the BRADANEX or to ask the BRADANEX about its current state.
		///////////////////// ------------ GET ------------

		/// <summary>
		/// Gets the OID of the Port Name value of the BRADANEX.
		/// </summary>
		/// <returns>BRADANEX's OID of the Port Name value.</returns>
		public string GetPortNameOID()
		{
			return DVMOIDS["PortName"].ToString();		
		}

		
		/// <summary>
		/// Gets the Port Name value.
		/// </summary>
		/// <returns>BRADANEX Port Name.</returns>
		public string GetPortName()
		{
			return GetSimpleSNMPValue((string)DVMOIDS["PortName"]);
		}
		
		#region analyzer
		//Following functions are needed to read all values, types, configs etc from the BRADANEX and to save them in hashtables.

		/// <summary>
		/// Gets the OID of the digital monitoring points count.
		/// </summary>
		/// <returns>The OID of the digital monitoring points count.</returns>
		public string GetAnalyzerCountOID()
		{
			return DVMOIDS["AnalyzerCount"].ToString();
		}
		
		
		/// <summary>
		/// Gets the digital monitoring point count.
		/// </summary>
		/// <returns>The digital monitoring point count.</returns>
		public string GetAnalyzerCount()
		{
			return (GetSimpleSNMPValue((string)DVMOIDS["AnalyzerCount"]));
		}
		
		
		/// <summary>
		/// Gets the OID of the MAC address value of any monitoring point.
		/// </summary>
		/// <param name="analNo">The number of the digital monitoring point which should be requested.</param>
		/// <returns>The OID of the digital monitoring point MAC address value.</returns>
		public string GetAnalyzerMACsOID(int analNo)
		{
			// analNo is appended with no separator, so the prefix must end in a dot. Analyzer 3
			// gives "...2.2.1.2.3".
			return (DVMOIDS["AnalyzerMACs"].ToString() + analNo.ToString());
		}
		
		
		/// <summary>
		/// Gets the MAC address value of any monitoring point.
		/// </summary>
		/// <param name="analNo">The number of the digital monitoring point which should be requested.</param>
		/// <returns>The MAC address value of the digital monitoring point.</returns>
		public string GetAnalyzerMACs(int analNo)
		{
			return (GetSimpleSNMPValue(DVMOIDS["AnalyzerMACs"].ToString() + analNo.ToString()));
		}
		
		/// <summary>
		/// Gets the OID of the site name.
		/// </summary>
		/// <returns>The OID of the site name.</returns>
		public string GetSiteNameOID()
		{
			return DVMOIDS["SiteName"].ToString();
		}
		
		
		/// <summary>
		/// Gets the name of the site, which is stored in the BRADANEX.
		/// </summary>
		/// <returns>The site name which is stored in the BRADANEX.</returns>
		public string GetSiteName()
		{
			return GetSimpleSNMPValue((string)DVMOIDS["SiteName"]);
		}
		
		
		/// <summary>
		/// Gets the OID of PortName of any Port on the given digital monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortInputNameOID(string mac, int portNo)
		{
			// mac and portNo are joined with nothing between them, so mac must already end with
			// whatever separator the OID needs. For the same mac and port, each OID method returns
			// exactly the OID its value method queries.
			return DVMOIDS["PortInputName"].ToString() + mac + portNo.ToString();
		}
		
		
		/// <summary>
		/// Gets the Name of the Port of any monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortInputName(string mac, int portNo)
		{
			return GetSimpleSNMPValue(DVMOIDS["PortInputName"].ToString() + mac + portNo.ToString());
		}
		
		
		/// <summary>
		/// Gets the OID of the the PortType of a Port on the given monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortTypeOID(string mac, int portNo)
		{
			return DVMOIDS["PortType"].ToString() + mac + portNo.ToString();
		}
		
		
		/// <summary>
		/// Gets the Type of the Port of any monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortType(string mac, int portNo)
		{
			return GetSimpleSNMPValue(DVMOIDS["PortType"].ToString() + mac + portNo.ToString());
		}
		
		
		/// <summary>
		/// Gets the OID of the PortConfig of any Port on the given digital monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortConfigOID(string mac, int portNo)
		{
			return DVMOIDS["PortConfig"].ToString() + mac + portNo.ToString();
		}
		
		
		/// <summary>
		/// Gets the PortConfig of any PortNumber on the given Monitoringpoint.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortConfig(string mac, int portNo)
		{
			return GetSimpleSNMPValue(DVMOIDS["PortConfig"].ToString() + mac + portNo.ToString());
		}
		
		
		/// <summary>
		/// Gets the OID of the Traffic light (Red, Yellow, Green state) of the Ports state of any given digital monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortLEDOID(string mac, int portNo)
		{
			return DVMOIDS["PortLED"].ToString() + mac + portNo.ToString();
		}
		
		
		/// <summary>
		/// Gets the Traffic light (Red, Yellow, Green state) of the Ports state of any monitoring point.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetPortLED(string mac, int portNo)
		{
			return GetSimpleSNMPValue(DVMOIDS["PortLED"].ToString() + mac + portNo.ToString());
		}
		
		
		/// <summary>
		/// Gets the available Ports for given Analyzer.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public string GetAnalyzerPortBitfield(string mac, int portNo)
		{
			// The raw value is read as text and turned back into UTF-8 bytes. The second-to-last
			// byte is returned as a decimal number, so bytes 0x41, 0x0F, 0x00 give "15".
			string bitfield =  GetSimpleSNMPValue(DVMOIDS["AnalyzerPortBitfield"].ToString()+mac + portNo.ToString()).ToString();
			byte[] encodedBytes = System.Text.Encoding.UTF8.GetBytes(bitfield);
			// Throws IndexOutOfRangeException when the value is shorter than two bytes. A
			// character outside ASCII takes several bytes, so the chosen byte is then only part of
			// that character.
			return (encodedBytes[encodedBytes.Length-2]).ToString();
		}
		
		
		
		/// <summary>
		/// Gets all necessary information (name, type, config, LED, folder name) of a port on the given Analyzer.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		/// <returns></returns>
		public Hashtable GetAllInformation(string mac, int portNo)
		{
			//The OIDs are cached in the local array oids[] for information purpose.
			string[] oids = new string[5];
			// This order sets the keys of the result. SetAllInputInfos reads name, type, config,
			// LED and folder name back under keys 1 to 5, so keep the two in step.
			oids[0] = DVMOIDS["PortInputName"].ToString() + mac + portNo.ToString();
			oids[1] = DVMOIDS["PortType"].ToString() + mac + portNo.ToString();
			oids[2] = DVMOIDS["PortConfig"].ToString() + mac + portNo.ToString();
			oids[3] = DVMOIDS["PortLED"].ToString() + mac + portNo.ToString();
			oids[4] = DVMOIDS["AnalyzerPortFolderName"].ToString() + mac + portNo.ToString();
			// All five values are fetched by a single GetMultiVals call.
			return GetMultiVals(oids);
		}		
		#endregion
		#endregion

		#region SET	// Following are functions that allow different settings for the BRADANEX.
		///////////////////// ------------ SET ------------
		#region analyzer
		/// <summary>
		/// Resets the monitoring results.
		/// </summary>
		/// <param name="mac">The MAC address which is needed because the monitoring point could be addressed.</param>
		/// <param name="portNo">The portNumber on the monitoring point.</param>
		public void SetClearLogs(string mac, int portNo)
		{
			// The device is told to clear by writing the integer 1. mac must be in OID form, as
			// for the reads.
			SetIntValue(DVMOIDS["ClearLogs"].ToString() + mac + portNo.ToString(), 1);
		}
		#endregion
		#endregion
		#endregion
	}
}
