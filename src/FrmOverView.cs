/*
 * Draws a calendar-style overview of construction sites ("chantiers") for a chosen date range, one
 * bordered box per day. FnGenerate turns the two date pickers into a day count and calls
 * FnGenerateView, which frees the old boxes and builds new ones. For each non-Sunday day,
 * FnAddChantiers reads every site from the Access database and adds a clickable label for each
 * site whose date span covers that day. The print button hides the controls, captures the window
 * through the clipboard into a bitmap file, and opens the print form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Media;


namespace MineRex
{
    public partial class FrmOverView : Form
    {
        MainWindow frmParent;
       
        /// <summary>
        /// Arrays sized to the maximum range; slot i holds day i of the current view and is reused
        /// on each regeneration.
        /// </summary>
        private FlowLayoutPanel[] FLPDay = new FlowLayoutPanel[MaxNbrDaysToShow];
        private Label[] LBLDay = new Label[MaxNbrDaysToShow];
        private LBLChName[,] LBLChantiers = new LBLChName[MaxNbrDaysToShow, MaxChantiersPerDay];


        /// <summary>
        /// Variables pour la Base de données
        /// </summary>
        private static int MaxNbrDaysToShow = 400;
        private static int MaxChantiersPerDay = 15;
        private static string DBPATH = System.Windows.Forms.Application.StartupPath + @"\MineRex.mdb";
        private static string connStringstatic = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPATH + ";Jet OLEDB:Database Password=<DB_PASSWORD>";
        internal string connString = connStringstatic;
        /// <summary>
        /// One shared connection is used for every day's query.
        /// </summary>
        private OleDbConnection DBConnection = new OleDbConnection(connStringstatic);
        /// <summary>
        /// Written by FnGenerate and read by FnGenerateView, so FnGenerate must run first.
        /// </summary>
        private int NbrDaysToShow;

        public FrmOverView(MainWindow frmParent)
        {
            this.frmParent = frmParent;

            InitializeComponent();
            // Defaults to the whole current month: the stop date is the first of the next month
            // and is excluded, so April gives 30 days.
            DTPSta.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DTPSto.Value =new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);

            FnGenerate();
        }

        private void BTGen_Click(object sender, EventArgs e)
        {
            FnGenerate();
        }

        private void FnGenerate()
        {

            // Only the date parts are subtracted, so times of day cannot add a partial day.
            TimeSpan DiffDate = DTPSto.Value.Date.Subtract(DTPSta.Value.Date);
            NbrDaysToShow = (int)DiffDate.TotalDays;
            // Ranges over 400 days are ignored and the old view stays. A stop date on or before
            // the start passes this check and leaves an empty view.
            if (NbrDaysToShow <= MaxNbrDaysToShow)
            {
                FnGenerateView();
            }
        }

        private void FnGenerateView()
        {
            // Clearing only detaches the day boxes; they are freed with their site labels in the
            // loop below.
            FLPOverView.Controls.Clear();

            /// Dispose de la mémoire de tous les chantiers Affichés
            for (int d = 0; d < MaxNbrDaysToShow; d++)
            {
                for (int j = 0; j < MaxChantiersPerDay; j++)
                {

                    if (LBLChantiers[d, j] != null)
                    {
                        LBLChantiers[d, j].Dispose();
                        LBLChantiers[d, j] = null;
                    }
                }
                // The day box is disposed but not set to null; the next build loop overwrites the
                // slot.
                if (FLPDay[d] != null) FLPDay[d].Dispose();
            }


            DateTime currDate = DTPSta.Value.Date;

            for (int i = 0; i < NbrDaysToShow; i++)
            {
                FLPDay[i] = new FlowLayoutPanel();
                FLPDay[i].Size = new Size(75, 100);
                FLPDay[i].BorderStyle = BorderStyle.FixedSingle;
                FLPOverView.Controls.Add(FLPDay[i]);

                LBLDay[i] = new Label();
                LBLDay[i].Text = currDate.ToString("dd/MM\r\nyyyy");
                LBLDay[i].AutoSize = true;
                FLPDay[i].Controls.Add(LBLDay[i]);

                // Sundays get a grey box and no database query.
                if (currDate.DayOfWeek == DayOfWeek.Sunday) FLPDay[i].BackColor = Color.DarkGray;
                else FnAddChantiers(i, currDate.ToString("yyyyMMdd"), FLPDay[i]);
                currDate = currDate.AddDays(1);
            }
        }

        private void FnAddChantiers(int d, string YYYYMMDD, FlowLayoutPanel FLP)
        {

            /// Méthode faisant appelle à een BD
            int j = 0;

            string table = "Chantier";

            String queryselect = "SELECT ID, Nom, Couleur, DateDébut, DateFin"
                                      + " FROM " + table;
            OleDbCommand cmdselect;
            bool Closeit = true;
            // The connection is closed at the end only if this call opened it.
            if (DBConnection.State == ConnectionState.Closed) DBConnection.Open();
               else Closeit = false;

            cmdselect = new OleDbCommand(queryselect, DBConnection);
            OleDbDataReader reader = cmdselect.ExecuteReader();
            // A day's box holds at most MaxChantiersPerDay sites; reading stops once it is full.
            while (j < MaxChantiersPerDay && reader.Read())
            {
                // Dates are stored as yyyyMMdd text, so comparing them as integers follows
                // calendar order. Example: a site from 20240401 to 20240410 is shown on 20240405
                // but not on 20240411.
                if (int.Parse(reader["DateDébut"] as string) <= int.Parse(YYYYMMDD) &&
                    int.Parse(reader["DateFin"] as string) >= int.Parse(YYYYMMDD))
                {
                    LBLChantiers[d, j] = new LBLChName(reader["ID"].ToString());
                    LBLChantiers[d, j].AutoSize = true; ;
                    // Capping the width 5 pixels under the 75-pixel box makes long names wrap
                    // inside it.
                    LBLChantiers[d, j].MaximumSize = new Size(FLP.Size.Width-5,FLP.Size.Height); 
                    LBLChantiers[d, j].Text = reader["Nom"].ToString();
                    // The stored integer is read as a packed ARGB value, alpha included.
                    LBLChantiers[d, j].BackColor = Color.FromArgb(int.Parse(reader["Couleur"].ToString()));
                    FLP.Controls.Add(LBLChantiers[d, j]);
                    // Clicks on a site label are handled by the parent window.
                    LBLChantiers[d, j].Click += new System.EventHandler(this.frmParent.LBLChantierName_Click);
                    j++;
                }
            }
                if (Closeit)DBConnection.Close();
            // Fin de La méthode faisant appelle à a BD
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            /// cacher les boutons pour les enlever de l'impression
            this.MyToolStrip.Visible = false; 
            this.BTGen.Visible = false;
            
            // Repaints the form before capturing the screen, with the tool strip and the Générer
            // button hidden so they stay out of the picture.
            Refresh(); // Redessiner sans les boutons suprimés au dessus
            // Restoring visibility afterwards happens only when FnPrintHoraire returns, because
            // its error path shows a message box instead of throwing.
            FnPrintHoraire();
            this.MyToolStrip.Visible = true;
            this.BTGen.Visible = true;


        }

        public void FnPrintHoraire()
        {
            try
            {
                FileInfo file = new FileInfo("data\\print\\horaire.bmp");
                if (file.Exists)
                {
                    file.Delete();
                }

                // "%" is Alt in SendKeys, so Alt+PrintScreen copies the active window to the
                // clipboard.
                SendKeys.SendWait("%({PRTSC})");

                // The path is relative, so it resolves against the current working directory.
                System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Windows.Forms.Clipboard.GetDataObject().GetData("Bitmap");
                bitmap.Save("data\\print\\horaire.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                bitmap.Dispose();
                

                FrmPrintHoraireAsImage FPHAI = new FrmPrintHoraireAsImage();
                FPHAI.ShowDialog();
            }
            catch (Exception e)
            {
                // The message includes the full exception text.
                MessageBox.Show("Erreur veuillez réessaier\r\n\r\n Si le problème persiste, enregistrez, ensuite quittez et relancez le programme.\r\n" + e, "Erreur");
            }
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        
        
    }
}
