using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace MineRex
{
    partial class FrmStats
    {
        // Variable pour gérer la liste des composants de l'app
        private System.ComponentModel.IContainer components = null;

        // Variables liées au design des fenetres
        private GroupBox groupBox2;
        private Button BTGen;
        private Label label3;
        private DateTimePicker DTPStart;
        private DateTimePicker DTPStop;
        private Label LBLEnd;
        private ComboBox CBChantier;
        private Label LBLStart;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBOpenExcel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton TSBPrintExcel;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton TSBPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton TSBClose;
        private TextBox TBListing;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStats));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BTGen = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.DTPStart = new System.Windows.Forms.DateTimePicker();
            this.DTPStop = new System.Windows.Forms.DateTimePicker();
            this.LBLEnd = new System.Windows.Forms.Label();
            this.CBChantier = new System.Windows.Forms.ComboBox();
            this.LBLStart = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBOpenExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.TBListing = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.BTGen);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.DTPStart);
            this.groupBox2.Controls.Add(this.DTPStop);
            this.groupBox2.Controls.Add(this.LBLEnd);
            this.groupBox2.Controls.Add(this.CBChantier);
            this.groupBox2.Controls.Add(this.LBLStart);
            this.groupBox2.Location = new System.Drawing.Point(12, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(732, 90);
            this.groupBox2.TabIndex = 1021;
            this.groupBox2.TabStop = false;
			// 
			// BTGen
			// 
			this.BTGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTGen.Location = new System.Drawing.Point(325, 9);
			this.BTGen.Name = "BTGen";
			this.BTGen.Size = new System.Drawing.Size(78, 21);
			this.BTGen.TabIndex = 1007;
			this.BTGen.Text = "Générer";
			this.BTGen.UseVisualStyleBackColor = true;
			this.BTGen.Click += new System.EventHandler(this.BTGen_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Location = new System.Drawing.Point(16, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 15);
			this.label3.TabIndex = 1004;
			this.label3.Text = "Chantier:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DTPStart
			// 
			this.DTPStart.Location = new System.Drawing.Point(76, 36);
			this.DTPStart.Name = "DTPStart";
			this.DTPStart.Size = new System.Drawing.Size(200, 20);
			this.DTPStart.TabIndex = 1002;
			this.DTPStart.Visible = false;
			// 
			// DTPStop
			// 
			this.DTPStop.Location = new System.Drawing.Point(76, 62);
			this.DTPStop.Name = "DTPStop";
			this.DTPStop.Size = new System.Drawing.Size(200, 20);
			this.DTPStop.TabIndex = 1006;
			this.DTPStop.Visible = false;
			// 
			// LBLEnd
			// 
			this.LBLEnd.AutoSize = true;
			this.LBLEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LBLEnd.Location = new System.Drawing.Point(41, 66);
			this.LBLEnd.Name = "LBLEnd";
			this.LBLEnd.Size = new System.Drawing.Size(26, 15);
			this.LBLEnd.TabIndex = 1005;
			this.LBLEnd.Text = "Fin:";
			this.LBLEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBLEnd.Visible = false;
			// 
			// CBChantier
			// 
			this.CBChantier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBChantier.FormattingEnabled = true;
			this.CBChantier.Location = new System.Drawing.Point(76, 9);
			this.CBChantier.Name = "CBChantier";
			this.CBChantier.Size = new System.Drawing.Size(200, 21);
			this.CBChantier.TabIndex = 1001;
			// 
			// LBLStart
			// 
			this.LBLStart.AutoSize = true;
			this.LBLStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LBLStart.Location = new System.Drawing.Point(26, 40);
			this.LBLStart.Name = "LBLStart";
			this.LBLStart.Size = new System.Drawing.Size(41, 15);
			this.LBLStart.TabIndex = 1003;
			this.LBLStart.Text = "Début:";
			this.LBLStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.LBLStart.Visible = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBOpenExcel,
            this.toolStripSeparator2,
            this.TSBPrintExcel,
            this.toolStripSeparator3,
            this.TSBPrint,
            this.toolStripSeparator1,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(825, 25);
            this.toolStrip1.TabIndex = 1020;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBOpenExcel
            // 
            this.TSBOpenExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBOpenExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBOpenExcel.Image")));
            this.TSBOpenExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBOpenExcel.Name = "TSBOpenExcel";
            this.TSBOpenExcel.Size = new System.Drawing.Size(95, 22);
            this.TSBOpenExcel.Text = "Ouvrir dans Excel";
            this.TSBOpenExcel.Click += new System.EventHandler(this.TSBOpenExcel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBPrintExcel
            // 
            this.TSBPrintExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintExcel.Image")));
            this.TSBPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintExcel.Name = "TSBPrintExcel";
            this.TSBPrintExcel.Size = new System.Drawing.Size(106, 22);
            this.TSBPrintExcel.Text = "Imprimer (via Excel)";
            this.TSBPrintExcel.Click += new System.EventHandler(this.TSBPrintExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(53, 22);
            this.TSBPrint.Text = "Imprimer";
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // TBListing
            // 
            TBListing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            TBListing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TBListing.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            TBListing.Cursor = System.Windows.Forms.Cursors.Default;
            TBListing.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TBListing.ForeColor = System.Drawing.SystemColors.ControlText;
            TBListing.Location = new System.Drawing.Point(12, 126);
            TBListing.Multiline = true;
            TBListing.Name = "TBListing";
            TBListing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            TBListing.Size = new System.Drawing.Size(732, 548);
            TBListing.TabIndex = 1019;
            TBListing.TabStop = false;
            // 
            // FrmStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 538);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(TBListing);
            this.Name = "FrmStats";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Statistiques";
            this.Load += new System.EventHandler(this.FrmStats_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
