using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRADANEX_Management_Center.Icons;
using BRADANEX_Management_Center.Objects;
using FenneLor.FileIO;
using FenneLor.Mail;
using FenneLor.SNMP;

namespace FenneLor.Forms
{
    /// <summary>
    /// The main window: the map with its devices, the tree of their inputs, the log list, and the
    /// monitoring that polls each device and feeds the mail alerts.
    /// </summary>
    public partial class FenneLorMain : Form
    {
        /// <summary>
        /// Line one holds the start-up map file, line two the run flag ("1" or "0").
        /// </summary>
        private const string START_FILE = "/start.conf";
        private const string CURRENT_LOG_FILE = "/current.log";

        private MAPObject _mapObject;
        private string _mapFile;
        private bool _running;
        /// <summary>
        /// Null while monitoring runs without mails.
        /// </summary>
        private SendAlert _sendAlert;

        public FenneLorMain()
        {
            InitializeComponent();
            // The icon art is missing: each index of IconImagelist gets a blank placeholder.
            for (int i = 0; i <= IconImagelist.MAP_TS_SYNC; i++)
                ilIcons.Images.Add(new Bitmap(16, 16));
        }

        private void FenneLorMain_Load(object sender, EventArgs e)
        {
            ShowLog();
            string[] startFile = new FileIO.FileIO().GetFileEntries(Application.StartupPath + START_FILE);
            if (startFile.Length > 0 && startFile[0] != string.Empty)
                OpenMap(startFile[0]);
            if (startFile.Length > 1 && startFile[1] == "1")
                StartMonitoring();
        }

        private void ShowLog()
        {
            lbLog.Items.Clear();
            try
            {
                lbLog.Items.AddRange(new FileIO.FileIO().ReadLogFile());
            }
            catch (Exception ex)
            {
                lbLog.Items.Add(ex.Message);
            }
        }

