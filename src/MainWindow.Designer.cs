namespace MineRex
{
	partial class MainWindow
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.SCMain = new System.Windows.Forms.SplitContainer();
			this.button1 = new System.Windows.Forms.Button();
			this.PBLogo = new System.Windows.Forms.PictureBox();
			this.PanMove = new System.Windows.Forms.Panel();
			this.BTNextMonth = new System.Windows.Forms.Button();
			this.BTPrevWeek = new System.Windows.Forms.Button();
			this.BTPrevMonth = new System.Windows.Forms.Button();
			this.BTNextWeek = new System.Windows.Forms.Button();
			this.BTToday = new System.Windows.Forms.Button();
			this.FLPLegend = new System.Windows.Forms.FlowLayoutPanel();
			this.LBLExample = new System.Windows.Forms.Label();
			this.BTAddObjTask = new System.Windows.Forms.Button();
			this.BTAddObjPPL = new System.Windows.Forms.Button();
			this.CBTask = new System.Windows.Forms.ComboBox();
			this.CBPPL = new System.Windows.Forms.ComboBox();
			this.myToolStrip = new System.Windows.Forms.ToolStrip();
			this.TSBPrint = new System.Windows.Forms.ToolStripButton();
			this.TSBExcel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBClient = new System.Windows.Forms.ToolStripButton();
			this.TSBChantiers = new System.Windows.Forms.ToolStripButton();
			this.TSBPerso = new System.Windows.Forms.ToolStripButton();
			this.TSBAbs = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBOverView = new System.Windows.Forms.ToolStripButton();
			this.TSBStats = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBCFG = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBAbout = new System.Windows.Forms.ToolStripButton();
			this.TSBInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.TSBTask = new System.Windows.Forms.ToolStripButton();
			this.TSBSpec = new System.Windows.Forms.ToolStripButton();
			this.TSBWeb = new System.Windows.Forms.ToolStripButton();
			this.licenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MainPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.SCMain)).BeginInit();
			this.SCMain.Panel1.SuspendLayout();
			this.SCMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PBLogo)).BeginInit();
			this.PanMove.SuspendLayout();
			this.myToolStrip.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// SCMain
			// 
			this.SCMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.SCMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SCMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SCMain.Location = new System.Drawing.Point(0, 0);
			this.SCMain.Name = "SCMain";
			this.SCMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SCMain.Panel1
			// 
			this.SCMain.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.SCMain.Panel1.Controls.Add(this.button1);
			this.SCMain.Panel1.Controls.Add(this.PBLogo);
			this.SCMain.Panel1.Controls.Add(this.PanMove);
			this.SCMain.Panel1.Controls.Add(this.FLPLegend);
			this.SCMain.Panel1.Controls.Add(this.LBLExample);
			this.SCMain.Panel1.Controls.Add(this.BTAddObjTask);
			this.SCMain.Panel1.Controls.Add(this.BTAddObjPPL);
			this.SCMain.Panel1.Controls.Add(this.CBTask);
			this.SCMain.Panel1.Controls.Add(this.CBPPL);
			// 
			// SCMain.Panel2
			// 
			this.SCMain.Panel2.AutoScroll = true;
			this.SCMain.Size = new System.Drawing.Size(911, 493);
			this.SCMain.SplitterDistance = 76;
			this.SCMain.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(110, 54);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(89, 17);
			this.button1.TabIndex = 15;
			this.button1.Text = "test";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// PBLogo
			// 
			this.PBLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PBLogo.BackgroundImage = global::MineRex.Properties.Resources.logo_minerex;
			this.PBLogo.Location = new System.Drawing.Point(822, 6);
			this.PBLogo.Name = "PBLogo";
			this.PBLogo.Size = new System.Drawing.Size(82, 62);
			this.PBLogo.TabIndex = 14;
			this.PBLogo.TabStop = false;
			this.PBLogo.Click += new System.EventHandler(this.PBLogo_Click);
			// 
			// PanMove
			// 
			this.PanMove.Controls.Add(this.BTNextMonth);
			this.PanMove.Controls.Add(this.BTPrevWeek);
			this.PanMove.Controls.Add(this.BTPrevMonth);
			this.PanMove.Controls.Add(this.BTNextWeek);
			this.PanMove.Controls.Add(this.BTToday);
			this.PanMove.Location = new System.Drawing.Point(10, 15);
			this.PanMove.Name = "PanMove";
			this.PanMove.Size = new System.Drawing.Size(177, 41);
			this.PanMove.TabIndex = 13;
			// 
			// BTNextMonth
			// 
			this.BTNextMonth.BackColor = System.Drawing.Color.Silver;
			this.BTNextMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.BTNextMonth.Location = new System.Drawing.Point(140, 10);
			this.BTNextMonth.Name = "BTNextMonth";
			this.BTNextMonth.Size = new System.Drawing.Size(29, 23);
			this.BTNextMonth.TabIndex = 0;
			this.BTNextMonth.Text = ">>";
			this.BTNextMonth.UseVisualStyleBackColor = false;
			this.BTNextMonth.Click += new System.EventHandler(this.BTNextMonth_Click);
			// 
			// BTPrevWeek
			// 
			this.BTPrevWeek.BackColor = System.Drawing.Color.Silver;
			this.BTPrevWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTPrevWeek.Location = new System.Drawing.Point(41, 10);
			this.BTPrevWeek.Name = "BTPrevWeek";
			this.BTPrevWeek.Size = new System.Drawing.Size(32, 23);
			this.BTPrevWeek.TabIndex = 9;
			this.BTPrevWeek.Text = "<";
			this.BTPrevWeek.UseVisualStyleBackColor = false;
			this.BTPrevWeek.Click += new System.EventHandler(this.BTPrevWeek_Click);
			// 
			// BTPrevMonth
			// 
			this.BTPrevMonth.BackColor = System.Drawing.Color.Silver;
			this.BTPrevMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.BTPrevMonth.Location = new System.Drawing.Point(12, 10);
			this.BTPrevMonth.Name = "BTPrevMonth";
			this.BTPrevMonth.Size = new System.Drawing.Size(29, 23);
			this.BTPrevMonth.TabIndex = 12;
			this.BTPrevMonth.Text = "<<";
			this.BTPrevMonth.UseVisualStyleBackColor = false;
			this.BTPrevMonth.Click += new System.EventHandler(this.BTPrevMonth_Click);
			// 
			// BTNextWeek
			// 
			this.BTNextWeek.BackColor = System.Drawing.Color.Silver;
			this.BTNextWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTNextWeek.Location = new System.Drawing.Point(108, 10);
			this.BTNextWeek.Name = "BTNextWeek";
			this.BTNextWeek.Size = new System.Drawing.Size(32, 23);
			this.BTNextWeek.TabIndex = 9;
			this.BTNextWeek.Text = ">";
			this.BTNextWeek.UseVisualStyleBackColor = false;
			this.BTNextWeek.Click += new System.EventHandler(this.BTNextWeek_Click);
			// 
			// BTToday
			// 
			this.BTToday.BackColor = System.Drawing.Color.Silver;
			this.BTToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.BTToday.Location = new System.Drawing.Point(73, 10);
			this.BTToday.Name = "BTToday";
			this.BTToday.Size = new System.Drawing.Size(35, 23);
			this.BTToday.TabIndex = 11;
			this.BTToday.Text = "O";
			this.BTToday.UseVisualStyleBackColor = false;
			this.BTToday.Click += new System.EventHandler(this.BTToday_Click);
			// 
			// FLPLegend
			// 
			this.FLPLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.FLPLegend.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.FLPLegend.Location = new System.Drawing.Point(205, 15);
			this.FLPLegend.Name = "FLPLegend";
			this.FLPLegend.Size = new System.Drawing.Size(587, 41);
			this.FLPLegend.TabIndex = 10;
			// 
			// LBLExample
			// 
			this.LBLExample.AutoSize = true;
			this.LBLExample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LBLExample.Location = new System.Drawing.Point(357, 59);
			this.LBLExample.Name = "LBLExample";
			this.LBLExample.Size = new System.Drawing.Size(46, 16);
			this.LBLExample.TabIndex = 8;
			this.LBLExample.Text = "label1";
			this.LBLExample.Visible = false;
			// 
			// BTAddObjTask
			// 
			this.BTAddObjTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTAddObjTask.Location = new System.Drawing.Point(854, 45);
			this.BTAddObjTask.Name = "BTAddObjTask";
			this.BTAddObjTask.Size = new System.Drawing.Size(26, 23);
			this.BTAddObjTask.TabIndex = 2;
			this.BTAddObjTask.Text = "+";
			this.BTAddObjTask.UseVisualStyleBackColor = true;
			this.BTAddObjTask.Visible = false;
			// 
			// BTAddObjPPL
			// 
			this.BTAddObjPPL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BTAddObjPPL.Location = new System.Drawing.Point(854, 20);
			this.BTAddObjPPL.Name = "BTAddObjPPL";
			this.BTAddObjPPL.Size = new System.Drawing.Size(26, 23);
			this.BTAddObjPPL.TabIndex = 2;
			this.BTAddObjPPL.Text = "+";
			this.BTAddObjPPL.UseVisualStyleBackColor = true;
			this.BTAddObjPPL.Visible = false;
			// 
			// CBTask
			// 
			this.CBTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CBTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBTask.FormattingEnabled = true;
			this.CBTask.Location = new System.Drawing.Point(671, 47);
			this.CBTask.Name = "CBTask";
			this.CBTask.Size = new System.Drawing.Size(177, 21);
			this.CBTask.TabIndex = 0;
			this.CBTask.Visible = false;
			// 
			// CBPPL
			// 
			this.CBPPL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CBPPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBPPL.FormattingEnabled = true;
			this.CBPPL.Location = new System.Drawing.Point(671, 20);
			this.CBPPL.Name = "CBPPL";
			this.CBPPL.Size = new System.Drawing.Size(177, 21);
			this.CBPPL.TabIndex = 0;
			this.CBPPL.Visible = false;
			// 
			// myToolStrip
			// 
			this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TSBPrint,
			this.TSBExcel,
			this.toolStripSeparator1,
			this.TSBClient,
			this.TSBChantiers,
			this.TSBPerso,
			this.TSBAbs,
			this.toolStripSeparator2,
			this.TSBOverView,
			this.TSBStats,
			this.toolStripSeparator3,
			this.TSBCFG,
			this.toolStripSeparator4,
			this.TSBAbout,
			this.TSBInfo,
			this.toolStripButton1,
			this.TSBTask,
			this.TSBSpec,
			this.TSBWeb,
			this.licenceToolStripMenuItem});
			this.myToolStrip.Location = new System.Drawing.Point(0, 0);
			this.myToolStrip.Name = "myToolStrip";
			this.myToolStrip.Size = new System.Drawing.Size(911, 25);
			this.myToolStrip.TabIndex = 1;
			this.myToolStrip.Text = "toolStrip1";
			// 
			// TSBPrint
			// 
			this.TSBPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
			this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBPrint.Name = "TSBPrint";
			this.TSBPrint.Size = new System.Drawing.Size(35, 22);
			this.TSBPrint.Text = "Foto";
			this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
			// 
			// TSBExcel
			// 
			this.TSBExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBExcel.Image")));
			this.TSBExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBExcel.Name = "TSBExcel";
			this.TSBExcel.Size = new System.Drawing.Size(37, 22);
			this.TSBExcel.Text = "Excel";
			this.TSBExcel.Click += new System.EventHandler(this.TSBExcel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// TSBClient
			// 
			this.TSBClient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBClient.Image = ((System.Drawing.Image)(resources.GetObject("TSBClient.Image")));
			this.TSBClient.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBClient.Name = "TSBClient";
			this.TSBClient.Size = new System.Drawing.Size(42, 22);
			this.TSBClient.Text = "Client";
			this.TSBClient.Click += new System.EventHandler(this.TSBClient_Click);
			// 
			// TSBChantiers
			// 
			this.TSBChantiers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBChantiers.Image = ((System.Drawing.Image)(resources.GetObject("TSBChantiers.Image")));
			this.TSBChantiers.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBChantiers.Name = "TSBChantiers";
			this.TSBChantiers.Size = new System.Drawing.Size(61, 22);
			this.TSBChantiers.Text = "Chantiers";
			this.TSBChantiers.Click += new System.EventHandler(this.TSBChantiers_Click);
			// 
			// TSBPerso
			// 
			this.TSBPerso.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBPerso.Image = ((System.Drawing.Image)(resources.GetObject("TSBPerso.Image")));
			this.TSBPerso.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBPerso.Name = "TSBPerso";
			this.TSBPerso.Size = new System.Drawing.Size(63, 22);
			this.TSBPerso.Text = "Personnel";
			this.TSBPerso.Click += new System.EventHandler(this.TSBPerso_Click);
			// 
			// TSBAbs
			// 
			this.TSBAbs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBAbs.Image = ((System.Drawing.Image)(resources.GetObject("TSBAbs.Image")));
			this.TSBAbs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBAbs.Name = "TSBAbs";
			this.TSBAbs.Size = new System.Drawing.Size(56, 22);
			this.TSBAbs.Text = "Absence";
			this.TSBAbs.Click += new System.EventHandler(this.TSBAbs_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// TSBOverView
			// 
			this.TSBOverView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBOverView.Image = ((System.Drawing.Image)(resources.GetObject("TSBOverView.Image")));
			this.TSBOverView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBOverView.Name = "TSBOverView";
			this.TSBOverView.Size = new System.Drawing.Size(61, 22);
			this.TSBOverView.Text = "OverView";
			this.TSBOverView.Click += new System.EventHandler(this.TSBOverView_Click);
			// 
			// TSBStats
			// 
			this.TSBStats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBStats.Image = ((System.Drawing.Image)(resources.GetObject("TSBStats.Image")));
			this.TSBStats.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBStats.Name = "TSBStats";
			this.TSBStats.Size = new System.Drawing.Size(71, 22);
			this.TSBStats.Text = "Statistiques";
			this.TSBStats.Click += new System.EventHandler(this.TSBStats_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// TSBCFG
			// 
			this.TSBCFG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBCFG.Image = ((System.Drawing.Image)(resources.GetObject("TSBCFG.Image")));
			this.TSBCFG.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBCFG.Name = "TSBCFG";
			this.TSBCFG.Size = new System.Drawing.Size(47, 22);
			this.TSBCFG.Text = "Config";
			this.TSBCFG.Click += new System.EventHandler(this.TSBCFG_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// TSBAbout
			// 
			this.TSBAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBAbout.Image = ((System.Drawing.Image)(resources.GetObject("TSBAbout.Image")));
			this.TSBAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBAbout.Name = "TSBAbout";
			this.TSBAbout.Size = new System.Drawing.Size(59, 22);
			this.TSBAbout.Text = "A propos";
			this.TSBAbout.Visible = false;
			this.TSBAbout.Click += new System.EventHandler(this.TSBAbout_Click);
			// 
			// TSBInfo
			// 
			this.TSBInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBInfo.Image = ((System.Drawing.Image)(resources.GetObject("TSBInfo.Image")));
			this.TSBInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBInfo.Name = "TSBInfo";
			this.TSBInfo.Size = new System.Drawing.Size(23, 22);
			this.TSBInfo.Text = "i";
			this.TSBInfo.Click += new System.EventHandler(this.TSBInfo_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(30, 22);
			this.toolStripButton1.Text = "test";
			this.toolStripButton1.Visible = false;
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// TSBTask
			// 
			this.TSBTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBTask.Image = ((System.Drawing.Image)(resources.GetObject("TSBTask.Image")));
			this.TSBTask.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBTask.Name = "TSBTask";
			this.TSBTask.Size = new System.Drawing.Size(48, 22);
			this.TSBTask.Text = "Tâches";
			this.TSBTask.Visible = false;
			this.TSBTask.Click += new System.EventHandler(this.TSBTask_Click);
			// 
			// TSBSpec
			// 
			this.TSBSpec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBSpec.Image = ((System.Drawing.Image)(resources.GetObject("TSBSpec.Image")));
			this.TSBSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBSpec.Name = "TSBSpec";
			this.TSBSpec.Size = new System.Drawing.Size(66, 22);
			this.TSBSpec.Text = "Spécialités";
			this.TSBSpec.Visible = false;
			this.TSBSpec.Click += new System.EventHandler(this.TSBSpec_Click);
			// 
			// TSBWeb
			// 
			this.TSBWeb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.TSBWeb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBWeb.Image = ((System.Drawing.Image)(resources.GetObject("TSBWeb.Image")));
			this.TSBWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBWeb.Name = "TSBWeb";
			this.TSBWeb.Size = new System.Drawing.Size(35, 22);
			this.TSBWeb.Text = "WEB";
			this.TSBWeb.Click += new System.EventHandler(this.TSBWeb_Click);
			// 
			// licenceToolStripMenuItem
			// 
			this.licenceToolStripMenuItem.Name = "licenceToolStripMenuItem";
			this.licenceToolStripMenuItem.Size = new System.Drawing.Size(59, 25);
			this.licenceToolStripMenuItem.Text = "Licence";
			this.licenceToolStripMenuItem.Visible = false;
			this.licenceToolStripMenuItem.Click += new System.EventHandler(this.licenceToolStripMenuItem_Click);
			// 
			// MainPanel
			// 
			this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.MainPanel.AutoSize = true;
			this.MainPanel.Controls.Add(this.SCMain);
			this.MainPanel.Location = new System.Drawing.Point(0, 28);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(911, 493);
			this.MainPanel.TabIndex = 2;
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(911, 533);
			this.Controls.Add(this.myToolStrip);
			this.Controls.Add(this.MainPanel);
			this.Name = "MainWindow";
			this.Text = "MineRex    --  contact@planning.example";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.SCMain.Panel1.ResumeLayout(false);
			this.SCMain.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SCMain)).EndInit();
			this.SCMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PBLogo)).EndInit();
			this.PanMove.ResumeLayout(false);
			this.myToolStrip.ResumeLayout(false);
			this.myToolStrip.PerformLayout();
			this.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.SplitContainer SCMain;
		private System.Windows.Forms.Button BTAddObjTask;
		private System.Windows.Forms.Button BTAddObjPPL;
		private System.Windows.Forms.ComboBox CBTask;
		private System.Windows.Forms.ComboBox CBPPL;
		private System.Windows.Forms.ToolStrip myToolStrip;
		private System.Windows.Forms.Panel MainPanel;
		private System.Windows.Forms.ToolStripButton TSBClient;
		private System.Windows.Forms.ToolStripButton TSBChantiers;
		private System.Windows.Forms.ToolStripButton TSBTask;
		private System.Windows.Forms.ToolStripButton TSBPerso;
		private System.Windows.Forms.ToolStripButton TSBSpec;
		private System.Windows.Forms.Label LBLExample;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.Button BTNextWeek;
		private System.Windows.Forms.Button BTPrevWeek;
		private System.Windows.Forms.ToolStripButton TSBAbout;
		private System.Windows.Forms.ToolStripButton TSBPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton TSBExcel;
		private System.Windows.Forms.FlowLayoutPanel FLPLegend;
		private System.Windows.Forms.Button BTToday;
		private System.Windows.Forms.ToolStripButton TSBAbs;
		private System.Windows.Forms.ToolStripButton TSBStats;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton TSBInfo;
		private System.Windows.Forms.ToolStripButton TSBWeb;
		private System.Windows.Forms.Button BTNextMonth;
		private System.Windows.Forms.Button BTPrevMonth;
		private System.Windows.Forms.ToolStripButton TSBCFG;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton TSBOverView;
		private System.Windows.Forms.Panel PanMove;
		private System.Windows.Forms.PictureBox PBLogo;
		private System.Windows.Forms.ToolStripMenuItem licenceToolStripMenuItem;
		private System.Windows.Forms.Button button1;
	}
}
