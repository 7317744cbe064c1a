using System.Windows.Forms;
using FenneLor.Forms;

namespace FenneLor.Forms
{
    partial class ConfigSite
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelðscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode fðr die Designerunterstðtzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge„ndert werden.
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

        private Button bClose;
        private ListBox lstBox;
        private Button btAdd;
        private Button btDelete;
        private Button btEdit;
        private GroupBox gbAdd;
        private Label lbWComm;
        private Label lbIP;
        private Button btSetPosition;
        private Button btSave;
        private TextBox tbRComm;
        private TextBox tbWComm;
        private TextBox tbIP;
        private Label lbRComm;
        private Button btCancel;
    }
}
