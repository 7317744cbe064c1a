using System.Windows.Forms;

namespace FenneLor.Forms
{
    partial class FenneLorMain
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miMap = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.miMail = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.tsbStop = new System.Windows.Forms.ToolStripButton();
            this.tsbClearLogs = new System.Windows.Forms.ToolStripButton();
            this.tsbClearLog = new System.Windows.Forms.ToolStripButton();
            this.tvBradanex = new System.Windows.Forms.TreeView();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.pnMap = new System.Windows.Forms.Panel();
            this.pbMap = new System.Windows.Forms.PictureBox();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.tmPoll = new System.Windows.Forms.Timer(this.components);
            this.openMap = new System.Windows.Forms.OpenFileDialog();
            this.saveMap = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pnMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMap,
            this.miMail,
            this.miAbout});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(984, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // miMap
            // 
            this.miMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miConfigure});
            this.miMap.Name = "miMap";
            this.miMap.Text = "Map";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Text = "Open map...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miConfigure
            // 
            this.miConfigure.Name = "miConfigure";
            this.miConfigure.Text = "Configure map...";
            this.miConfigure.Click += new System.EventHandler(this.miConfigure_Click);
            // 
            // miMail
            // 
            this.miMail.Name = "miMail";
            this.miMail.Text = "Mail settings";
            this.miMail.Click += new System.EventHandler(this.miMail_Click);
            // 
            // miAbout
            // 
            this.miAbout.Name = "miAbout";
            this.miAbout.Text = "About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStart,
            this.tsbStop,
            this.tsbClearLogs,
            this.tsbClearLog});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(984, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // tsbStart
            // 
            this.tsbStart.Image = global::BRADANEX_NetView.Properties.Resources.start;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Text = "Start";
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // tsbStop
            // 
            this.tsbStop.Image = global::BRADANEX_NetView.Properties.Resources.Stop;
            this.tsbStop.Name = "tsbStop";
            this.tsbStop.Text = "Stop";
            this.tsbStop.Click += new System.EventHandler(this.tsbStop_Click);
            // 
            // tsbClearLogs
            // 
            this.tsbClearLogs.Name = "tsbClearLogs";
            this.tsbClearLogs.Text = "Clear logs of the input";
            this.tsbClearLogs.Click += new System.EventHandler(this.tsbClearLogs_Click);
            // 
            // tsbClearLog
            // 
            this.tsbClearLog.Name = "tsbClearLog";
            this.tsbClearLog.Text = "Clear log";
            this.tsbClearLog.Click += new System.EventHandler(this.tsbClearLog_Click);
            // 
            // tvBradanex
            // 
            this.tvBradanex.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvBradanex.HideSelection = false;
            this.tvBradanex.ImageList = this.ilIcons;
            this.tvBradanex.Location = new System.Drawing.Point(0, 49);
            this.tvBradanex.Name = "tvBradanex";
            this.tvBradanex.Size = new System.Drawing.Size(260, 492);
            this.tvBradanex.TabIndex = 2;
            // 
            // ilIcons
            // 
            this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilIcons.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // pnMap
            // 
            this.pnMap.AutoScroll = true;
            this.pnMap.Controls.Add(this.pbMap);
            this.pnMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMap.Location = new System.Drawing.Point(260, 49);
            this.pnMap.Name = "pnMap";
            this.pnMap.Size = new System.Drawing.Size(724, 492);
            this.pnMap.TabIndex = 3;
            // 
            // pbMap
            // 
            this.pbMap.Location = new System.Drawing.Point(0, 0);
            this.pbMap.Name = "pbMap";
            this.pbMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMap.TabIndex = 0;
            this.pbMap.TabStop = false;
            // 
            // lbLog
            // 
            this.lbLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbLog.FormattingEnabled = true;
            this.lbLog.HorizontalScrollbar = true;
            this.lbLog.Location = new System.Drawing.Point(0, 541);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(984, 121);
            this.lbLog.TabIndex = 4;
            // 
            // tmPoll
            // 
            this.tmPoll.Interval = 5000;
            this.tmPoll.Tick += new System.EventHandler(this.tmPoll_Tick);
            // 
            // openMap
            // 
            this.openMap.Filter = "Map files|*.xml";
            // 
            // saveMap
            // 
            this.saveMap.Filter = "Map files|*.xml";
            // 
            // FenneLorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.pnMap);
            this.Controls.Add(this.tvBradanex);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FenneLorMain";
            this.Text = "BRADANEX Management Center";
            this.Load += new System.EventHandler(this.FenneLorMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnMap.ResumeLayout(false);
            this.pnMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip;
        private ToolStripMenuItem miMap;
        private ToolStripMenuItem miOpen;
        private ToolStripMenuItem miConfigure;
        private ToolStripMenuItem miMail;
        private ToolStripMenuItem miAbout;
        private ToolStrip toolStrip;
        private ToolStripButton tsbStart;
        private ToolStripButton tsbStop;
        private ToolStripButton tsbClearLogs;
        private ToolStripButton tsbClearLog;
        private TreeView tvBradanex;
        private ImageList ilIcons;
        private Panel pnMap;
        private PictureBox pbMap;
        private ListBox lbLog;
        private Timer tmPoll;
        private OpenFileDialog openMap;
        private SaveFileDialog saveMap;
    }
}
