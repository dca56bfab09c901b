namespace MineRex
{
    partial class FrmListObjects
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListObjects));
            this.SCListObj = new System.Windows.Forms.SplitContainer();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.FLPDetail = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSLSearch = new System.Windows.Forms.ToolStripLabel();
            this.TSBSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.PanListObject = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.SCListObj)).BeginInit();
            this.SCListObj.Panel1.SuspendLayout();
            this.SCListObj.Panel2.SuspendLayout();
            this.SCListObj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.PanListObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // SCListObj
            // 
            this.SCListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCListObj.Location = new System.Drawing.Point(0, 0);
            this.SCListObj.Name = "SCListObj";
            // 
            // SCListObj.Panel1
            // 
            this.SCListObj.Panel1.Controls.Add(this.DGVListObj);
            // 
            // SCListObj.Panel2
            // 
            this.SCListObj.Panel2.Controls.Add(this.FLPDetail);
            this.SCListObj.Size = new System.Drawing.Size(1155, 475);
            this.SCListObj.SplitterDistance = 716;
            this.SCListObj.TabIndex = 0;
            // 
            // DGVListObj
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObj.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObj.Location = new System.Drawing.Point(0, 0);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(716, 475);
            this.DGVListObj.TabIndex = 0;
            // 
            // FLPDetail
            // 
            this.FLPDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPDetail.Location = new System.Drawing.Point(0, 0);
            this.FLPDetail.Name = "FLPDetail";
            this.FLPDetail.Size = new System.Drawing.Size(435, 475);
            this.FLPDetail.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSLSearch,
            this.TSBSearch,
            this.toolStripSeparator1,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1167, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSLSearch
            // 
            this.TSLSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSLSearch.Name = "TSLSearch";
            this.TSLSearch.Size = new System.Drawing.Size(65, 22);
            this.TSLSearch.Text = "Recherche:";
            // 
            // TSBSearch
            // 
            this.TSBSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(100, 25);
            this.TSBSearch.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.TSBSearch.TextChanged += new System.EventHandler(this.TSBSearch_TextChanged);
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
            this.TSBClose.Size = new System.Drawing.Size(48, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // PanListObject
            // 
            this.PanListObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanListObject.Controls.Add(this.SCListObj);
            this.PanListObject.Location = new System.Drawing.Point(0, 28);
            this.PanListObject.Name = "PanListObject";
            this.PanListObject.Size = new System.Drawing.Size(1155, 475);
            this.PanListObject.TabIndex = 2;
            // 
            // FrmListObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1167, 506);
            this.Controls.Add(this.PanListObject);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmListObjects";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Détail";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmListObjects_FormClosing);
            this.SCListObj.Panel1.ResumeLayout(false);
            this.SCListObj.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCListObj)).EndInit();
            this.SCListObj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.PanListObject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer SCListObj;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.FlowLayoutPanel FLPDetail;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel PanListObject;
        private System.Windows.Forms.ToolStripLabel TSLSearch;
        private System.Windows.Forms.ToolStripTextBox TSBSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
    }
}
