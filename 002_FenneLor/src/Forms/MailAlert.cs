/*
 * Loads and saves the mail-alert configuration. On load, the form reads an AlertSettings object
 * from an XML file and copies each field into the server, recipient and alert controls. On
 * closing, it builds a new AlertSettings from those controls and writes it to the same path. Each
 * alert checkbox controls whether its count box can be edited. Saving happens in FormClosing, so
 * the OK button and every other way of closing the form both write the file.
 */
using System;
using System.Windows.Forms;
using FenneLor.Mail;
using FenneLor.FileIO;

namespace FenneLor.Forms
{
    public partial class MailAlert : Form
    {

        private const string MAIL_CONFIG_FILE = "mailsettings.xml";



        public MailAlert()
        {
            InitializeComponent();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MailAlert_Load(object sender, EventArgs e)
        {

            // The settings file sits beside the executable, so every user of this install shares
            // the same mail configuration; only its password is encrypted for the user who saved it.
            Xml_Serializer xmlSer = new Xml_Serializer(Application.StartupPath + "/" + MAIL_CONFIG_FILE);
            try
            {
                // Any failure while reading or casting the file, such as a first run with no file,
                // goes to the catch below. Fields copied before the failure keep their new values,
                // and the rest keep the designer defaults (counts 1, delay 24 hours).
                AlertSettings settings = (AlertSettings)xmlSer.DeserializeObject(typeof(AlertSettings));
                tbEmail.Text = settings.Receiver;
                tbHost.Text = settings.Host;
                tbPassword.Text = settings.Password;
                tbPort.Text = settings.Port;
                tbUser.Text = settings.Username;
                cbSyncLoss.Checked = settings.BlSyncLoss;
                // Enabled is set directly because assigning Checked a value it already has raises
                // no CheckedChanged event.
                numSyncLoss.Enabled = settings.BlSyncLoss;
                numSyncLoss.Text = settings.TbSyncLoss.ToString();
                cbAlarm.Checked = settings.BlAlarm;
                numAlarm.Enabled = settings.BlAlarm;
                numAlarm.Text = settings.TbAlarm.ToString();
                cbWarning.Checked = settings.BlWarning;
                numWarning.Enabled = settings.BlWarning;
                numWarning.Text = settings.TbWarning.ToString();
                cbConnectivity.Checked = settings.BlConnectivity;
                numConnectivity.Enabled = settings.BlConnectivity;
                numConnectivity.Text = settings.TbConnectivity.ToString();
                // The delay box accepts 1 to 72, so a stored value outside that range throws here
                // and is reported like any other load failure.
                numericUpDown.Value = (decimal)settings.HoursDelay;
            }
            catch
            {
                MessageBox.Show("The mail settings could not be loaded!");
            }

        }

        private void lbSycloss_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Normalises an integer text box when focus leaves it. TryParse leaves 0 on failure, so
        /// "abc" becomes "0" and " 12 " becomes "12".
        /// </summary>
        private void tbInt_Leave(object sender, EventArgs e)
        {
            int temp;

            int.TryParse(((TextBox)sender).Text, out temp);
            ((TextBox)sender).Text = temp.ToString();
                
        }

        /// <summary>
        /// The sync-loss count box can be edited only while its condition is ticked; the three
        /// handlers below do the same for their own pairs.
        /// </summary>
        private void cbSyncLoss_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbSyncLoss.Checked)
                numSyncLoss.Enabled = false;
            else
                numSyncLoss.Enabled = true;
        }

        private void cbAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbAlarm.Checked)
                numAlarm.Enabled = false;
            else
                numAlarm.Enabled = true;
        }

        private void cbWarning_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbWarning.Checked)
                numWarning.Enabled = false;
            else
                numWarning.Enabled = true;
        }

        private void cbConnectivity_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbConnectivity.Checked)
                numConnectivity.Enabled = false;
            else
                numConnectivity.Enabled = true;
        }

        private void MailAlert_FormClosing(object sender, FormClosingEventArgs e)
        {
            Xml_Serializer xmlSer = new Xml_Serializer(Application.StartupPath + "/" + MAIL_CONFIG_FILE);
            AlertSettings settings = new AlertSettings();
            settings.Receiver = tbEmail.Text;
            settings.Host = tbHost.Text;
            settings.Password = tbPassword.Text;
            settings.Port = tbPort.Text;
            settings.Username = tbUser.Text;
            settings.BlSyncLoss = cbSyncLoss.Checked;
            // Counts are read from the boxes' text even when a box is disabled, so an unticked
            // condition still keeps its last count in the file.
            settings.TbSyncLoss = int.Parse(numSyncLoss.Text);
            settings.BlAlarm = cbAlarm.Checked;
            settings.TbAlarm = int.Parse(numAlarm.Text);
            settings.BlWarning = cbWarning.Checked;
            settings.TbWarning = int.Parse(numWarning.Text);
            settings.BlConnectivity = cbConnectivity.Checked;
            settings.TbConnectivity = int.Parse(numConnectivity.Text);
            // Value is a decimal with no fraction digits, so 24m formats as "24" and parses to 24.
            settings.HoursDelay = int.Parse(numericUpDown.Value.ToString());
            xmlSer.SerializeObject(settings);
        }
    }
}
