using System;
using System.Collections;
using System.Windows;

namespace FenneLor.SNMP
{
	/// <summary>
	/// This class includes methods for accessing BRADANEX information.
	/// </summary>
	internal class BRADANEXAppFuncs : BRADANEXBasics
	{
		#region Variables		
		/// <summary>
		/// Null until SetAllInputInfos succeeds, and set back to null whenever it fails.
		/// </summary>
		private Hashtable _inpInfos;		
		#endregion

		#region Constructor		
		/// The constructor which calls the Constructor of BRADANEXBasics
		/// <summary>
		/// The constructor which calls the Basic Constructors
		/// </summary>
		/// <param name="ip">The IP-address of the BRADANEX to communicate</param>
		/// <param name="readCommunity">The community string used for SNMP-Messages (GET, GETBULK)</param>
		/// <param name="writeCommunity">The community string used for SNMP-Messages SET</param>
		/// <param name="mibPath">The path, where the BRADANEX-MIBs are located</param>
		public BRADANEXAppFuncs(string ip, string readCommunity, string writeCommunity, string mibPath) : base(ip, readCommunity, writeCommunity, mibPath)
		{
		}		
		#endregion

		#region Properties
		public Hashtable InpInfos
		{
			get
			{
				return _inpInfos;
			}
			set
			{
				_inpInfos = value;
			}
		}

		#endregion
		#region Einfache Methoden	// following functions read the hashtables (bitfields for the traffic light and port types)
		///Einfache Methoden	// folgende Funktionen lesen die Hashtables für die Ampel und den Porttypen aus

		/// <summary>
		/// With the help of this function all necessary informations about the BRADANEX-Device will be stored in a hashtable (FolderName, Name, Type,
		/// Config, LED and AnalyzerPortBitField for each port on each analyzer).
		/// </summary>
		public void SetAllInputInfos()
		{
			try 
			{	//The number of digital monitoring points got out of the BRADANEX
				// A non-numeric count throws here and ends up as a null InpInfos. A count of 0
				// leaves only the site name.
				int anzahlAnal = int.Parse(GetAnalyzerCount());
				Hashtable ErgebnisHashTable = new Hashtable();
				// Key 0 holds the site name. Keys 1 up to the count each hold one table per
				// analyzer, keyed by port numbers 1 to 4.
				ErgebnisHashTable.Add(0, GetSiteName());
				//The loop is going through each digital monitoring point to
				//get out the information (0,1,...,Anzahl_Analyzer)
				for (int i=1; i<=anzahlAnal; i++)
				{					
					string mac = GetAnalyzerMACs(i);
					//Each AnalyzerMAC consists a string (11:22:33:44)
					//GetOidFromToken changes it into a number (typ: 70.117.90.125)
					mac = GetOidFromToken(mac);
					Hashtable tmpHashTable = new Hashtable();
					//4 Ports on each digital monitoring point
					for (int j=4; j>=1; j--)
					{
						Hashtable tableFromSNMPGetBulk =  GetAllInformation(mac,j);
						Hashtable tempHashTable = new Hashtable();

						//Complete Hashtable with all information for each port on each digital monitoring point.
						//The names for the ports are stored with a relation to the OID for each port on each digital monitoring point.
						tempHashTable.Add("Name",((Hashtable)tableFromSNMPGetBulk[1])["value"]);
						tempHashTable.Add("Type",((Hashtable)tableFromSNMPGetBulk[2])["value"]);
						tempHashTable.Add("Config",((Hashtable)tableFromSNMPGetBulk[3])["value"]);
						tempHashTable.Add("LED",((Hashtable)tableFromSNMPGetBulk[4])["value"]);
						tempHashTable.Add("FolderName",((Hashtable)tableFromSNMPGetBulk[5])["value"]);
						tempHashTable.Add("AnalyzerId", i);
						tempHashTable.Add("AnalyzerPortBitfield",GetAnalyzerPortBitfield(mac,j));
						// Ports are keyed by number, so counting down does not change how they are
						// found.
						tmpHashTable.Add(j, tempHashTable);
					}
					ErgebnisHashTable.Add(i, tmpHashTable);
				}
				_inpInfos = ErgebnisHashTable;
			}
			catch(Exception)
			{
				// Any failure on any analyzer or port discards everything read so far, so callers
				// must check for null.
				_inpInfos = null;
			}

		}
		#endregion
		#region Funktionen zum bedienen 	//Folgende Funktionen bedienen die BRADANEX

		/// <summary>
		/// Resets the Port monitoring results
		/// </summary>
		/// <param name="portId">The number of the port on the digital monitoring point which should be reset.</param>
		/// <param name="analyzerId">The number of the digital monitoring point which has to be reset.</param>
		public void ClearLogs(int portId, int analyzerId)
		{
			// analyzerId is the same 1-based number used as a key in InpInfos. Note that the port
			// comes first in this method's parameters.
			string mac = GetAnalyzerMACs(analyzerId);
			mac =GetOidFromToken(mac);
			SetClearLogs(mac, portId);
		}
		#endregion
	}
}
