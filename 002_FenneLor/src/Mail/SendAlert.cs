using System;
using System.Collections;
using System.Windows;

using FenneLor;
using FenneLor.FileIO;
using BRADANEX_Management_Center.Objects;

namespace FenneLor.Mail
{
	/// <summary>
	/// This class includes necessary informations about the mail settings from the
	/// mailsettings.xml.
	/// </summary>
	internal class SendAlert
	{
		#region Variable	// Reads the information from the mailsettings.xml		
		private FileIO.FileIO file;		

		/// <summary>
		/// Indexed by error type: 1 warning, 2 alarm, 3 sync loss, 4 connectivity loss. 0 means no
		/// error.
		/// </summary>
		private string[] sentStatus;
		/// <summary>
		/// Per device, the last error type mailed. An error is mailed only if its type is higher
		/// than this, until HoursDelay passes or SetOK clears it.
		/// </summary>
		private int[] sent;
		private int[] _count;

		private AlertSettings _alertSettings;
		private DateTime[] _sentTime;

		private int[] _warCount;
		private int[] _alCount;
		private int[] _synCount;
		private int[] _conCount;

		private BRADANEXObject[] _bradanexObjects;
		#endregion
		#region Properties
		public AlertSettings AlertSettings
		{
			get
			{
				return _alertSettings;
			}
			set
			{
				_alertSettings = value;
			}
		}

		
		public DateTime[] SentTime
		{
			get
			{
				return _sentTime;
			}
			set
			{
				_sentTime = value;
			}
		}


		public int[] WarCount
		{
			get
			{
				return _warCount;
			}
			set
			{
				_warCount = value;
			}
		}


		public int[] AlCount
		{
			get
			{
				return _alCount;
			}
			set
			{
				_alCount = value;
			}
		}


		public int[] SynCount
		{
			get
			{
				return _synCount;
			}
			set
			{
				_synCount = value;
			}
		}

		public int[] ConCount
		{
			get
			{
				return _conCount;
			}
			set
			{
				_conCount = value;
			}
		}

		public BRADANEXObject[] BRADANEXObjects
		{
			get
			{
				return _bradanexObjects;
			}
			set
			{
				_bradanexObjects = value;
			}
		}

		#endregion

		#region Constructor		
		/// <summary>
		/// This Constructor reads the informations from the mailsettings.xml.
		/// </summary>
		/// <param name="count"></param>
		public SendAlert(int count)
		{
			//Holt die Daten aus mailsettings.xml
			Xml_Serializer xmlser = new FenneLor.FileIO.Xml_Serializer(System.Windows.Forms.Application.StartupPath + "/mailsettings.xml");
			// mailsettings.xml must sit in the application folder. If it is missing or unreadable,
			// the constructor throws.
			_alertSettings = (AlertSettings) xmlser.DeserializeObject(typeof(AlertSettings));			
			//Erstellt ein FileStreamObjekt
			file = new FenneLor.FileIO.FileIO();
			//Erzeugung aller nötigen Arrays
			_synCount = new int[count];
			_warCount = new int[count];
			_conCount = new int[count];
			_alCount = new int[count];
			_count = new int[count];		
			_bradanexObjects = new BRADANEXObject[count];

			sent = new int[count];
			_sentTime = new System.DateTime[count];
			_tempLogs = new System.Collections.Hashtable();
			//Erstellt die Fehlermeldungen
			sentStatus = new String[5]{"","Warning","Alarm","TS Sync loss", "Connectivity loss"}; 

			_lastLog = file.ReadLastLog();

			// Prefixes the stored last log with the type number of each status it contains, in the
			// same "type + text" form used when a mail is sent. A log containing "Alarm" becomes
			// "2" + log.
			for(int i = 1; i < sentStatus.Length; i++)
				if(_lastLog.Contains(sentStatus[i]))
					_lastLog = i + _lastLog;
		}
		#endregion


		/// <summary>
		/// Clears all counters and the sent level for device i, so the next error is mailed again
		/// at once.
		/// </summary>
		public void SetOK(int i)
		{
			_synCount[i] = 0;
			_alCount[i] = 0;
			_warCount[i] = 0;
			_conCount[i] = 0;
			_count[i] = 0;
			sent[i] = 0;
		}


