/*
 * Holds mail alert settings that XmlSerializer reads and writes under a "Settings" root, with each
 * public property mapped to one element. The password lives in plain text in memory. It reaches
 * the file only through ProtectedPassword, which encrypts it for the current Windows user on save
 * and decrypts it on load.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FenneLor.Mail
{
	[XmlRoot("Settings")]
	public class AlertSettings
	{
		[XmlIgnore]
		private string _host;
		[XmlIgnore]
		private string _port;
		[XmlIgnore]
		private string _username;
		[XmlIgnore]
		private string _password;
		[XmlIgnore]
		private string _receiver;
		[XmlIgnore]
		private bool _blSyncLoss;
		[XmlIgnore]
		private int _tbSyncLoss;
		[XmlIgnore]
		private bool _blAlarm;
		[XmlIgnore]
		private int _tbAlarm;
		[XmlIgnore]
		private bool _blWarning;
		[XmlIgnore]
		private int _tbWarning;
		[XmlIgnore]
		private bool _blConnectivity;
		[XmlIgnore]
		private int _tbConnectivity;
		[XmlIgnore]
		private int _hoursDelay;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create the object before it sets
		/// the properties from the file.
		/// </summary>
		public AlertSettings() { }

		[XmlElement("Host", DataType = "string")]
		public string Host
		{
			get => _host;
			set => _host = value;
		}

		[XmlElement("Port", DataType = "string")]
		public string Port
		{
			get => _port;
			set => _port = value;
		}

		[XmlElement("Username", DataType = "string")]
		public string Username
		{
			get => _username;
			set => _username = value;
		}


		/// <summary>
		/// The password in plain text; the file holds it as ProtectedPassword.
		/// </summary>
		[XmlIgnore]
		public string Password
		{
			get => _password;
			set => _password = value;
		}

		/// <summary>
		/// The password encrypted for the user who saved the settings, so other users of the
		/// install cannot read it. A value that is not encrypted, as in files written before, is
		/// taken as the plain password.
		/// </summary>
		[XmlElement("Password", DataType = "string")]
		public string ProtectedPassword
		{
			// A null or empty password is written unchanged. Any other value is turned into UTF-8
			// bytes, protected with DPAPI for the current user with no extra entropy, and
			// Base64-encoded.
			get => string.IsNullOrEmpty(_password) ? _password : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(_password), null, DataProtectionScope.CurrentUser));
			set
			{
				try
				{
					// If the value is not valid Base64 or cannot be unprotected, an exception is
					// thrown and the raw value is kept as the password. For example, "secret1" is
					// seven characters, which is not valid Base64, so it is kept as typed. A null
					// value also throws and leaves the password null.
					_password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
				}
				catch (Exception)
				{
					_password = value;
				}
			}
		}

		[XmlElement("Receiver", DataType = "string")]
		public string Receiver
		{
			get => _receiver;
			set => _receiver = value;
		}

		/// <summary>
		/// Setters here and below store any value without range checks, so negative integers are
		/// kept as given.
		/// </summary>
		[XmlElement("BlSyncLoss")]
		public bool BlSyncLoss
		{
			get => _blSyncLoss;
			set
			{
				_blSyncLoss = value;
			}
		}

		[XmlElement("TbSyncLoss")]
		public int TbSyncLoss
		{
			get => _tbSyncLoss;
			set
			{
				_tbSyncLoss = value;
			}
		}

		[XmlElement("BlAlarm")]
		public bool BlAlarm
		{
			get => _blAlarm;
			set
			{
				_blAlarm = value;
			}
		}

		[XmlElement("TbAlarm")]
		public int TbAlarm
		{
			get => _tbAlarm;
			set
			{
				_tbAlarm = value;
			}
		}

		[XmlElement("BlWarning")]
		public bool BlWarning
		{
			get => _blWarning;
			set
			{
				_blWarning = value;
			}
		}

		[XmlElement("TbWarning")]
		public int TbWarning
		{
			get => _tbWarning;
			set => _tbWarning = value;
		}

		[XmlElement("BlConnectivity")]
		public bool BlConnectivity
		{
			get => _blConnectivity;
			set => _blConnectivity = value;
		}

		[XmlElement("TbConnectivity")]
		public int TbConnectivity
		{
			get => _tbConnectivity;
			set
			{
				_tbConnectivity = value;
			}
		}

		[XmlElement("HoursDelay")]
		public int HoursDelay
		{
			get => _hoursDelay;
			set => _hoursDelay = value;
		}
	}
}
