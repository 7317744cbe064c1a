using System;
using System.Windows.Forms;
using FenneLor.Forms;
using System.IO;
using BRADANEX_Management_Center.Objects;

namespace FenneLor.Forms
{
    public partial class ConfigMap : Form
    {
        /// <summary>
        /// Same start file as FileIO: line one holds the start-up map path.
        /// </summary>
        private const string START_FILE = "/start.conf";

        public ConfigMap()
        {
            InitializeComponent();
        }

        private void btCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void btImage_Click(object sender, EventArgs e)
        {
            if (openImage.ShowDialog() == DialogResult.OK)
            {
                tbImage.Text = openImage.FileName;
            }
        }

        /// <summary>
        /// Not hooked to any button here; the designer wires btSetDVMs_Click_1, which has the same
        /// body.
        /// </summary>
        private void btSetDVMs_Click(object sender, EventArgs e)
        {
            //show the form for selecting the dvms
            ConfigSite cSite = new ConfigSite();
            if (_mapObject.BRADANEXObjects == null)
                cSite.BRADANEXObjects = new BRADANEXObject[0];
            else
                cSite.BRADANEXObjects = _mapObject.BRADANEXObjects;

            cSite.ImgFile = tbImage.Text;

            cSite.ShowDialog();

            // Writes into the MAPObject the caller passed in, so device changes remain even when
            // this dialog is cancelled.
            _mapObject.BRADANEXObjects = cSite.BRADANEXObjects;
        }

        public MAPObject MapObject
        {
            get
            {
                return _mapObject;
            }
            set
            {
                _mapObject = value;
                // Setting the text also runs TextChanged, which enables the BRADANEX button for a
                // non-empty image path. MapObject must be set before the form is shown, because
                // Load and the BRADANEX button read _mapObject.
                tbImage.Text = _mapObject.ImgFile;
            }
        }

        
        private MAPObject _mapObject;

        /// <summary>
        /// The file we are using.
        /// </summary>
        public string MapFile
        {
            get
            {
                return _mapFile;
            }
            set
            {
                _mapFile = value;
            }
        }

        private string _mapFile;

        private void tbImage_TextChanged(object sender, EventArgs e)
        {
            if (tbImage.Text != string.Empty)
                btSetDVMs.Enabled = true;
            else
                btSetDVMs.Enabled = false;
        }

        private void btImage_Click_1(object sender, EventArgs e)
        {
            // create an instance of the file dialog for the image folder
            OFFF.OpenFileFromFolder oimg = new OFFF.OpenFileFromFolder();

            // assign the folder and the filter
            oimg.Folder = "img";
            // The image path is stored relative to the application as folder plus file name, for
            // example "img" + name, as returned by the dialog.
            oimg.Filter = "Bitmap, Gif, JPEG files|*.bmp;*.gif;*.jpg";

            // show it. (as opposed to .Show, .ShowDialog returns the result as it is modal.)
            if (oimg.ShowDialog() == DialogResult.OK)
            {
                // will display the file name in a text box (read-only)
                tbImage.Text = oimg.Folder + oimg.FileName;
            }
        }

        private void btSetDVMs_Click_1(object sender, EventArgs e)
        {
            //show the form for selecting the dvms
            ConfigSite cSite = new ConfigSite();
            if (_mapObject.BRADANEXObjects == null)
                cSite.BRADANEXObjects = new BRADANEXObject[0];
            else
                cSite.BRADANEXObjects = _mapObject.BRADANEXObjects;

            cSite.ImgFile = tbImage.Text;

            cSite.ShowDialog();

            _mapObject.BRADANEXObjects = cSite.BRADANEXObjects;
        }

        private void btSave_Click_1(object sender, EventArgs e)
        {
            if (tbImage.Text != string.Empty)
            {
                _mapObject.ImgFile = tbImage.Text;
                _mapObject.StartUpMap = cbStartUp.Checked;
                // Setting DialogResult closes the modal form. With no image set, the form stays
                // open.
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show("You must set a background-image!");

        }

        private void btSetStartUp_Click_1(object sender, EventArgs e)
        {
            // cbStartUp is disabled in the designer, so this button is the only way to tick it;
            // nothing here clears it.
            cbStartUp.Checked = true;
        }

        private void tbImage_TextChanged_1(object sender, EventArgs e)
        {
            if (tbImage.Text != string.Empty)
                btSetDVMs.Enabled = true;
            else
                btSetDVMs.Enabled = false;
        }

        private void ConfigMap_Load(object sender, EventArgs e)
        {
            try
            {
                string[] startFile = File.ReadAllLines(Application.StartupPath + START_FILE);

                // An empty start.conf throws IndexOutOfRange on startFile[0], and a null
                // _mapObject throws too; the box then follows the map's own StartUpMap.
                if (_mapFile == startFile[0] || _mapObject.StartUpMap)
                    cbStartUp.Checked = true;
            }
            catch (Exception ex)
            {
                cbStartUp.Checked = _mapObject != null && _mapObject.StartUpMap;
            }
        }
    }
}
