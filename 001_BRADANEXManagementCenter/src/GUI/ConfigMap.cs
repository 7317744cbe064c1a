/*
 * Edits one map's settings in a modal dialog; the caller sets MapObject and MapFile before showing
 * it. On load, the start-up box is ticked when the first line of start.conf matches MapFile or the
 * map is already flagged as the start-up map. Picking an image fills the read-only path box, whose
 * change handler enables the DVM button. That button passes the map's objects through a ConfigSite
 * dialog and keeps what comes back. OK writes the image path and start-up flag into the map
 * object, and closes with OK only when a path is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BRADANEX_Management_Center.Objects;

namespace BRADANEX_Management_Center.GUI
{
    public partial class ConfigMap : Form
    {
        /// <summary>
        /// This is appended to Application.StartupPath, so the file is looked for in the
        /// executable's folder.
        /// </summary>
        private const string START_FILE = "/start.conf";

        private MAPObject _mapObject;

        public MAPObject MapObject
        {
            get { return _mapObject; }
            // Setting this before the map object has a value throws. Filling the text box fires
            // its change handler, which enables the BRADANEX button when an image path is present.
            set { _mapObject = value; tbImage.Text = _mapObject.ImgFile; }
        }

        private string _mapFile;

        public string MapFile
        {
            get { return _mapFile; }
            set { _mapFile = value; }
        }
        

        public ConfigMap()
        {
            InitializeComponent();
        }

        private void btCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btSetDVMs_Click(object sender, EventArgs e)
        {
            ConfigSite cons = new ConfigSite();
            if (_mapObject.BRADANEXObjects == null) cons.BRADANEXObjects = new BRADANEXObject[] { };
            else cons.BRADANEXObjects = _mapObject.BRADANEXObjects;
            cons.ImgFile = tbImage.Text;
            cons.ShowDialog();
            _mapObject.BRADANEXObjects = cons.BRADANEXObjects;
        }

        private void tbImage_TextChanged(object sender, EventArgs e)
        {
            if (tbImage.Text != string.Empty)
            {
                btSetDVMs.Enabled = true;
            }
            else
            {
                btSetDVMs.Enabled = false;
            }
        }

        private void btImage_Click_1(object sender, EventArgs e)
        {
            OFFF.OpenFileFromFolder off = new OFFF.OpenFileFromFolder();
            off.Folder = "img";
            off.Filter = "Bitmap, Gif, JPEG files|*.bmp;*.gif;*.jpg";
            if (off.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Folder and file name are joined with no separator added, so the result depends
                // on what each already contains.
                tbImage.Text = @off.Folder + off.FileName;
            }
        }

        private void btSetDVMs_Click_1(object sender, EventArgs e)
        {
            ConfigSite cons = new ConfigSite();
            // A null list becomes an empty array before it reaches ConfigSite. The array
            // ConfigSite holds after closing replaces the map's list, whichever way that dialog
            // was closed.
            if (_mapObject.BRADANEXObjects == null) cons.BRADANEXObjects = new BRADANEXObject[] { };
            else cons.BRADANEXObjects = _mapObject.BRADANEXObjects;
            cons.ImgFile = tbImage.Text;
            cons.ShowDialog();
            _mapObject.BRADANEXObjects = cons.BRADANEXObjects;
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            // With no image path the form stays open and shows a message. Otherwise setting
            // DialogResult closes the modal form. The image path and start-up flag are written
            // only here.
            if (tbImage.Text != string.Empty)
            {
                _mapObject.ImgFile = tbImage.Text;
                _mapObject.StartUpMap = cbStartUp.Checked;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show("You must set a background-image!");
            }
        }

        private void btSetStartUp_Click_1(object sender, EventArgs e)
        {
            // The check box is disabled, so this button is the only way to tick it, and nothing
            // after load clears it.
            cbStartUp.Checked = true;
        }

        private void tbImage_TextChanged_1(object sender, EventArgs e)
        {
            if (tbImage.Text != string.Empty)
            {
                btSetDVMs.Enabled = true;
            }
            else
            {
                btSetDVMs.Enabled = false;
            }
        }

        private void ConfigMap_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing file, an empty file (lines[0] out of range), or an unset map object
                // when the first line does not match all land in the catch and leave the box
                // unticked.
                string[] lines = System.IO.File.ReadAllLines(Application.StartupPath + ConfigMap.START_FILE);
                if (_mapFile == lines[0] || _mapObject.StartUpMap) cbStartUp.Checked = true;
            }
            catch (Exception)
            {
                cbStartUp.Checked = false;
            }
        }
    }
}
