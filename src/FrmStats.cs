using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;

namespace MineRex
{
    /// <summary>
    /// Class
    /// Frm Statistiques
    /// </summary>
    public partial class FrmStats : Form
    {
        // Definition des variables liées au fenetre principale
        private MainWindow frmParent;

        //Variables propres à la fenetre
        private int NameLength, PriceLength;
        /// <summary>
        /// headerLenght is set by FnGenerateHeader and pads every separator line, so the header
        /// must be built before any separator is written.
        /// </summary>
        private int headerLenght, legendLength;
        private bool directPrint;
        private int NbrLines;
        System.IO.StringReader myReader;

        // Variables pour gérer excel
        private string XlsOutputFile;
        private int NbrLinesInXLS;
        private int option;

        // Variables pour lire et écrire dans la base
        private static string connStringstatic = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\MineRex.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        /// <summary>
        /// Both the field and the shared connection use the same static string, built once from the
        /// startup folder, so the database file must sit beside the executable.
        /// </summary>
        internal string connString = connStringstatic;
        /// <summary>
        /// A single connection serves every query; each method opens and closes it in turn, so a
        /// call made while it is still open would throw.
        /// </summary>
        private OleDbConnection DBConnection = new OleDbConnection(connStringstatic);

        /// <summary>
        /// Constructor of Frm
        /// </summary>
        /// <param name="frmParent"></param>
        public FrmStats(MainWindow frmParent)
        {
            InitializeComponent();
            this.frmParent = frmParent;
        }

        /// <summary>
        /// Fonction Récupérer les données IMPORTANTES depuis la base de données AU CHARGEMENT
        /// </summary>
        private void FrmStats_Load(object sender, EventArgs e)
        {

            // FUnction to fill the combobox with chantiers
            FnFillCBChantier();

            // Fonction générer statistiques
            FnGenerateListing();
        }

        /// <summary>
        /// Fonction remplire la combobox avec les chantiers enregistrés
        /// </summary>
        internal void FnFillCBChantier()
        {

            // Reset de la taille de caractère
            PriceLength = 4;

            // On supprime toutes les entrées de la combobox
            CBChantier.Items.Clear();


            // On injecte tous les chantiers ds la combo box
            CBChantier.Items.Add("Chantiers");

            // Set the query string
            string tablename = "Chantier";

            // Names and prices of every site are read here only to size the listing columns and
            // fill the list; the per-site figures are read later by ID.
            string queryString = "SELECT ID, Nom, Prix FROM " + tablename;

            // On ouvre la base
            if (DBConnection.State == System.Data.ConnectionState.Closed) DBConnection.Open();

            // Initialise the database connection
            OleDbCommand DBCommand = new OleDbCommand(queryString, DBConnection);

            // On exécute la requette
            OleDbDataReader DBReader = DBCommand.ExecuteReader();

            // Pour chaque chantier, on enregistre les chantiers
            while (DBReader.Read())
            {
                // Each entry is "ID:Name", and FnGenerateListing(int) recovers the ID by splitting
                // on the first colon, so an ID must never contain a colon.
                CBChantier.Items.Add(DBReader["ID"].ToString() + ":" + DBReader["Nom"].ToString());

                // On detecte la longueur maximale du nom
                if (DBReader["Nom"].ToString().Length > NameLength)
                {
                    // NameLength is never reset, so it only grows across reloads and keeps the
                    // widest name ever seen.
                    NameLength = DBReader["Nom"].ToString().Length;
                }

                // On détecte la taille maximale du prix
                if (DBReader["Prix"].ToString().Length > PriceLength)
                {
                    // PriceLength starts at 4, the width of the "Prix" heading, so short prices
                    // still line up under it.
                    PriceLength = DBReader["Prix"].ToString().Length;
                }
            }

            // On ferme la connection à la base
            DBConnection.Close();

            // On selectionne le premier élément ds la liste
            CBChantier.SelectedIndex = 0;
        }

        /// <summary>
        /// Fonction AU CLIC SUR GENERER
        /// </summary>
        private void BTGen_Click(object sender, EventArgs e)
        {
            // The list is appended to whatever site is currently selected; index 0 means every
            // site.
            FnGenerateListing();
        }

