namespace BRADANEX_Management_Center.GUI
{
    partial class ConfigMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cbStartUp = new System.Windows.Forms.CheckBox();
            this.btSetDVMs = new System.Windows.Forms.Button();
            this.tbImage = new System.Windows.Forms.TextBox();
            this.btImage = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSetStartUp = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.lbImage = new System.Windows.Forms.Label();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            //
            // cbStartUp
            //
            this.cbStartUp.AutoSize = true;
            this.cbStartUp.Enabled = false;
            this.cbStartUp.Location = new System.Drawing.Point(46, 90);
            this.cbStartUp.Name = "cbStartUp";
            this.cbStartUp.Size = new System.Drawing.Size(15, 14);
            this.cbStartUp.TabIndex = 6;
            this.cbStartUp.UseVisualStyleBackColor = true;
            //
            // btSetDVMs
            //
            this.btSetDVMs.Enabled = false;
            this.btSetDVMs.Location = new System.Drawing.Point(46, 56);
            this.btSetDVMs.Name = "btSetDVMs";
            this.btSetDVMs.Size = new System.Drawing.Size(212, 23);
            this.btSetDVMs.TabIndex = 4;
            this.btSetDVMs.Text = "Config the DVMs of this map";
            this.btSetDVMs.UseVisualStyleBackColor = true;
            this.btSetDVMs.Click += new System.EventHandler(this.btSetDVMs_Click_1);
            //
            // tbImage
            //
            this.tbImage.Location = new System.Drawing.Point(121, 29);
            this.tbImage.Name = "tbImage";
            this.tbImage.ReadOnly = true;
            this.tbImage.Size = new System.Drawing.Size(100, 20);
            this.tbImage.TabIndex = 3;
            this.tbImage.TextChanged += new System.EventHandler(this.tbImage_TextChanged_1);
            //
            // btImage
            //
            this.btImage.Location = new System.Drawing.Point(227, 27);
            this.btImage.Name = "btImage";
            this.btImage.Size = new System.Drawing.Size(31, 23);
            this.btImage.TabIndex = 2;
            this.btImage.Text = "Set";
            this.btImage.UseVisualStyleBackColor = true;
            this.btImage.Click += new System.EventHandler(this.btImage_Click_1);
            //
            // btCancel
            //
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(52, 131);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            //
            // btSetStartUp
            //
            this.btSetStartUp.Location = new System.Drawing.Point(69, 85);
            this.btSetStartUp.Name = "btSetStartUp";
            this.btSetStartUp.Size = new System.Drawing.Size(189, 23);
            this.btSetStartUp.TabIndex = 5;
            this.btSetStartUp.Text = "Set as start-up map";
            this.btSetStartUp.UseVisualStyleBackColor = true;
            this.btSetStartUp.Click += new System.EventHandler(this.btSetStartUp_Click_1);
            //
            // btSave
            //
            this.btSave.Location = new System.Drawing.Point(158, 131);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 23);
            this.btSave.TabIndex = 7;
            this.btSave.Text = "OK";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click_1);
            //
            // lbImage
            //
            this.lbImage.AutoSize = true;
            this.lbImage.Location = new System.Drawing.Point(43, 32);
            this.lbImage.Name = "lbImage";
            this.lbImage.Size = new System.Drawing.Size(36, 13);
            this.lbImage.TabIndex = 14;
            this.lbImage.Text = "Image";
            //
            // ConfigMap
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 188);
            this.Controls.Add(this.cbStartUp);
            this.Controls.Add(this.btSetDVMs);
            this.Controls.Add(this.tbImage);
            this.Controls.Add(this.btImage);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSetStartUp);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.lbImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigMap";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.ConfigMap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbStartUp;
        private System.Windows.Forms.Button btSetDVMs;
        private System.Windows.Forms.TextBox tbImage;
        private System.Windows.Forms.Button btImage;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btSetStartUp;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Label lbImage;
        private System.Windows.Forms.OpenFileDialog openFileDlg;

    }
}
