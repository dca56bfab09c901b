namespace MineRex
{
    partial class FrmPrintHoraireAsImage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintHoraireAsImage));
            this.MyToolStrip = new System.Windows.Forms.ToolStrip();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.PBHoraire = new System.Windows.Forms.PictureBox();
            this.MyToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBHoraire)).BeginInit();
            this.SuspendLayout();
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
            // TSBPrint
            // 
            this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(55, 22);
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
            // PBHoraire
            // 
            this.PBHoraire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PBHoraire.Location = new System.Drawing.Point(0, 25);
            this.PBHoraire.Name = "PBHoraire";
            this.PBHoraire.Size = new System.Drawing.Size(885, 497);
            this.PBHoraire.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBHoraire.TabIndex = 0;
            this.PBHoraire.TabStop = false;
            // 
            // FrmPrintHoraireAsImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 522);
            this.Controls.Add(this.PBHoraire);
            this.Controls.Add(this.MyToolStrip);
            this.Name = "FrmPrintHoraireAsImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Imprimer";
            this.MyToolStrip.ResumeLayout(false);
            this.MyToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBHoraire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip MyToolStrip;
        private System.Windows.Forms.ToolStripButton TSBPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.PictureBox PBHoraire;
    }
}