		/// <summary>
		/// Here, the mailalert-informations form the mailsettings.xml are
		/// read and necessary informations and variables are sent to a
		/// Mailfunction to send the mail.
		/// </summary>
		public void SendTheAlert()
		{
			try
			{
				string exception="";				
		
				for(int i = 0; i < _count.Length; i++)
				{
					//If there was an Error message sent, it resets the alertlist after a specified time
					//specified in HoursDelay from the mail-settings.
					if((sent[i] > 0) && (SentTime[i].AddHours((double)_alertSettings.HoursDelay).Ticks < System.DateTime.Now.Ticks))
						sent[i] = 0;
					_count[i]++;


					//If there were as many errormessages counted as specified in the mail-settings, an
					//alert-mail will be sent...
					if(	(_alertSettings.BlWarning && (_warCount[i] >= _alertSettings.TbWarning || _warCount[i]+_alCount[i] > _alertSettings.TbWarning)) ||
						(_alertSettings.BlAlarm && (_alCount[i] >= _alertSettings.TbAlarm)) || 
						(_alertSettings.BlSyncLoss && (_synCount[i] >= _alertSettings.TbSyncLoss)) || 
						(_alertSettings.BlConnectivity && (_conCount[i] >= _alertSettings.TbConnectivity))
						)
					{
						try
						{
							//Neue Instanz auf SendMail erstellung
							SendMail send=new SendMail(_alertSettings.Host, _alertSettings.Port, _alertSettings.Username, _alertSettings.Password);
							int errorType=0;
							
							string txt = "IP: " + _bradanexObjects[i].Ip + "\r\n";
							txt += "Site Name: " + _bradanexObjects[i].SiteName + "\r\n";
							//If there was not the same error-message sent to the designed person, it will
							//check which kind of errormessage it must send (ONLY ONE ERROR MESSAGE PER CALL!!!)
							//Now here are all the error messages that are possible, can be deleted easily
							//to add other... If you want to have 2 different errors in one mail, you have to
							//adapt this. 
														
							if(sent[i] < 2 && _alertSettings.BlAlarm && _alCount[i] >= _alertSettings.TbAlarm)
								errorType=2;
							
							if(errorType == 0 && sent[i] < 1 && _alertSettings.BlWarning &&
								(_warCount[i] >= _alertSettings.TbWarning || (_warCount[i]+_alCount[i] > _alertSettings.TbWarning)))
								errorType=1;
							
							if(sent[i] < 3 && _alertSettings.BlSyncLoss && (_synCount[i] >= _alertSettings.TbSyncLoss))
								errorType=3;

							if(sent[i] < 4 && _alertSettings.BlConnectivity && (_conCount[i] >= _alertSettings.TbConnectivity))
								errorType=4;

							//Sends the mail to the receiver if he wasn't informed already about the same problem
							//and returns the error string, if there was one"
							if(errorType != 0)
							{
								txt += "Type of error: " + sentStatus[errorType];
								// sent and SentTime are set before logging and mailing, so a mail
								// that fails still counts as sent.
								sent[i] = errorType;			
								SentTime[i] = System.DateTime.Now;

								try
								{
									
									string log = System.DateTime.Now  + ": " + _bradanexObjects[i].Ip + " - " + sentStatus[errorType];
									file.WriteLogFile(log);
									_lastLog = errorType + log;
									// Keys are the running count, so entries keep their order 0,
									// 1, 2 and so on.
									_tempLogs.Add(_tempLogs.Count, log);
								}
								catch(Exception exc)
								{
									// A log write failure does not stop the mail. Its message is
									// thrown after all devices have been checked.
									exception = exc.Message;
								}
								try
								{										
									send.SendAlert(_alertSettings.Receiver, "fennelor@alerts.example", "BRADANEX mail alert "+_bradanexObjects[i].Ip, txt);									
								}
								catch(Exception err)
								{
									// A mail failure ends the loop at once, and the thrown message
									// carries the mail text.
									throw new Exception(err.Message + "\r\n\r\n" + txt);
								}
							}
						}
						catch(Exception exc)
						{
							throw new Exception(exc.Message);
						}
					}
				}
			
				if(exception!="")
				{
					throw new Exception(exception);
				}
			}
			catch(Exception exc)
			{
				throw new Exception(exc.Message);
			}
		
		}
	
		#region Variables of the SendAlert.cs Class and Properties

		private string _lastLog;
		
		
		private Hashtable _tempLogs;
		public Hashtable TempLogs
		{
			get
			{
				return _tempLogs;
			}	 
			set
			{
				_tempLogs = value;
			}
		}

		
		public string LastLog
		{							
			get
			{
				return _lastLog;
			}
			set
			{
				_lastLog = value;
			}
		}


		#endregion 
	}
}
