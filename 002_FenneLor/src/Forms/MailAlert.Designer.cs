namespace FenneLor.Forms
{
    partial class MailAlert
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
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.tbPassword = new System.Windows.Forms.MaskedTextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.tbHost = new System.Windows.Forms.TextBox();
            this.lbHost = new System.Windows.Forms.Label();
            this.gbAlert = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbCondition = new System.Windows.Forms.Label();
            this.tblAlertSettings = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numConnectivity = new System.Windows.Forms.NumericUpDown();
            this.cbWarning = new System.Windows.Forms.CheckBox();
            this.cbAlarm = new System.Windows.Forms.CheckBox();
            this.cbSyncLoss = new System.Windows.Forms.CheckBox();
            this.numSyncLoss = new System.Windows.Forms.NumericUpDown();
            this.numAlarm = new System.Windows.Forms.NumericUpDown();
            this.numWarning = new System.Windows.Forms.NumericUpDown();
            this.cbConnectivity = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.gbReceiver = new System.Windows.Forms.GroupBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.gbServer.SuspendLayout();
            this.gbAlert.SuspendLayout();
            this.tblAlertSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSyncLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.gbReceiver.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbServer
            // 
            this.gbServer.Controls.Add(this.tbPassword);
            this.gbServer.Controls.Add(this.lbPassword);
            this.gbServer.Controls.Add(this.tbUser);
            this.gbServer.Controls.Add(this.lbUser);
            this.gbServer.Controls.Add(this.tbPort);
            this.gbServer.Controls.Add(this.lbPort);
            this.gbServer.Controls.Add(this.tbHost);
            this.gbServer.Controls.Add(this.lbHost);
            this.gbServer.Location = new System.Drawing.Point(8, 12);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(232, 129);
            this.gbServer.TabIndex = 0;
            this.gbServer.TabStop = false;
            this.gbServer.Text = "SMTP Server-settings";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(65, 97);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(161, 20);
            this.tbPassword.TabIndex = 8;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(6, 100);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(53, 13);
            this.lbPassword.TabIndex = 6;
            this.lbPassword.Text = "Password";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(65, 71);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(161, 20);
            this.tbUser.TabIndex = 5;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(6, 74);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(55, 13);
            this.lbUser.TabIndex = 4;
            this.lbUser.Text = "Username";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(65, 45);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(161, 20);
            this.tbPort.TabIndex = 3;
            // 
            // lbPort
            // 
            this.lbPort.AutoSize = true;
            this.lbPort.Location = new System.Drawing.Point(6, 48);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(26, 13);
            this.lbPort.TabIndex = 2;
            this.lbPort.Text = "Port";
            // 
            // tbHost
            // 
            this.tbHost.Location = new System.Drawing.Point(65, 19);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new System.Drawing.Size(161, 20);
            this.tbHost.TabIndex = 1;
            // 
            // lbHost
            // 
            this.lbHost.AutoSize = true;
            this.lbHost.Location = new System.Drawing.Point(6, 22);
            this.lbHost.Name = "lbHost";
            this.lbHost.Size = new System.Drawing.Size(55, 13);
            this.lbHost.TabIndex = 0;
            this.lbHost.Text = "Hostname";
            // 
            // gbAlert
            // 
            this.gbAlert.Controls.Add(this.label7);
            this.gbAlert.Controls.Add(this.label6);
            this.gbAlert.Controls.Add(this.lbCondition);
            this.gbAlert.Controls.Add(this.tblAlertSettings);
            this.gbAlert.Controls.Add(this.numericUpDown);
            this.gbAlert.Location = new System.Drawing.Point(83, 147);
            this.gbAlert.Name = "gbAlert";
            this.gbAlert.Size = new System.Drawing.Size(322, 183);
            this.gbAlert.TabIndex = 1;
            this.gbAlert.TabStop = false;
            this.gbAlert.Text = "Alert-settings";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(261, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "hours";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Email-Filter: Minimum delay for next email:";
            // 
            // lbCondition
            // 
            this.lbCondition.AutoSize = true;
            this.lbCondition.Location = new System.Drawing.Point(137, 16);
            this.lbCondition.Name = "lbCondition";
            this.lbCondition.Size = new System.Drawing.Size(148, 13);
            this.lbCondition.TabIndex = 13;
            this.lbCondition.Text = "Condition for sending an email";
            // 
            // tblAlertSettings
            // 
            this.tblAlertSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tblAlertSettings.ColumnCount = 3;
            this.tblAlertSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAlertSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAlertSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.tblAlertSettings.Controls.Add(this.label4, 2, 2);
            this.tblAlertSettings.Controls.Add(this.label3, 2, 1);
            this.tblAlertSettings.Controls.Add(this.numConnectivity, 1, 0);
            this.tblAlertSettings.Controls.Add(this.cbWarning, 0, 3);
            this.tblAlertSettings.Controls.Add(this.cbAlarm, 0, 2);
            this.tblAlertSettings.Controls.Add(this.cbSyncLoss, 0, 1);
            this.tblAlertSettings.Controls.Add(this.numSyncLoss, 1, 1);
            this.tblAlertSettings.Controls.Add(this.numAlarm, 1, 2);
            this.tblAlertSettings.Controls.Add(this.numWarning, 1, 3);
            this.tblAlertSettings.Controls.Add(this.cbConnectivity, 0, 0);
            this.tblAlertSettings.Controls.Add(this.label5, 2, 3);
            this.tblAlertSettings.Controls.Add(this.label2, 2, 0);
            this.tblAlertSettings.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblAlertSettings.Location = new System.Drawing.Point(6, 34);
            this.tblAlertSettings.Name = "tblAlertSettings";
            this.tblAlertSettings.RowCount = 4;
            this.tblAlertSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblAlertSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblAlertSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblAlertSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblAlertSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblAlertSettings.Size = new System.Drawing.Size(310, 115);
            this.tblAlertSettings.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(192, 66);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Consecutive events";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(192, 38);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Consecutive events";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numConnectivity
            // 
            this.numConnectivity.Location = new System.Drawing.Point(137, 6);
            this.numConnectivity.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.numConnectivity.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numConnectivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConnectivity.Name = "numConnectivity";
            this.numConnectivity.Size = new System.Drawing.Size(49, 20);
            this.numConnectivity.TabIndex = 13;
            this.numConnectivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbWarning
            // 
            this.cbWarning.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbWarning.AutoSize = true;
            this.cbWarning.Location = new System.Drawing.Point(3, 91);
            this.cbWarning.Name = "cbWarning";
            this.cbWarning.Size = new System.Drawing.Size(66, 17);
            this.cbWarning.TabIndex = 2;
            this.cbWarning.Text = "Warning";
            this.cbWarning.UseVisualStyleBackColor = true;
            this.cbWarning.CheckedChanged += new System.EventHandler(this.cbWarning_CheckedChanged);
            // 
            // cbAlarm
            // 
            this.cbAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbAlarm.AutoSize = true;
            this.cbAlarm.Location = new System.Drawing.Point(3, 61);
            this.cbAlarm.Name = "cbAlarm";
            this.cbAlarm.Size = new System.Drawing.Size(52, 17);
            this.cbAlarm.TabIndex = 1;
            this.cbAlarm.Text = "Alarm";
            this.cbAlarm.UseVisualStyleBackColor = true;
            this.cbAlarm.CheckedChanged += new System.EventHandler(this.cbAlarm_CheckedChanged);
            // 
            // cbSyncLoss
            // 
            this.cbSyncLoss.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbSyncLoss.AutoSize = true;
            this.cbSyncLoss.Location = new System.Drawing.Point(3, 33);
            this.cbSyncLoss.Name = "cbSyncLoss";
            this.cbSyncLoss.Size = new System.Drawing.Size(88, 17);
            this.cbSyncLoss.TabIndex = 0;
            this.cbSyncLoss.Text = "TS Sync loss";
            this.cbSyncLoss.UseVisualStyleBackColor = true;
            this.cbSyncLoss.CheckedChanged += new System.EventHandler(this.cbSyncLoss_CheckedChanged);
            // 
            // numSyncLoss
            // 
            this.numSyncLoss.Location = new System.Drawing.Point(137, 34);
            this.numSyncLoss.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.numSyncLoss.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numSyncLoss.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSyncLoss.Name = "numSyncLoss";
            this.numSyncLoss.Size = new System.Drawing.Size(49, 20);
            this.numSyncLoss.TabIndex = 13;
            this.numSyncLoss.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numAlarm
            // 
            this.numAlarm.Location = new System.Drawing.Point(137, 62);
            this.numAlarm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.numAlarm.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numAlarm.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAlarm.Name = "numAlarm";
            this.numAlarm.Size = new System.Drawing.Size(49, 20);
            this.numAlarm.TabIndex = 13;
            this.numAlarm.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numWarning
            // 
            this.numWarning.Location = new System.Drawing.Point(137, 90);
            this.numWarning.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.numWarning.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numWarning.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWarning.Name = "numWarning";
            this.numWarning.Size = new System.Drawing.Size(49, 20);
            this.numWarning.TabIndex = 13;
            this.numWarning.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbConnectivity
            // 
            this.cbConnectivity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbConnectivity.AutoSize = true;
            this.cbConnectivity.Location = new System.Drawing.Point(3, 5);
            this.cbConnectivity.Name = "cbConnectivity";
            this.cbConnectivity.Size = new System.Drawing.Size(105, 17);
            this.cbConnectivity.TabIndex = 9;
            this.cbConnectivity.Text = "Connectivity loss";
            this.cbConnectivity.UseVisualStyleBackColor = true;
            this.cbConnectivity.CheckedChanged += new System.EventHandler(this.cbConnectivity_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(192, 94);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Consecutive events";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(192, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Consecutive events";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(209, 155);
            this.numericUpDown.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(49, 20);
            this.numericUpDown.TabIndex = 12;
            this.numericUpDown.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(407, 343);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(94, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btClose_Click);
            // 
            // gbReceiver
            // 
            this.gbReceiver.Controls.Add(this.tbEmail);
            this.gbReceiver.Controls.Add(this.label1);
            this.gbReceiver.Controls.Add(this.lbDescription);
            this.gbReceiver.Location = new System.Drawing.Point(246, 12);
            this.gbReceiver.Name = "gbReceiver";
            this.gbReceiver.Size = new System.Drawing.Size(255, 129);
            this.gbReceiver.TabIndex = 3;
            this.gbReceiver.TabStop = false;
            this.gbReceiver.Text = "E-Mail Recipient";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(9, 38);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(236, 20);
            this.tbEmail.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "More email-adresses can be delimited by a comma";
            // 
            // lbDescription
            // 
            this.lbDescription.AutoSize = true;
            this.lbDescription.Location = new System.Drawing.Point(6, 22);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(171, 13);
            this.lbDescription.TabIndex = 2;
            this.lbDescription.Text = "Please type in a valid email-adress:";
            // 
            // MailAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 378);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbAlert);
            this.Controls.Add(this.gbServer);
            this.Controls.Add(this.gbReceiver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailAlert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Config Mail Alert";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailAlert_FormClosing);
            this.Load += new System.EventHandler(this.MailAlert_Load);
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            this.gbAlert.ResumeLayout(false);
            this.gbAlert.PerformLayout();
            this.tblAlertSettings.ResumeLayout(false);
            this.tblAlertSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSyncLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.gbReceiver.ResumeLayout(false);
            this.gbReceiver.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.Label lbHost;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label lbPort;
        private System.Windows.Forms.TextBox tbHost;
        private System.Windows.Forms.GroupBox gbAlert;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.GroupBox gbReceiver;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.MaskedTextBox tbPassword;
        private System.Windows.Forms.CheckBox cbWarning;
        private System.Windows.Forms.CheckBox cbAlarm;
        private System.Windows.Forms.CheckBox cbSyncLoss;
        private System.Windows.Forms.TableLayoutPanel tblAlertSettings;
        private System.Windows.Forms.CheckBox cbConnectivity;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.NumericUpDown numConnectivity;
        private System.Windows.Forms.NumericUpDown numSyncLoss;
        private System.Windows.Forms.NumericUpDown numAlarm;
        private System.Windows.Forms.NumericUpDown numWarning;
        private System.Windows.Forms.Label lbCondition;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