        /// <summary>
        /// Fonction Generer du texte pour le listing
        /// </summary>
        private void FnGenerateListing(int k)
        {
            // Génère le listing pour un seul chantier

            // Set the query string
            string tablename = "Chantier";

            // Builds one row for site k: name, price, planned days, worked days and price per
            // worked day. It selects item k in the combo box as a side effect.
            string queryString = string.Empty;

            // On sélectionne le chantier dans la combobox
            CBChantier.SelectedIndex = k;

            string chantierName = CBChantier.Text;

            // Lecteur de la base
            OleDbDataReader DBReader;

            // On détermine l'ID du chantier
            string idChantier = chantierName.Split(':')[0];

            // récupérer le prix des chantiers
            int prix = 0;

            // On va chercher la date de début / de fin dans la table chantier
            queryString = "SELECT * FROM " + tablename + " WHERE ID = ?";

            // On ouvre la base
            if (DBConnection.State == System.Data.ConnectionState.Closed) DBConnection.Open();

            // Initialise the database connection
            OleDbCommand DBCommand = new OleDbCommand(queryString, DBConnection);
            // OLE DB matches "?" placeholders by position, so the parameter name is only a label.
            DBCommand.Parameters.AddWithValue("@ID", idChantier);

            // On exécute la requette
            DBReader = DBCommand.ExecuteReader();

            // Dates de début et de fin du chantier
            DateTime dateStart = new DateTime();
            DateTime dateEnd = new DateTime();
            TimeSpan chantierLenght;

            // If the ID matches no row, both dates stay at DateTime's default, the loop below
            // covers one day and no row text is written, only the worked-day columns.
            while (DBReader.Read())
            {
                // Dates are stored as "yyyyMMdd" text; for "20110315" this builds 15 March 2011. A
                // shorter or non-numeric value throws.
                dateStart = new DateTime(Int32.Parse(DBReader["DateDébut"].ToString().Substring(0, 4)), Int32.Parse(DBReader["DateDébut"].ToString().Substring(4, 2)), Int32.Parse(DBReader["DateDébut"].ToString().Substring(6, 2)), 0, 0, 0);
                dateEnd = new DateTime(Int32.Parse(DBReader["DateFin"].ToString().Substring(0, 4)), Int32.Parse(DBReader["DateFin"].ToString().Substring(4, 2)), Int32.Parse(DBReader["DateFin"].ToString().Substring(6, 2)), 0, 0, 0);
                // Duration is end minus start, so a site running 1 to 10 March shows 9, while the
                // worked-day loop below counts both ends, up to 10 days.
                chantierLenght = dateEnd.Subtract(dateStart.Date);

                // The price must parse as a whole number; a decimal or empty value throws here.
                prix = Int32.Parse(DBReader["Prix"].ToString());
                // The row is appended to the text box, so the caller must have written the header
                // first.
                TBListing.Text += "\r\n" + DBReader["Nom"].ToString().PadRight(NameLength) + " : " + DBReader["Prix"].ToString().PadRight(PriceLength) + "€ : " + chantierLenght.TotalDays.ToString().PadRight(5);
            }

            DBReader.Close();
            DBConnection.Close();

            // On va chercher les jours travaillés ds la table working ppl
            tablename = "workingppl";
            queryString = "SELECT * FROM " + tablename + " WHERE IDChantier = ?";

            // On ouvre la base
            if (DBConnection.State == System.Data.ConnectionState.Closed) DBConnection.Open();

            // On initialise et ouvre la connection
            DBCommand = new OleDbCommand(queryString, DBConnection);
            DBCommand.Parameters.AddWithValue("@IDChantier", idChantier);

            // On détermine le nombre de jours travaillés sur la durée du chantier

            int NbrOfWorkedDays = 0;

            // Every day from start to end inclusive is checked, and the whole query is rerun for
            // each day, so a long site costs one query per calendar day.
            for (DateTime dt = dateStart.Date; dt.CompareTo(dateEnd.Date) <= 0; dt = dt.AddDays(1))
            {
                // On exécute la requette
                DBReader = DBCommand.ExecuteReader();

                // On execute un test pour savoir si la journée a été travaillée
                bool fin = false;

                // The scan stops at the first matching entry, so several people working the same
                // day count it once.
                while (!fin && DBReader.Read())
                {
                    // Si une entrée existe pour cette date alors on l'a travaillée

                    if (DBReader["YYYYMMDD"].ToString() == dt.ToString("yyyyMMdd"))
                    {
                        NbrOfWorkedDays++;
                        fin = true;
                    }
                }
                DBReader.Close();
            }


            // On ferme la base
            DBConnection.Close();

            // On écrit le nombre de jours réellement travaillé
            TBListing.Text = TBListing.Text + " : " + NbrOfWorkedDays.ToString().PadRight(5);

            // On évite les erreurs de division par 0
            if (NbrOfWorkedDays == 0)
            {
                // With no worked day the divisor is forced to 1, so the last column then shows the
                // full price; the JRT column has already been written as 0.
                NbrOfWorkedDays = 1;
            }

            // Integer division drops the remainder: a price of 1000 over 3 days shows 333.
            TBListing.Text = TBListing.Text + " : " + (prix / NbrOfWorkedDays).ToString().PadRight(8);
        }
        

