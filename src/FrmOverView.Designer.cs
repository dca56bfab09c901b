namespace MineRex
{
    partial class FrmOverView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOverView));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.MyToolStrip = new System.Windows.Forms.ToolStrip();
            this.SCMain = new System.Windows.Forms.SplitContainer();
            this.DTPSta = new System.Windows.Forms.DateTimePicker();
            this.DTPSto = new System.Windows.Forms.DateTimePicker();
            this.BTGen = new System.Windows.Forms.Button();
            this.FLPOverView = new System.Windows.Forms.FlowLayoutPanel();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainPanel.SuspendLayout();
            this.MyToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCMain)).BeginInit();
            this.SCMain.Panel1.SuspendLayout();
            this.SCMain.Panel2.SuspendLayout();
            this.SCMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.AutoSize = true;
            this.MainPanel.Controls.Add(this.SCMain);
            this.MainPanel.Location = new System.Drawing.Point(12, 34);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(861, 476);
            this.MainPanel.TabIndex = 0;
            // 
            // MyToolStrip
            // 
            this.MyToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrint,
            this.toolStripSeparator1,
            this.TSBClose});
            this.MyToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MyToolStrip.Name = "MyToolStrip";
            this.MyToolStrip.Size = new System.Drawing.Size(885, 25);
            this.MyToolStrip.TabIndex = 1;
            this.MyToolStrip.Text = "toolStrip1";
            // 
            // SCMain
            // 
            this.SCMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCMain.Location = new System.Drawing.Point(0, 0);
            this.SCMain.Name = "SCMain";
            this.SCMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCMain.Panel1
            // 
            this.SCMain.Panel1.Controls.Add(this.BTGen);
            this.SCMain.Panel1.Controls.Add(this.DTPSto);
            this.SCMain.Panel1.Controls.Add(this.DTPSta);
            // 
            // SCMain.Panel2
            // 
            this.SCMain.Panel2.Controls.Add(this.FLPOverView);
            this.SCMain.Size = new System.Drawing.Size(861, 476);
            this.SCMain.SplitterDistance = 52;
            this.SCMain.TabIndex = 0;
            // 
            // DTPSta
            // 
            this.DTPSta.Location = new System.Drawing.Point(13, 19);
            this.DTPSta.Name = "DTPSta";
            this.DTPSta.Size = new System.Drawing.Size(200, 20);
            this.DTPSta.TabIndex = 0;
            // 
            // DTPSto
            // 
            this.DTPSto.Location = new System.Drawing.Point(219, 20);
            this.DTPSto.Name = "DTPSto";
            this.DTPSto.Size = new System.Drawing.Size(200, 20);
            this.DTPSto.TabIndex = 0;
            // 
            // BTGen
            // 
            this.BTGen.Location = new System.Drawing.Point(425, 19);
            this.BTGen.Name = "BTGen";
            this.BTGen.Size = new System.Drawing.Size(75, 23);
            this.BTGen.TabIndex = 1;
            this.BTGen.Text = "Générer";
            this.BTGen.UseVisualStyleBackColor = true;
            this.BTGen.Click += new System.EventHandler(this.BTGen_Click);
            // 
            // FLPOverView
            // 
            this.FLPOverView.AutoScroll = true;
            this.FLPOverView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPOverView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPOverView.Location = new System.Drawing.Point(0, 0);
            this.FLPOverView.Name = "FLPOverView";
            this.FLPOverView.Size = new System.Drawing.Size(861, 420);
            this.FLPOverView.TabIndex = 0;
            // 
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(33, 22);
            this.TSBPrint.Text = "Foto";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(45, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // FrmOverView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 522);
            this.Controls.Add(this.MyToolStrip);
            this.Controls.Add(this.MainPanel);
            this.Name = "FrmOverView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Overview";
            this.MainPanel.ResumeLayout(false);
            this.MyToolStrip.ResumeLayout(false);
            this.MyToolStrip.PerformLayout();
            this.SCMain.Panel1.ResumeLayout(false);
            this.SCMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCMain)).EndInit();
            this.SCMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.ToolStrip MyToolStrip;
        private System.Windows.Forms.SplitContainer SCMain;
        private System.Windows.Forms.Button BTGen;
        private System.Windows.Forms.DateTimePicker DTPSto;
        private System.Windows.Forms.DateTimePicker DTPSta;
        private System.Windows.Forms.FlowLayoutPanel FLPOverView;
        private System.Windows.Forms.ToolStripButton TSBPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
    }
}
