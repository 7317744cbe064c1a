/*
 * Holds the mail alert configuration that XmlSerializer reads and writes as a Settings XML
 * element: the mail server host and port, login, sender and receiver addresses, three bool/int
 * pairs for the connectivity, sync-loss and alarm alerts, a lone entry flag and an hours delay.
 * Each public property maps directly to a private field and to an XML element of the same name,
 * with no validation or conversion.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace BRADANEX_Management_Center.Mail
{
    /// <summary>
    /// The root element is named Settings rather than AlertSettings, so XmlSerializer rejects a
    /// document whose root has any other name.
    /// </summary>
    [XmlRootAttribute("Settings")]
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
        private string _sender;
        [XmlIgnore]
        private bool _blConnectivity;
        [XmlIgnore]
        private int _tbConnectivity;
        [XmlIgnore]
        private bool _blSyncLoss;
        [XmlIgnore]
        private int _tbSyncLoss;
        [XmlIgnore]
        private bool _blAlarm;
        [XmlIgnore]
        private int _tbAlarm;
        [XmlIgnore]
        private bool _blEntry;
        [XmlIgnore]
        private int _hoursDelay;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; elements missing from the
        /// file leave fields at null, false or 0.
        /// </summary>
        public AlertSettings()
        {
        }

        [XmlElement("Host", DataType = "string")]
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// The port is kept as text, so nothing here checks that it is numeric or in range.
        /// </summary>
        [XmlElement("Port", DataType = "string")]
        public string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        [XmlElement("Username", DataType = "string")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [XmlElement("Password", DataType = "string")]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [XmlElement("Receiver", DataType = "string")]
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }

        [XmlElement("Sender", DataType = "string")]
        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// Connectivity, SyncLoss and Alarm each pair a Bl bool with a Tb int, both stored as-is
        /// with no link enforced between them.
        /// </summary>
        [XmlElement("BlConnectivity")]
        public bool BlConnectivity
        {
            get { return _blConnectivity; }
            set { _blConnectivity = value; }
        }

        [XmlElement("TbConnectivity")]
        public int TbConnectivity
        {
            get { return _tbConnectivity; }
            set { _tbConnectivity = value; }
        }

        [XmlElement("BlSyncLoss")]
        public bool BlSyncLoss
        {
            get { return _blSyncLoss; }
            set { _blSyncLoss = value; }
        }

        [XmlElement("TbSyncLoss")]
        public int TbSyncLoss
        {
            get { return _tbSyncLoss; }
            set { _tbSyncLoss = value; }
        }

        [XmlElement("BlAlarm")]
        public bool BlAlarm
        {
            get { return _blAlarm; }
            set { _blAlarm = value; }
        }

        [XmlElement("TbAlarm")]
        public int TbAlarm
        {
            get { return _tbAlarm; }
            set { _tbAlarm = value; }
        }

        /// <summary>
        /// Unlike the other three flags, BlEntry has no matching int setting.
        /// </summary>
        [XmlElement("BlEntry")]
        public bool BlEntry
        {
            get { return _blEntry; }
            set { _blEntry = value; }
        }

        /// <summary>
        /// No range is enforced, so zero or negative values load unchanged from the XML.
        /// </summary>
        [XmlElement("HoursDelay")]
        public int HoursDelay
        {
            get { return _hoursDelay; }
            set { _hoursDelay = value; }
        }
    }
}
