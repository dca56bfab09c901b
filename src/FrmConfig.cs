/*
 * Builds a settings dialog at load time with a day-count spinner and two price-display checkboxes,
 * filled from the parent window and from the Options table. Applying writes the day count to row
 * ID 1 through a parameterized OleDb command, writes the two checkbox states to rows 2 and 3
 * through the parent's update helper, and then closes the form. The close handler asks the parent
 * to refresh its screen only after an apply, because the refreshNeeded flag is set in one place.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace MineRex {
    public partial class FrmConfig : Form {

        private MainWindow frmParent;
        /// <summary>
        /// Set only in TSBOK_Click; FrmConfig_FormClosing reads it, so closing with Fermer leaves
        /// the main screen as it was.
        /// </summary>
        private bool refreshNeeded;
        private NumericUpDown NumNbrDays;
        private CheckBox ShowPriceOnMainScreen;
        private CheckBox ShowPriceOnListing;

        

        private void FrmConfig_FormClosing(object sender, FormClosingEventArgs e) {
            if (refreshNeeded) {
                frmParent.FnRefreshScreen();
            }
        }

        public FrmConfig(MainWindow frmParent) {
            this.frmParent = frmParent;
            InitializeComponent();
        }

        void FrmConfig_Load(object sender, EventArgs e) {
            FnInitLayout();
        }

        /// <summary>
        /// Controls are built in code rather than the designer; each SetFlowBreak(control, true)
        /// ends the flow panel's current row after that control, giving one setting per row.
        /// </summary>
        private void FnInitLayout() {
            string RootTableName = "Options";
            string rqsql = String.Empty;

            //Nbr de jours à afficher
            Label lbl1 = new Label();
            lbl1.Text = "Nombre de jours à afficher";
            lbl1.AutoSize = true;
            
            FLPCFG.Controls.Add(lbl1);

            NumNbrDays = new NumericUpDown();
            // Maximum is set before Value because NumericUpDown throws when Value falls outside
            // Minimum..Maximum, and the default Maximum of 100 could reject a stored day count.
            NumNbrDays.Maximum = frmParent.MaxNbrDaysPerWeekReUse;
            NumNbrDays.Minimum = 1;
            NumNbrDays.Value = frmParent.NbrDaysPerWeek;
            FLPCFG.Controls.Add(NumNbrDays);
            FLPCFG.SetFlowBreak(NumNbrDays, true);

            // Show Price On Main Screen
            ShowPriceOnMainScreen = new CheckBox();
            ShowPriceOnMainScreen.Text = "Afficher le prix sur l'écran princpipal";
            ShowPriceOnMainScreen.AutoSize = true;
            rqsql = "SELECT Checked from " + RootTableName + " WHERE ID = 2";
            // Row ID 2 holds the main-screen flag and row ID 3 the listing flag; TSBOK_Click
            // writes back to the same IDs.
            ShowPriceOnMainScreen.Checked = frmParent.FnQueryDBBool(rqsql);
            FLPCFG.Controls.Add(ShowPriceOnMainScreen);
            FLPCFG.SetFlowBreak(ShowPriceOnMainScreen, true);

            // Show Price on Listing
            ShowPriceOnListing = new CheckBox();
            ShowPriceOnListing.Text = "Afficher le prix sur les listings";
            ShowPriceOnListing.AutoSize = true;
            rqsql = "SELECT Checked from " + RootTableName + " WHERE ID = 3";
            ShowPriceOnListing.Checked = frmParent.FnQueryDBBool(rqsql);
            FLPCFG.Controls.Add(ShowPriceOnListing);
            FLPCFG.SetFlowBreak(ShowPriceOnListing, true);

        }

        private void TSBClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void TSBOK_Click(object sender, EventArgs e) {
            refreshNeeded = true;
            // The parent's in-memory day count is updated first; the same value is then stored as
            // text in the Valeur column of row ID 1.
            frmParent.NbrDaysPerWeek = (int)NumNbrDays.Value;

            //upd BD
            string RootTableName = "Options";
            string rqsql = String.Empty;

            //option NbrDaysPerWeek
            OleDbConnection DBConnection = new OleDbConnection(frmParent.connString);
            DBConnection.Open();
            OleDbCommand DBCommand = new OleDbCommand("UPDATE " + RootTableName + " SET Valeur = ? WHERE ID = 1", DBConnection);
            DBCommand.Parameters.AddWithValue("@Valeur", frmParent.NbrDaysPerWeek.ToString());
            DBCommand.ExecuteNonQuery();
            DBConnection.Close();

            //option 1
            rqsql = "UPDATE " + RootTableName + " SET Checked=" + (ShowPriceOnListing.Checked) + "  WHERE ID = 3";
            frmParent.FnUpdateDB(rqsql);

            //option2
            rqsql = "UPDATE " + RootTableName + " SET Checked=" + (ShowPriceOnMainScreen.Checked) + "  WHERE ID = 2";
            frmParent.FnUpdateDB(rqsql);


            Close();
        }
    }
}
