/*
 * Lets the user place a small blue marker on a copy of a map image. Double-clicking the picture
 * centres the marker under the mouse, and pressing and dragging the marker moves it while the
 * cursor stays inside the picture. The caller sets PbMap before the form loads and can set
 * PositionLeft/PositionTop to place the marker first. After the form closes, it reads them back as
 * offsets from the picture's corner. Double-clicking the marker or pressing OK closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenneLor.Forms
{
	public class SetPosition : System.Windows.Forms.Form
	{
		#region Variablen
		/// <summary>
		/// Picture supplied by the caller; only its Image is copied into pbBox.
		/// </summary>
		private System.Windows.Forms.PictureBox _pbMap;
		private System.Windows.Forms.PictureBox pbBox;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Label label;
		private System.Windows.Forms.Button OK;
		/// <summary>
		/// True between MouseDown and MouseUp on the marker; it gates label_MouseMove.
		/// </summary>
		private bool dragDrop=false;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Propertys
		
		public PictureBox PbMap
		{
			set
			{
				_pbMap = value;
			}
			get
			{
				return _pbMap;
			}
		}


		/// <summary>
		/// Both controls scroll together inside Panel1, so subtracting pbBox.Top makes the value
		/// independent of scrolling: a value of 120 stays 120 even when the panel is scrolled by
		/// 50.
		/// </summary>
		public int PositionTop
		{
			set
			{
				this.label.Top = value + pbBox.Top;
			}
			get
			{
				return (label.Top-pbBox.Top);
			}
		}


		public int PositionLeft
		{
			set
			{
				this.label.Left = value + pbBox.Left;
			}
			get
			{				
				return (label.Left-pbBox.Left);
			}
		}

		#endregion

		#region Constructor

		public SetPosition()
		{
			InitializeComponent();
		}
		#endregion

		#region Functions
		private void setPosition_Load(object sender, System.EventArgs e)
		{
			// PbMap must be set before the form loads, otherwise this throws. Without an image, as
			// when it could not be loaded, the picture keeps its designer size.
			this.pbBox.Image = _pbMap.Image;
			if (_pbMap.Image != null)
				this.pbBox.Size = _pbMap.Image.Size;
			// Window grows to fit the picture plus room for padding and the OK strip, e.g. an
			// 800x500 image gives an 830x580 form.
			this.Width = this.pbBox.Width + 30;
			this.Height = this.pbBox.Height + 80;
		}

	
		//////// doppelklick in die Image
		private void pbBox_DoubleClick(object sender, System.EventArgs e)
		{
			// MousePosition is in screen coordinates, so it is converted into Panel1's space,
			// where the marker's Left/Top live; subtracting half the size centres it: mouse X=200
			// with the 30-wide marker gives Left=185.
			this.label.Left = this.splitContainer1.Panel1.PointToClient(Control.MousePosition).X - this.label.Width/2;			
			this.label.Top = this.splitContainer1.Panel1.PointToClient(Control.MousePosition).Y - this.label.Height/2;
		}


		//////// Doppelklick auf Label: label wird fixiert
		private void label_DoubleClick(object sender, System.EventArgs e)
		{			
			this.Close();
		}


		////// mausklick detected aber noch nicht fixiert 
		private void label_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragDrop = true;
		}

		////// wird gefixiert sobald mausklick nicht mehr aktiv ist.
		private void label_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragDrop = false;
		}


		////// Mauskoordinaten = aktuelle Label-Position
		private void label_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Each axis is updated on its own, only while dragging and while the cursor is more
			// than half a marker inside the picture; with pbBox at 0 and 817 wide, X must lie
			// strictly between 15 and 802.
			if((this.splitContainer1.Panel1.PointToClient(Control.MousePosition).X > this.pbBox.Left + this.label.Width/2)
				&& (this.splitContainer1.Panel1.PointToClient(Control.MousePosition).X < this.pbBox.Left + this.pbBox.Width - this.label.Width/2) && dragDrop)
			{ 
				this.label.Left = this.splitContainer1.Panel1.PointToClient(Control.MousePosition).X - this.label.Width/2;	
			}
			if((this.splitContainer1.Panel1.PointToClient(Control.MousePosition).Y > this.pbBox.Top + this.label.Height/2)
				&& (this.splitContainer1.Panel1.PointToClient(Control.MousePosition).Y < this.pbBox.Top + this.pbBox.Height - this.label.Height/2) && dragDrop)
			{
				this.label.Top = this.splitContainer1.Panel1.PointToClient(Control.MousePosition).Y - this.label.Height/2;
			}
		}

		
		/// <summary>
		/// Closes without changing the marker, so its position is what the caller reads.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigung aller verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label = new System.Windows.Forms.Label();
			this.pbBox = new System.Windows.Forms.PictureBox();
			this.OK = new System.Windows.Forms.Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbBox)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(10, 10);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.Controls.Add(this.label);
			this.splitContainer1.Panel1.Controls.Add(this.pbBox);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.OK);
			this.splitContainer1.Size = new System.Drawing.Size(903, 624);
			this.splitContainer1.SplitterDistance = 598;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 4;
			this.splitContainer1.TabStop = false;
			// 
			// label
			// 
			this.label.AllowDrop = true;
			this.label.BackColor = System.Drawing.Color.DodgerBlue;
			this.label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(30, 20);
			this.label.TabIndex = 2;
			this.label.DoubleClick += new System.EventHandler(this.label_DoubleClick);
			this.label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_MouseDown);
			this.label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_MouseMove);
			this.label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_MouseUp);
			// 
			// pbBox
			// 
			this.pbBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbBox.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pbBox.Location = new System.Drawing.Point(0, 0);
			this.pbBox.Name = "pbBox";
			this.pbBox.Size = new System.Drawing.Size(817, 454);
			this.pbBox.TabIndex = 3;
			this.pbBox.TabStop = false;
			this.pbBox.DoubleClick += new System.EventHandler(this.pbBox_DoubleClick);
			// 
			// OK
			// 
			this.OK.Dock = System.Windows.Forms.DockStyle.Right;
			this.OK.Location = new System.Drawing.Point(828, 0);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 25);
			this.OK.TabIndex = 4;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// SetPosition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(923, 644);
			this.Controls.Add(this.splitContainer1);
			this.MinimizeBox = false;
			this.Name = "SetPosition";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Set the position for the BRADANEX on the map";
			this.Load += new System.EventHandler(this.setPosition_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