        private void OpenMap(string mapFile)
        {
            try
            {
                _mapObject = (MAPObject)new Xml_Serializer(mapFile).DeserializeObject(typeof(MAPObject));
                _mapFile = mapFile;
                ShowMap();
            }
            catch (Exception ex)
            {
                lbLog.Items.Insert(0, "The map could not be opened: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the map's image, a tree node per device and its labels at the stored position;
        /// while monitoring runs, the devices of this map are monitored from now on.
        /// </summary>
        private void ShowMap()
        {
            tvBradanex.Nodes.Clear();
            pbMap.Controls.Clear();
            pbMap.Image = Image.FromFile(Path.Combine(Application.StartupPath, _mapObject.ImgFile));
            if (_mapObject.BRADANEXObjects != null)
            {
                foreach (BRADANEXObject bradanex in _mapObject.BRADANEXObjects)
                {
                    bradanex.InitNode();
                    tvBradanex.Nodes.Add(bradanex.BradanexNode);
                    Point position = new Point(int.Parse(bradanex.Left), int.Parse(bradanex.Top));
                    bradanex.Led = new Label();
                    bradanex.Led.ImageList = ilIcons;
                    bradanex.Led.ImageIndex = bradanex.BradanexNode.ImageIndex;
                    bradanex.Led.Size = ilIcons.ImageSize;
                    bradanex.Led.Location = position;
                    bradanex.MapText = new Label();
                    bradanex.MapText.AutoSize = true;
                    bradanex.MapText.Text = bradanex.SiteName;
                    bradanex.MapText.Location = new Point(position.X + bradanex.Led.Width, position.Y);
                    pbMap.Controls.Add(bradanex.Led);
                    pbMap.Controls.Add(bradanex.MapText);
                }
            }
            if (_running)
                StartMonitoring();
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            if (openMap.ShowDialog() == DialogResult.OK)
                OpenMap(openMap.FileName);
        }

        private void miConfigure_Click(object sender, EventArgs e)
        {
            ConfigMap configMap = new ConfigMap();
            configMap.MapObject = _mapObject == null ? new MAPObject() : _mapObject;
            configMap.MapFile = _mapFile;
            if (configMap.ShowDialog() != DialogResult.OK)
                return;
            string mapFile = _mapFile;
            if (mapFile == null)
            {
                if (saveMap.ShowDialog() != DialogResult.OK)
                    return;
                mapFile = saveMap.FileName;
            }
            try
            {
                new Xml_Serializer(mapFile).SerializeObject(configMap.MapObject);
                if (configMap.MapObject.StartUpMap)
                {
                    FileIO.FileIO file = new FileIO.FileIO();
                    string[] startFile = file.GetFileEntries(Application.StartupPath + START_FILE);
                    if (startFile.Length == 0)
                        startFile = new string[1];
                    startFile[0] = mapFile;
                    file.WriteToFile(Application.StartupPath + START_FILE, startFile);
                }
                _mapObject = configMap.MapObject;
                _mapFile = mapFile;
                ShowMap();
            }
            catch (Exception ex)
            {
                lbLog.Items.Insert(0, "The map could not be saved: " + ex.Message);
            }
        }

        private void miMail_Click(object sender, EventArgs e)
        {
            new MailAlert().ShowDialog();
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void tsbStart_Click(object sender, EventArgs e)
        {
            new FileIO.FileIO().WriteRunStatus(true, _mapFile);
            StartMonitoring();
        }

        private void tsbStop_Click(object sender, EventArgs e)
        {
            new FileIO.FileIO().WriteRunStatus(false, _mapFile);
            _running = false;
            tmPoll.Stop();
        }

        /// <summary>
        /// Reads the mail settings anew and starts a poll of every device of the map.
        /// </summary>
        private void StartMonitoring()
        {
            _running = true;
            tmPoll.Start();
            if (_mapObject == null || _mapObject.BRADANEXObjects == null)
                return;
            try
            {
                _sendAlert = new SendAlert(_mapObject.BRADANEXObjects.Length);
                _sendAlert.BRADANEXObjects = _mapObject.BRADANEXObjects;
            }
            catch (Exception ex)
            {
                _sendAlert = null;
                lbLog.Items.Insert(0, "Monitoring runs without mails, the mail settings could not be read: " + ex.Message);
            }
            foreach (BRADANEXObject bradanex in _mapObject.BRADANEXObjects)
                Poll(bradanex);
        }

        /// <summary>
        /// SetBRADANEX waits on the network, so it runs off the window's thread; Ready tells when
        /// its new node is whole.
        /// </summary>
        private void Poll(BRADANEXObject bradanex)
        {
            bradanex.Ready = false;
            Thread poll = new Thread(bradanex.SetBRADANEX);
            poll.IsBackground = true;
            poll.Start();
        }

        /// <summary>
        /// Puts the new node of each polled device into the tree in place of its old one, shows
        /// its state on the map, feeds the mail alert and starts the device's next poll.
        /// </summary>
        private void tmPoll_Tick(object sender, EventArgs e)
        {
            if (_mapObject == null || _mapObject.BRADANEXObjects == null)
                return;
            for (int i = 0; i < _mapObject.BRADANEXObjects.Length; i++)
            {
                BRADANEXObject bradanex = _mapObject.BRADANEXObjects[i];
                if (!bradanex.Ready)
                    continue;
                bool expanded = tvBradanex.Nodes[i].IsExpanded;
                tvBradanex.Nodes.RemoveAt(i);
                tvBradanex.Nodes.Insert(i, bradanex.BradanexNode);
                if (expanded)
                    bradanex.BradanexNode.Expand();
                bradanex.Led.ImageIndex = bradanex.BradanexNode.ImageIndex;
                bradanex.MapText.Text = bradanex.SiteName;
                Alert(i, bradanex.BradanexNode.ImageIndex);
                Poll(bradanex);
            }
        }

        /// <summary>
        /// Counts the device's state for its alert and sends what is due; each new log entry and
        /// an error of the mail go to the top of the log list.
        /// </summary>
        private void Alert(int index, int state)
        {
            if (_sendAlert == null)
                return;
            if (state == IconImagelist.MAP_CONNECTIVITY_LOSS)
                _sendAlert.ConCount[index]++;
            else if (state == IconImagelist.MAP_TS_SYNC)
                _sendAlert.SynCount[index]++;
            else if (state == IconImagelist.MAP_CURRENT_ALARM)
                _sendAlert.AlCount[index]++;
            else if (state == IconImagelist.MAP_HISTORY_ALARM)
                _sendAlert.WarCount[index]++;
            else
                _sendAlert.SetOK(index);

            int shown = _sendAlert.TempLogs.Count;
            string error = null;
            try
            {
                _sendAlert.SendTheAlert();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            for (int log = shown; log < _sendAlert.TempLogs.Count; log++)
                lbLog.Items.Insert(0, _sendAlert.TempLogs[log]);
            if (error != null)
                lbLog.Items.Insert(0, error);
        }

        /// <summary>
        /// The Tag of an input node is ip|rComm|wComm|inputId|analyzerId.
        /// </summary>
        private void tsbClearLogs_Click(object sender, EventArgs e)
        {
            try
            {
                string[] tag = ((string)tvBradanex.SelectedNode.Tag).Split('|');
                new BRADANEXAppFuncs(tag[0], tag[1], tag[2], Application.StartupPath).ClearLogs(int.Parse(tag[3]), int.Parse(tag[4]));
            }
            catch (Exception ex)
            {
                lbLog.Items.Insert(0, "The logs of the input could not be cleared: " + ex.Message);
            }
        }

        private void tsbClearLog_Click(object sender, EventArgs e)
        {
            new FileIO.FileIO().WriteToFile(Application.StartupPath + CURRENT_LOG_FILE, new string[0]);
            lbLog.Items.Clear();
        }
    }
}
