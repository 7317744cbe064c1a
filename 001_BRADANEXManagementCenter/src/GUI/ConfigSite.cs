/*
 * A dialog for editing a list of device entries. The caller sets BRADANEXObjects and ImgFile
 * before showing it. On load, the entries are copied into a Hashtable keyed by list position
 * 0..n-1, and the list box mirrors that table index for index. Add and Edit widen the form to
 * reveal an entry panel, Save validates and writes into the table, and Set Position picks the
 * coordinates in a second dialog. Only when the form closes is the table copied back into
 * BRADANEXObjects.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRADANEX_Management_Center.Objects;
using FenneLor.Forms;


namespace BRADANEX_Management_Center.GUI
{
	/// <summary>
	/// Summary description for ConfigSite.
	/// </summary>
	public class ConfigSite : System.Windows.Forms.Form
	{

        #region Initionalisierungen

		/// <summary>
		/// The compact width shows only the list and its buttons. The entry panel starts at x=325,
		/// so it lies outside this width and only the extended width shows it.
		/// </summary>
		public const int START_WIDTH = 304;
		public const int EXTENDET_WIDTH = 612;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox lstBox;
		private System.Windows.Forms.Button bClose;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.GroupBox gbAdd;
		private System.Windows.Forms.Label lbWComm;
		private System.Windows.Forms.Label lbIP;
		private System.Windows.Forms.Button btSetPosition;
		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.TextBox tbRComm;
		private System.Windows.Forms.TextBox tbWComm;
		private System.Windows.Forms.TextBox tbIP;		
		private System.Windows.Forms.Label lbRComm;
		private System.Windows.Forms.Button btCancel;
		
		private string mipPath = System.Windows.Forms.Application.StartupPath;
		/// <summary>
		/// This array is used only while FormClosed rebuilds the result array.
		/// </summary>
		private BRADANEXObject[] bradanexObjects;
		/// <summary>
		/// Its keys must stay equal to list box indices, because every lookup and edit uses
		/// lstBox.SelectedIndex as the key.
		/// </summary>
		private System.Collections.Hashtable hashBRADANEXObjects;
		/// <summary>
		/// Holds "add" or "edit", set by whichever button opened the panel. btSave_Click treats any
		/// value other than "add" as an edit.
		/// </summary>
		private string action = "";
		private BRADANEXObject[] _bradanexObjects;
		/// <summary>
		/// Holds the pending position of the entry being added or edited. btSetPosition_Click fills
		/// it and btSave_Click stores it.
		/// </summary>
		private int _positionTop;
		private int _positionLeft;
		private string _imgFile;


        #endregion

        #region Standard

        public ConfigSite()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

        #endregion

        #region Code-Behind

		/// <summary>
		/// Bereinigen, was immer verwendet wird.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
									if(components != null) {
											components.Dispose();
									}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.bClose = new System.Windows.Forms.Button();
			this.lstBox = new System.Windows.Forms.ListBox();
			this.btAdd = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.gbAdd = new System.Windows.Forms.GroupBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSetPosition = new System.Windows.Forms.Button();
			this.btSave = new System.Windows.Forms.Button();
			this.tbRComm = new System.Windows.Forms.TextBox();
			this.tbWComm = new System.Windows.Forms.TextBox();
			this.tbIP = new System.Windows.Forms.TextBox();
			this.lbRComm = new System.Windows.Forms.Label();
			this.lbWComm = new System.Windows.Forms.Label();
			this.lbIP = new System.Windows.Forms.Label();
			this.gbAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// bClose
			// 
			this.bClose.Location = new System.Drawing.Point(197, 214);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(94, 23);
			this.bClose.TabIndex = 15;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.btCloseClick);
			// 
			// lstBox
			// 
			this.lstBox.ColumnWidth = 1;
			this.lstBox.FormattingEnabled = true;
			this.lstBox.Location = new System.Drawing.Point(12, 12);
			this.lstBox.Name = "lstBox";
			this.lstBox.Size = new System.Drawing.Size(179, 225);
			this.lstBox.TabIndex = 16;
			// 
			// btAdd
			// 
			this.btAdd.Location = new System.Drawing.Point(197, 12);
			this.btAdd.Name = "btAdd";
			this.btAdd.Size = new System.Drawing.Size(94, 23);
			this.btAdd.TabIndex = 17;
			this.btAdd.Text = "Add BRADANEX";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(197, 41);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(94, 23);
			this.btDelete.TabIndex = 18;
			this.btDelete.Text = "Delete BRADANEX";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDel_Click);
			// 
			// btEdit
			// 
			this.btEdit.Location = new System.Drawing.Point(197, 70);
			this.btEdit.Name = "btEdit";
			this.btEdit.Size = new System.Drawing.Size(94, 23);
			this.btEdit.TabIndex = 19;
			this.btEdit.Text = "Edit BRADANEX";
			this.btEdit.UseVisualStyleBackColor = true;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			// 
			// gbAdd
			// 
			this.gbAdd.Controls.Add(this.btCancel);
			this.gbAdd.Controls.Add(this.btSetPosition);
			this.gbAdd.Controls.Add(this.btSave);
			this.gbAdd.Controls.Add(this.tbRComm);
			this.gbAdd.Controls.Add(this.tbWComm);
			this.gbAdd.Controls.Add(this.tbIP);
			this.gbAdd.Controls.Add(this.lbRComm);
			this.gbAdd.Controls.Add(this.lbWComm);
			this.gbAdd.Controls.Add(this.lbIP);
			this.gbAdd.Location = new System.Drawing.Point(325, 12);
			this.gbAdd.Name = "gbAdd";
			this.gbAdd.Size = new System.Drawing.Size(269, 225);
			this.gbAdd.TabIndex = 20;
			this.gbAdd.TabStop = false;
			this.gbAdd.Text = "Add BRADANEX";
			this.gbAdd.Visible = false;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(32, 176);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(100, 23);
			this.btCancel.TabIndex = 8;
			this.btCancel.Text = "Cancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btSetPosition
			// 
			this.btSetPosition.Location = new System.Drawing.Point(32, 136);
			this.btSetPosition.Name = "btSetPosition";
			this.btSetPosition.Size = new System.Drawing.Size(212, 23);
			this.btSetPosition.TabIndex = 6;
			this.btSetPosition.Text = "Set Position";
			this.btSetPosition.UseVisualStyleBackColor = true;
			this.btSetPosition.Click += new System.EventHandler(this.btSetPosition_Click);
			// 
			// btSave
			// 
			this.btSave.Location = new System.Drawing.Point(144, 176);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(100, 23);
			this.btSave.TabIndex = 7;
			this.btSave.Text = "Save BRADANEX";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// tbRComm
			// 
			this.tbRComm.Location = new System.Drawing.Point(144, 101);
			this.tbRComm.Name = "tbRComm";
			this.tbRComm.Size = new System.Drawing.Size(100, 20);
			this.tbRComm.TabIndex = 5;
			// 
			// tbWComm
			// 
			this.tbWComm.Location = new System.Drawing.Point(144, 69);
			this.tbWComm.Name = "tbWComm";
			this.tbWComm.Size = new System.Drawing.Size(100, 20);
			this.tbWComm.TabIndex = 4;
			// 
			// tbIP
			// 
			this.tbIP.Location = new System.Drawing.Point(144, 40);
			this.tbIP.Name = "tbIP";
			this.tbIP.Size = new System.Drawing.Size(100, 20);
			this.tbIP.TabIndex = 3;
			// 
			// lbRComm
			// 
			this.lbRComm.AutoSize = true;
			this.lbRComm.Location = new System.Drawing.Point(29, 104);
			this.lbRComm.Name = "lbRComm";
			this.lbRComm.Size = new System.Drawing.Size(87, 13);
			this.lbRComm.TabIndex = 2;
			this.lbRComm.Text = "Read Community";
			// 
			// lbWComm
			// 
			this.lbWComm.AutoSize = true;
			this.lbWComm.Location = new System.Drawing.Point(29, 72);
			this.lbWComm.Name = "lbWComm";
			this.lbWComm.Size = new System.Drawing.Size(86, 13);
			this.lbWComm.TabIndex = 1;
			this.lbWComm.Text = "Write Community";
			// 
			// lbIP
			// 
			this.lbIP.AutoSize = true;
			this.lbIP.Location = new System.Drawing.Point(29, 43);
			this.lbIP.Name = "lbIP";
			this.lbIP.Size = new System.Drawing.Size(17, 13);
			this.lbIP.TabIndex = 0;
			this.lbIP.Text = "IP";
			// 
			// ConfigSite
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 247);
			this.Controls.Add(this.gbAdd);
			this.Controls.Add(this.btEdit);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.lstBox);
			this.Controls.Add(this.bClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigSite";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Configuration";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigSite_FormClosed);
			this.Load += new System.EventHandler(this.ConfigSite_Load);
			this.gbAdd.ResumeLayout(false);
			this.gbAdd.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
        #endregion
		/// <summary>
		/// Restores the compact layout before closing. ConfigSite_FormClosed then copies the table
		/// back.
		/// </summary>
		private void btCloseClick(object sender, System.EventArgs e)
		{
			gbAdd.Visible = false;
			btDelete.Enabled = true;
			btEdit.Enabled = true;
			lstBox.Enabled = true;
			this.Width = START_WIDTH;
			gbAdd.Visible = false;
			Close();
		}

		private void btDel_Click(object sender, System.EventArgs e)
		{
			
			if(lstBox.SelectedIndex != -1)
			{
				// The table entry must be removed before the list item, because RemoveAt changes
				// SelectedIndex.
				hashBRADANEXObjects.Remove(lstBox.SelectedIndex);

				lstBox.Items.RemoveAt(lstBox.SelectedIndex);

				// reorder items
				Hashtable tmpHash = new Hashtable();
				// Renumbers the remaining keys consecutively from 0. For example, keys 0,1,2 with
				// 1 deleted leave 0,2, which become 0 and 1, so index lookups and Count-based adds
				// keep working.
				int counter = 0;
				foreach(BRADANEXObject bradanexObject in hashBRADANEXObjects.Values)
				{
					tmpHash.Add(counter, bradanexObject);
					counter++;
				}
				counter = 0;
				hashBRADANEXObjects.Clear();
				foreach(BRADANEXObject bradanexObject in tmpHash.Values)
				{
					hashBRADANEXObjects.Add(counter, bradanexObject);
					counter++;
				}
			}
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			// Clears the fields and the pending position, so a new entry defaults to 0,0 unless
			// Set Position is used.
			action = "add";
			tbIP.Text = "";
			tbRComm.Text = "";
			tbWComm.Text = "";
			_positionLeft = 0;
			_positionTop = 0;

			gbAdd.Visible = true;
			gbAdd.Text = "Add a bradanex";
			lstBox.Enabled = false;
			btEdit.Enabled = false;
			btDelete.Enabled = false;
			tbIP.Focus();
			this.Width = EXTENDET_WIDTH;
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			gbAdd.Visible = false;
			btDelete.Enabled = true;
			btEdit.Enabled = true;
			lstBox.Enabled = true;
			this.Width = START_WIDTH;
			gbAdd.Visible = false;
		}

		private void btSave_Click(object sender, System.EventArgs e)
		{
			/* validate TextBox entry */
			RegExpressions reg = new RegExpressions();
			if(reg.GetSearchResult(tbIP.Text,
                @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$").Count == 0)
			{
				MessageBox.Show("Your entry is not a valid ip.");
				tbIP.Focus();
				return;
			}


			if(action == "add")
			{
				BRADANEXObject bradanexObject = new BRADANEXObject();
				bradanexObject.Ip = tbIP.Text;
				// The IP doubles as the site name, which is the text the list box shows.
				bradanexObject.SiteName = tbIP.Text;
				bradanexObject.RComm = tbRComm.Text;
				bradanexObject.WComm = tbWComm.Text;
				bradanexObject.Left = _positionLeft.ToString();
				bradanexObject.Top = _positionTop.ToString();
				lstBox.Items.Add(tbIP.Text);
				// Using Count as the key appends after the highest consecutive key. With keys 0
				// and 1, the new key is 2.
				hashBRADANEXObjects.Add(hashBRADANEXObjects.Count, bradanexObject);
			}
			else
			{
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Ip = tbIP.Text;
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).SiteName = tbIP.Text;
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).RComm = tbRComm.Text;
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).WComm = tbWComm.Text;
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Left = _positionLeft.ToString();
				((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Top = _positionTop.ToString();
				lstBox.Items[lstBox.SelectedIndex] = tbIP.Text;
			}

			gbAdd.Visible = false;
			btDelete.Enabled = true;
			btEdit.Enabled = true;
			lstBox.Enabled = true;
			this.Width = START_WIDTH;
		}

		private void ConfigSite_Load(object sender, System.EventArgs e)
		{
			this.Width = START_WIDTH;
			// A fresh table is built on every load, so edits from an earlier showing are discarded
			// unless the caller passed the result back in.
			hashBRADANEXObjects = new Hashtable();
			lstBox.Items.Clear();

			// A null BRADANEXObjects is treated as a site with no devices.
			if(_bradanexObjects == null)
			{
				_bradanexObjects = new BRADANEXObject[0];
			}
			for(int i = 0; i < _bradanexObjects.Length; i ++)
			{
				lstBox.Items.Insert(i, _bradanexObjects[i].SiteName);
				hashBRADANEXObjects.Add(i, _bradanexObjects[i]);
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


		private void btSetPosition_Click(object sender, System.EventArgs e)
		{
			SetPosition setP = new SetPosition();
			setP.PbMap = new PictureBox();
			try
			{
				// A failed image load only shows a message, and the position dialog still opens
				// with an empty picture box.
				setP.PbMap.Load(_imgFile);
			}
			catch
			{
				MessageBox.Show("The background-image could not be loadet. Please check the map-settings!");
			}
			setP.PositionLeft = _positionLeft;
			setP.PositionTop = _positionTop;
			// ShowDialog blocks, so the chosen coordinates are read back only after that dialog
			// closes.
			setP.ShowDialog();
			_positionLeft = setP.PositionLeft;
			_positionTop = setP.PositionTop;
		}

		private void ConfigSite_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Copies the devices back into BRADANEXObjects in key order. Callers see the edited set
			// only after the form has closed.
			bradanexObjects = new BRADANEXObject[(hashBRADANEXObjects.Count)];
			// Reading keys 0..Count-1 depends on the keys being consecutive. A gap would put null
			// into the result.
			for(int i = 0; i < hashBRADANEXObjects.Count; i++)
			{
				bradanexObjects[i] = (BRADANEXObject)hashBRADANEXObjects[i];
			}

			_bradanexObjects = bradanexObjects;
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			if(lstBox.SelectedIndex != -1)
			{
				lstBox.Enabled = false;
				btEdit.Enabled = false;
				btDelete.Enabled = false;
				tbIP.Focus();
				action = "edit";
				tbIP.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).Ip;
				tbRComm.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).RComm;
				tbWComm.Text = ((BRADANEXObject)hashBRADANEXObjects[lstBox.SelectedIndex]).WComm;
				// Positions are stored as strings, and int.Parse throws if Left or Top does not
				// hold integer text.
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
