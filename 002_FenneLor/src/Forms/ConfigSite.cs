/*
 * Lets the user list, add, edit and delete BRADANEX entries for one map. The caller sets
 * BRADANEXObjects and ImgFile, shows the form modally, and reads BRADANEXObjects after it returns.
 * Load copies the array into a Hashtable keyed by list position, the handlers change that table
 * together with lstBox, and FormClosed turns it back into an array in key order. The add/edit
 * panel sits to the right of the list and is revealed by widening the form; the action field tells
 * Save whether to append or overwrite.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using FenneLor.Forms;
using BRADANEX_Management_Center.Objects;

namespace FenneLor.Forms
{
    public partial class ConfigSite : Form
    {
        /// <summary>
        /// The keys of hashBRADANEXObjects are always 0..Count-1 and match the positions in lstBox; the
        /// handlers below index the table with lstBox.SelectedIndex.
        /// </summary>
        private string mipPath = Application.StartupPath;
        /// <summary>
        /// Scratch array, filled only in FormClosed before being handed to _bradanexObjects.
        /// </summary>
        BRADANEXObject[] bradanexObjects;
        Hashtable hashBRADANEXObjects;
        /// <summary>
        /// Set to "add" or "edit" when the panel opens; btSave_Click appends for "add" and
        /// overwrites the selected entry for anything else.
        /// </summary>
        private string action = "";

        public ConfigSite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the panel state as Cancel does, then closes, which runs FormClosed and rebuilds
        /// the array.
        /// </summary>
        private void btCloseClick(object sender, EventArgs e)
        {
            gbAdd.Visible = false;
            btDelete.Enabled = true;
            btEdit.Enabled = true;
            lstBox.Enabled = true;
            this.Width = START_WIDTH;
            gbAdd.Visible = false;
            Close();
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            if (lstBox.SelectedIndex != -1)
            {
                // Removing one key leaves a gap, e.g. keys 0,1,2 minus 1 gives 0,2, so lookups by
                // SelectedIndex and the 0..Count-1 loop in FormClosed would miss an entry.
                hashBRADANEXObjects.Remove(lstBox.SelectedIndex);
                lstBox.Items.RemoveAt(lstBox.SelectedIndex);

                // The remaining values are renumbered from 0 in a second table and copied back,
                // which makes the keys contiguous again.
                Hashtable tempHash = new Hashtable();
                int tempIndex = 0;
                foreach (BRADANEXObject existing in hashBRADANEXObjects.Values)
                {
                    tempHash.Add(tempIndex,existing);
                    tempIndex++;
                }

                tempIndex = 0;
                hashBRADANEXObjects.Clear();
                foreach (BRADANEXObject existing in tempHash.Values)
                {
                    hashBRADANEXObjects.Add(tempIndex, existing);
                    tempIndex++;
                }
            }
        }

        /// <summary>
        /// Clears the fields and resets the position to 0,0, so a new entry without Set Position is
        /// saved at the map's top-left corner.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            //prepare the form for an add procedure
            action = "add";
            tbIP.Text = "";
            tbRComm.Text = "";
            tbWComm.Text = "";
            _positionLeft = 0;
            _positionTop = 0;
            gbAdd.Visible = true;
            gbAdd.Text = "Add a bradanex";
            // The list and the other buttons stay disabled while the panel is open, so the
            // selection an edit relies on cannot change before Save or Cancel.
            lstBox.Enabled = false;
            btEdit.Enabled = false;
            btDelete.Enabled = false;
            tbIP.Focus();
            // At 612 the form shows the group box, which starts at x=325; START_WIDTH 304 cuts it
            // off.
            this.Width = EXTENDET_WIDTH;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            gbAdd.Visible = false;
            btDelete.Enabled = true;
            btEdit.Enabled = true;
            lstBox.Enabled = true;
            this.Width = START_WIDTH;
            gbAdd.Visible = false;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            //check the entries
            RegExpressions regEx = new RegExpressions();

            if (regEx.GetSearchResult(tbIP.Text, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$").Count == 0)
            {
                MessageBox.Show("Your entry is not a valid ip.");
                tbIP.Focus();
                return;
            } 

            //if valid, save the new entry:
            if (action == "add")
            {

                BRADANEXObject bradanexObj = new BRADANEXObject();
                bradanexObj.Ip = tbIP.Text;
                // SiteName is set to the IP because the list shows SiteName when it is refilled on
                // Load.
                bradanexObj.SiteName = tbIP.Text;
                bradanexObj.RComm = tbRComm.Text;
                bradanexObj.WComm = tbWComm.Text;
                bradanexObj.Left = _positionLeft.ToString();
                bradanexObj.Top = _positionTop.ToString();

                lstBox.Items.Add(tbIP.Text);
                // Using Count as the key gives the new entry the same index as the item just
                // appended to lstBox, keeping keys 0..Count-1.
                hashBRADANEXObjects.Add(hashBRADANEXObjects.Count,bradanexObj);
            }
            else
            {
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Ip = tbIP.Text;
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).SiteName = tbIP.Text;
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).RComm = tbRComm.Text;
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).WComm = tbWComm.Text;
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Left = _positionLeft.ToString();
                ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Top = _positionTop.ToString();
                // Replacing the item text keeps the list showing the edited IP.
                lstBox.Items[lstBox.SelectedIndex] = tbIP.Text;
            }

            gbAdd.Visible = false;
            btDelete.Enabled = true;
            btEdit.Enabled = true;
            lstBox.Enabled = true;
            this.Width = START_WIDTH;
        }

        /// <summary>
        /// Rebuilds the table from the array on every load; a null array is treated as empty.
        /// </summary>
        private void ConfigSite_Load(object sender, EventArgs e)
        {
            this.Width = START_WIDTH;
            //add the dvms of the selected configfile to the list;
            hashBRADANEXObjects = new Hashtable();
            lstBox.Items.Clear();
            int counter = 0;
            if (_bradanexObjects == null)
                _bradanexObjects = new BRADANEXObject[0];

            foreach (BRADANEXObject existing in _bradanexObjects)
            {
                lstBox.Items.Add(existing.SiteName);
                hashBRADANEXObjects.Add(counter,existing);
                counter++;
            }
        }

        private void btSetPosition_Click(object sender, EventArgs e)
        {
            SetPosition setPos = new SetPosition();

            setPos.PbMap = new PictureBox();
            try
            {
                // The image path is resolved against the application folder; any failure,
                // including a null ImgFile, only shows a message and the dialog still opens
                // without a picture.
                setPos.PbMap.Load(System.IO.Path.Combine(Application.StartupPath, _imgFile));
            }
            catch
            {
                MessageBox.Show("The background-image could not be loadet. Please check the map-settings!");
            }
            setPos.PositionLeft = _positionLeft;
            setPos.PositionTop = _positionTop;

            setPos.ShowDialog();

            // The chosen position is kept in the fields and written to an entry only when Save is
            // pressed.
            _positionLeft = setPos.PositionLeft;
            _positionTop = setPos.PositionTop;
            setPos.Dispose();
            // The loaded image and picture box are disposed here because they were created by this
            // form, not by SetPosition.
            setPos.PbMap.Image?.Dispose();
            setPos.PbMap.Dispose();
        }

        /// <summary>
        /// Var for width of window (normal)
        /// </summary>
        public const int START_WIDTH = 304;

        /// <summary>
        /// Var for width of window (extended)
        /// </summary>
        public const int EXTENDET_WIDTH = 612;

        /// <summary>
        /// The array of dvms
        /// </summary>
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

        private BRADANEXObject[] _bradanexObjects;

        /// <summary>
        /// The Y-Position of node
        /// </summary>
        public int PositionTop
        {
            get
            {
                return _positionTop;
            }
            set
            {
                _positionTop = value;
            }
        }

        /// <summary>
        /// Holds the position for the entry being added or edited; the public properties expose the
        /// same fields.
        /// </summary>
        private int _positionTop = 0;

        /// <summary>
        /// The X-Position of node
        /// </summary>
        public int PositionLeft
        {
            get
            {
                return _positionLeft;
            }
            set
            {
                _positionLeft = value;
            }
        }

        private int _positionLeft = 0;

        /// <summary>
        /// The background-image
        /// </summary>
        public string ImgFile
        {
            get
            {
                return _imgFile;
            }
            set
            {
                _imgFile = value;
            }
        }

        private string _imgFile;

        /// <summary>
        /// The table is turned back into an array when the form closes, so callers read BRADANEXObjects
        /// only after ShowDialog returns. The order follows the keys, which is list order.
        /// </summary>
        private void ConfigSite_FormClosed(object sender, FormClosedEventArgs e)
        {
            //save the bradanexObjects as array
            bradanexObjects = new BRADANEXObject[hashBRADANEXObjects.Count];
            for (int counter = 0; counter < hashBRADANEXObjects.Count; counter++)
            {
                // Reads by key 0..Count-1, so the array order is the list order.
                bradanexObjects[counter] = (BRADANEXObject)hashBRADANEXObjects[counter];
            }

            _bradanexObjects = bradanexObjects;
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (lstBox.SelectedIndex != -1)
            {
                lstBox.Enabled = false;
                btEdit.Enabled = false;
                btDelete.Enabled = false;
                tbIP.Focus();

                action = "edit";
                tbIP.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Ip;
                tbRComm.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).RComm;
                tbWComm.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).WComm;
                // Left and Top are stored as strings on the entry, so they are parsed back to ints
                // for SetPosition.
                _positionLeft = int.Parse(((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Left);
                _positionTop = int.Parse(((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Top);
                gbAdd.Visible = true;
                gbAdd.Text = "Edit the bradanex";
                tbIP.Focus();
                this.Width = EXTENDET_WIDTH;
            }
        }
    }
}