        /// <summary>
        /// Fonction générer du text de légende
        /// </summary>
        /// <returns></returns>
        private string FnGenerateLegend()
        {
            // Intialize string
            string txt = string.Empty;

            // Create the header
            txt = "\r\nLégende";
            // The legend explains the JRT abbreviation used in the header.
            txt += "\r\n(JRT)Jour Réellement Travaillé";

            // update length
            legendLength = txt.Length;

            // return object
            return txt;
        }

        /// <summary>
        /// Fonction Générer le listing
        /// </summary>
        private void FnGenerateListing()
        {
            // On initialise le textbox
            TBListing.Text = string.Empty;

            // Detect all items
            bool tousChantiers = false;


            // On génère une en tête
            string msgHeader = FnGenerateHeader();

            // On initialise le message
            TBListing.Text = string.Empty.PadRight(headerLenght, '-');
            // Separator width follows headerLenght; the "\r\n" counts towards the padding, so
            // these lines are two dashes shorter than the top one.
            TBListing.Text += "\r\nSTATISTIQUES ";
            TBListing.Text += "\r\n".PadRight(headerLenght, '-');
            TBListing.Text += msgHeader;
            TBListing.Text += "\r\n".PadRight(headerLenght, '-');


            //Check if all or one chantier is selected
            int i = CBChantier.SelectedIndex;
            // By default only the selected site is listed: the range runs from i to i + 1.
            int j = CBChantier.SelectedIndex + 1;

            // Index 0 is the "Chantiers" entry added first, meaning every site from index 1 to the
            // end.
            if (CBChantier.SelectedIndex == 0)
            {
                // On initialise la boucle
                i = 1;

                // On met le nombre de chantiers travaillés
                j = CBChantier.Items.Count;

                // On force la remise à 0 de la combobox après la boucle
                tousChantiers = true;

            }


            // FnGenerateListing(int) changes the selection on every pass, so i and j are fixed
            // before the loop begins.
            for (; i < j; i++)
            {

                // gENERER LE LISTING POUR CHAQUE ENREGISTREMENT
                FnGenerateListing(i);
            }


            // On ajoute un séparateur
            TBListing.Text += "\r\n".PadRight(headerLenght, '-');

            // Generate legend
            TBListing.Text += FnGenerateLegend();

            // On ajoute un séparateur
            TBListing.Text += "\r\n".PadRight(headerLenght, '-');

            // On force la remise à 0 de la combobox
            if (tousChantiers)
            {
                // The loop leaves the last site selected, so the "all sites" choice is put back.
                CBChantier.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Fonction Générer entête du listing
        /// </summary>
        /// <returns></returns>
        private string FnGenerateHeader()
        {
            // Intialize string
            string txt = string.Empty;

            // Create the header
            txt = "\r\nChantier".PadRight(NameLength, ' ') + "   : " + "Prix".PadRight(PriceLength) + "€ : Durée : JRT   : €/JRT  ";

            // On récupère la longueur du texte
            headerLenght = txt.Length;

            // return object
            return txt;
        }

        /// <summary>
        /// Fonction Imprimer le document
        /// </summary>
        private void FnPrint()
        {


            // A fresh document and dialog are made on every print; the reader below is consumed by
            // the page handler.
            System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
            System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();

            printDialog.Document = printDocument;
            printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(myPrintDocument_PrintPage);

            // The reader is created before the dialog opens so the page handler can read it line
            // by line.
            myReader = new System.IO.StringReader(TBListing.Text);

            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// Fonction Configurer la page d'impression
        /// </summary>
        private void myPrintDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Font size is chosen from the number of lines so that longer listings still fit:
            // under 70 lines use 10 pt, down to 6 pt at 90 or more.
            NbrLines = TBListing.Lines.Length;

            Font printFont;

            // Determine how full is the page
            if (NbrLines < 70)
            {
                printFont = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else if (NbrLines < 80)
            {
                printFont = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else if (NbrLines < 90)
            {
                printFont = new Font("Courier New", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else
            {
                printFont = new Font("Courier New", 6, FontStyle.Regular, GraphicsUnit.Point, 0);
            }


            var graph = e.Graphics;
            string line = myReader.ReadLine();

            float yPos, xPos, yInit;
            int count;


            // linePerPage is computed here, but the loop below draws every line on this one page
            // whatever the page height.
            float linePerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);
            xPos = e.MarginBounds.Left;
            yInit = e.MarginBounds.Top;


            // Determine how full is the page
            if (NbrLines > 60)
            {
                // Above 60 lines the margins are dropped to 10 units from the page corner to gain
                // room.
                yInit = 10;
                xPos = 10;
            }

            for (count = 0; count < NbrLines; count++)
            {
                yPos = yInit + (count * printFont.GetHeight(e.Graphics));
                graph.DrawString(line, printFont, Brushes.Black, xPos, yPos, new StringFormat());
                line = myReader.ReadLine();
            }

            // Everything is drawn on a single page; no further page is ever requested.
            e.HasMorePages = false;
            printFont.Dispose();
        }

        /// <summary>
        /// Fonction Imprimer le document
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e)
        {
            FnPrint();
        }

        /// <summary>
        /// Fonction Fermer
        /// </summary>
        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fonction Ouvrir un fichier excel
        /// </summary>
        private void TSBOpenExcel_Click(object sender, EventArgs e)
        {
            // The Excel file name carries the two date pickers' values as "yyyyMMdd", so they name
            // the file even while hidden.
            int pageOption = 1;

            // Select file path to save
            string path = Application.StartupPath;
            // Select file name
            string file = "ListingStatistiques" + DTPStart.Value.ToString("yyyyMMdd") + "_" + DTPStop.Value.ToString("yyyyMMdd");
            // Choose the text
            string text = TBListing.Text;
            // Decide if there is a printout
            bool printReport = false;
            // Decide if there is a save
            bool saveReport = true;

            // Launch function
            TransformToExcel xlsFile = new TransformToExcel(path, file, text, printReport, saveReport, pageOption, false, 0, 0, 0);
        }

        private void BTExcel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fonction Imprimer le document depuis excel
        /// </summary>
        private void TSBPrintExcel_Click(object sender, EventArgs e)
        {
            // Same as opening in Excel, except the report is printed and not saved.
            int pageOption = 1;

            // Select file path to save
            string path = Application.StartupPath;
            // Select file name
            string file = "ListingStatistiques" + DTPStart.Value.ToString("yyyyMMdd") + "_" + DTPStop.Value.ToString("yyyyMMdd");
            // Choose the text
            string text = TBListing.Text;
            // Decide if there is a printout
            bool printReport = true;
            // Decide if there is a save
            bool saveReport = false;

            // Launch function
            TransformToExcel xlsFile = new TransformToExcel(path, file, text, printReport, saveReport, pageOption, false, 0, 0, 0);

        }
    }
}
