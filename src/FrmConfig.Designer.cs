using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineRex {
    public partial class FrmConfig : Form {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBOK;
        private ToolStripButton TSBClose;
        private Panel PanMain;
        private FlowLayoutPanel FLPCFG;



        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form


        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBOK = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.PanMain = new System.Windows.Forms.Panel();
            this.FLPCFG = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.PanMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBOK,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(378, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBOK
            // 
            this.TSBOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBOK.Image = ((System.Drawing.Image)(resources.GetObject("TSBOK.Image")));
            this.TSBOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBOK.Name = "TSBOK";
            this.TSBOK.Size = new System.Drawing.Size(63, 22);
            this.TSBOK.Text = "Appliquer";
            this.TSBOK.Click += new System.EventHandler(this.TSBOK_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(48, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // PanMain
            // 
            this.PanMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanMain.Controls.Add(this.FLPCFG);
            this.PanMain.Location = new System.Drawing.Point(12, 28);
            this.PanMain.Name = "PanMain";
            this.PanMain.Size = new System.Drawing.Size(354, 144);
            this.PanMain.TabIndex = 2;
            // 
            // FLPCFG
            // 
            this.FLPCFG.AutoSize = true;
            this.FLPCFG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPCFG.Location = new System.Drawing.Point(0, 0);
            this.FLPCFG.Name = "FLPCFG";
            this.FLPCFG.Size = new System.Drawing.Size(354, 144);
            this.FLPCFG.TabIndex = 0;
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 184);
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmConfig_FormClosing);
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.PanMain.ResumeLayout(false);
            this.PanMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
