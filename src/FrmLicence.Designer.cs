using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineRex {
    partial class FrmLicence : Form {
        private IContainer components = null;
        private LinkLabel LBLFaq;
        private LinkLabel LinkMail;
        private LinkLabel LinkSite;
        private TextBox TXTBCodeClient;
        private Button BTOK;
        private Label label1;
        private TextBox TXTBOwner;
        private TextBox TXTBLicence;
        private Label label3;
        private Label label2;
        private Button BTCancel;
        private Label LBLDemo;
        private Button BTDemo;
        private Button BTBuy;


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent() {
            this.LBLFaq = new System.Windows.Forms.LinkLabel();
            this.LinkMail = new System.Windows.Forms.LinkLabel();
            this.LinkSite = new System.Windows.Forms.LinkLabel();
            this.TXTBCodeClient = new System.Windows.Forms.TextBox();
            this.BTOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TXTBOwner = new System.Windows.Forms.TextBox();
            this.TXTBLicence = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLDemo = new System.Windows.Forms.Label();
            this.BTDemo = new System.Windows.Forms.Button();
            this.BTBuy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBLFaq
            // 
            this.LBLFaq.AutoSize = true;
            this.LBLFaq.Location = new System.Drawing.Point(18, 313);
            this.LBLFaq.Name = "LBLFaq";
            this.LBLFaq.Size = new System.Drawing.Size(28, 13);
            this.LBLFaq.TabIndex = 24;
            this.LBLFaq.TabStop = true;
            this.LBLFaq.Text = "FAQ";
            this.LBLFaq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LBLFaq_LinkClicked);
            // 
            // LinkMail
            // 
            this.LinkMail.AutoSize = true;
            this.LinkMail.Location = new System.Drawing.Point(18, 267);
            this.LinkMail.Name = "LinkMail";
            this.LinkMail.Size = new System.Drawing.Size(93, 13);
            this.LinkMail.TabIndex = 23;
            this.LinkMail.TabStop = true;
            this.LinkMail.Text = "info@licence.example";
            this.LinkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMail_LinkClicked);
            // 
            // LinkSite
            // 
            this.LinkSite.AutoSize = true;
            this.LinkSite.Location = new System.Drawing.Point(18, 290);
            this.LinkSite.Name = "LinkSite";
            this.LinkSite.Size = new System.Drawing.Size(123, 13);
            this.LinkSite.TabIndex = 22;
            this.LinkSite.TabStop = true;
            this.LinkSite.Text = "http://www.licence.example";
            this.LinkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSite_LinkClicked);
            // 
            // TXTBCodeClient
            // 
            this.TXTBCodeClient.ForeColor = System.Drawing.Color.DarkRed;
            this.TXTBCodeClient.Location = new System.Drawing.Point(148, 82);
            this.TXTBCodeClient.Name = "TXTBCodeClient";
            this.TXTBCodeClient.ReadOnly = true;
            this.TXTBCodeClient.Size = new System.Drawing.Size(202, 20);
            this.TXTBCodeClient.TabIndex = 21;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(204, 313);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(112, 32);
            this.BTOK.TabIndex = 19;
            this.BTOK.Text = "Enregistrer";
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 32);
            this.label1.TabIndex = 17;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBOwner
            // 
            this.TXTBOwner.Location = new System.Drawing.Point(148, 35);
            this.TXTBOwner.Name = "TXTBOwner";
            this.TXTBOwner.Size = new System.Drawing.Size(208, 20);
            this.TXTBOwner.TabIndex = 13;
            // 
            // TXTBLicence
            // 
            this.TXTBLicence.Location = new System.Drawing.Point(148, 121);
            this.TXTBLicence.Name = "TXTBLicence";
            this.TXTBLicence.Size = new System.Drawing.Size(208, 20);
            this.TXTBLicence.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 32);
            this.label3.TabIndex = 16;
            this.label3.Text = "Code Client:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 32);
            this.label2.TabIndex = 15;
            this.label2.Text = "Licence :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTCancel
            // 
            this.BTCancel.Location = new System.Drawing.Point(322, 313);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(112, 32);
            this.BTCancel.TabIndex = 20;
            this.BTCancel.Text = "Quitter";
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // LBLDemo
            // 
            this.LBLDemo.AutoSize = true;
            this.LBLDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLDemo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBLDemo.Location = new System.Drawing.Point(21, 170);
            this.LBLDemo.Name = "LBLDemo";
            this.LBLDemo.Size = new System.Drawing.Size(382, 66);
            this.LBLDemo.TabIndex = 14;
            this.LBLDemo.Text = "Cliquez sur le bouton \"Démo\" pour démarrer la version d\'essai.\r\nou\r\nEntrez votre co" +
    "de de license et cliquez sur \"Enregistrer\" \r\n                       pour act" +
    "iver la version complète";
            this.LBLDemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BTDemo
            // 
            this.BTDemo.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.BTDemo.Location = new System.Drawing.Point(204, 276);
            this.BTDemo.Name = "BTDemo";
            this.BTDemo.Size = new System.Drawing.Size(112, 31);
            this.BTDemo.TabIndex = 25;
            this.BTDemo.Text = "Démo";
            this.BTDemo.UseVisualStyleBackColor = false;
            this.BTDemo.Click += new System.EventHandler(this.BTDemo_Click);
            // 
            // BTBuy
            // 
            this.BTBuy.BackColor = System.Drawing.Color.DarkOrange;
            this.BTBuy.Location = new System.Drawing.Point(322, 276);
            this.BTBuy.Name = "BTBuy";
            this.BTBuy.Size = new System.Drawing.Size(112, 27);
            this.BTBuy.TabIndex = 26;
            this.BTBuy.Text = "Acheter ?";
            this.BTBuy.UseVisualStyleBackColor = false;
            this.BTBuy.Click += new System.EventHandler(this.BTBuy_Click);
            // 
            // FrmLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 378);
            this.ControlBox = false;
            this.Controls.Add(this.BTBuy);
            this.Controls.Add(this.BTDemo);
            this.Controls.Add(this.LBLFaq);
            this.Controls.Add(this.LinkMail);
            this.Controls.Add(this.LinkSite);
            this.Controls.Add(this.TXTBCodeClient);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBOwner);
            this.Controls.Add(this.TXTBLicence);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.LBLDemo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLicence";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "MineRex Licence";
            this.Load += new System.EventHandler(this.FrmLicence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
