/*
 * Shows the rows of one database table in a grid on the left and edits one row in a panel of
 * generated controls on the right; the option number passed to the constructor chooses the table
 * and any filter. FnInitListObj loads the grid through a BindingSource, FnInitDetail builds the
 * input controls once, and FnFillFLPDetails fills them with placeholder captions for a new row or
 * with the record whose ID was clicked. The action button then inserts or updates through the
 * parent window's query methods, and the delete button removes the row together with the rows that
 * depend on it. The filtered options 61, 100 to 102 and 21 are narrowed to their base option while
 * a record is filled or saved, and put back before returning. The refreshNeeded flag set along the
 * way tells the parent window what to redraw when the form closes.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Management;


namespace MineRex
{
    public partial class FrmListObjects : Form
    {
        /// <summary>
        /// Fixed pools of 99 slots per control kind. FnInitDetail creates only the indexes the
        /// current option uses, for example text boxes 0 to 10 and combo boxes 0 to 2 for sites, so
        /// every other slot stays null and must not be read.
        /// </summary>
        private CheckBox[] CKBDetail = new CheckBox[99];
        private TextBox[] TBDetail = new TextBox[99];
        private ComboBox[] CBDetail = new ComboBox[99];
        private NumericUpDown[] NumDetail = new NumericUpDown[99];
        /// <summary>
        /// Each caption label is paired with the control of the same index. FnFillFLPDetails copies
        /// each text box's placeholder text into the label with the same index, so the placeholders
        /// double as the field captions.
        /// </summary>
        private Label[] LBLTBDetail = new Label[99];
        private Label[] LBLCBDetail = new Label[99];
        /// <summary>
        /// LBLDeleteBlank, LBLAbsBlank and LBLChantierBlank have no text. Each is added to the
        /// detail panel just before its button, so it takes a label-width slot in the flow.
        /// </summary>
        Label LBLAbsBlank = new Label();
        Label LBLChantierBlank = new Label();
        Label LBLActionBlank = new Label();
        Label LBLTypeAbsBlank = new Label();
        Label LBLDeleteBlank = new Label();
        Label LBLCouleurBlank = new Label();
        Label LBLTitleBlank = new Label();
        Label[] LBLBlank = new Label[99];
        private Label[] LBLNumDetail = new Label[99];
        private Label[] LBLCKBDetail = new Label[99];
        /// <summary>
        /// The title label is recognised by reference in both sizing methods. It gets the full
        /// button width with a 20 pixel height and keeps its own centred alignment instead of the
        /// right alignment given to field labels.
        /// </summary>
        private Label LBLTitle = new Label();
        /// <summary>
        /// Stays "0" unless the second constructor sets it. For options 100, 101, 102, 21 and 61 it
        /// is appended to the grid query's WHERE clause, and in create mode it preselects the
        /// client, responsable or person.
        /// </summary>
        private string IDToLoad = "0";

        private MainWindow frmParent;
        private Label LBLDTPDetailSta;
        private Label LBLDTPDetailSto;
        private Label LBLDTPDetailNais;
        /// <summary>
        /// The number of label and text box pairs for the current option, set in FnInitDetail. The
        /// caption loops in FnFillFLPDetails run over exactly this many pairs.
        /// </summary>
        private int nbrLines;
        private Button BTAction;
        private Button BTDelete;
        private Button BTColor;
        private Button BTAbsence;
        private Button BTChantier;
        private DateTimePicker DTPSta;
        private DateTimePicker DTPSto;
        private ColorDialog CD;
        /// <summary>
        /// The option code that drives every switch in the form. BTAction_Click and
        /// FnFillFLPDetails replace it with its base code for the length of the call and restore it
        /// at the end.
        /// </summary>
        private int myOption;
        /// <summary>
        /// Wraps the loaded DataTable for the grid and carries the search filter. FnInitListObj
        /// builds a new one on each reload, so an earlier filter does not apply again until the
        /// search text changes.
        /// </summary>
        private BindingSource bSource;
        /// <summary>
        /// True while the panel shows a new, empty record and false once a stored record is loaded.
        /// BTAction_Click uses it to choose between an INSERT and an UPDATE.
        /// </summary>
        private bool CreateNew;
        /// <summary>
        /// Set by saves of sites and staff, by deletes that affect the planning, and by a change of
        /// colour. FrmListObjects_FormClosing reads it to decide whether, and how, the parent
        /// window is redrawn.
        /// </summary>
        private bool refreshNeeded;
        private bool refreshLBLChantierName;

        internal string connString = connStringstatic;
        /// <summary>
        /// A Jet 4.0 OLE DB connection to MineRex.mdb in the application's startup folder. It is
        /// static because instance field initializers such as connString and DBConnection may only
        /// refer to static members.
        /// </summary>
        private static string connStringstatic = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + Application.StartupPath + "\\MineRex.mdb;" + "Jet OLEDB:Database Password=<DB_PASSWORD>";

        /// <summary>
        /// One shared connection for the combo fillers, the delete lookup, the absence range lookup
        /// and the detail loaders. Each of them opens it around a single reader and closes it
        /// again.
        /// </summary>
        private OleDbConnection DBConnection = new OleDbConnection(connStringstatic);

        /// <summary>
        /// InitializeComponent must run first so the designer controls exist, and frmParent must be
        /// set before FnInitListObj, which reads the parent's queries. FnInitDetail creates the
        /// buttons that FnFillFLPDetails writes to, so it has to come before the fill.
        /// </summary>
        public FrmListObjects(MainWindow frmParent, int Option)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            myOption = Option;
            
            FnInitListObj();
            FnInitDetail();

            // ID "0" with no data puts the panel in create mode, showing placeholder captions and
            // the Nouveau button.
            FnFillFLPDetails("0", false);
            // The resize handler is hooked only after every detail control exists. The direct
            // FnResizeWindow call then fits them to the split panel's current size.
            this.SizeChanged += new EventHandler(this.FrmListObjects_SizeChanged);
            FnResizeWindow();
        }

        /// <summary>
        /// Opens the list already narrowed to IDToLoad. The ID is stored before FnInitListObj
        /// because that method appends it to the grid query.
        /// </summary>
        public FrmListObjects(MainWindow frmParent, int Option, String IDToLoad)
        {
            InitializeComponent();
            this.frmParent = frmParent;
            myOption = Option;
            this.IDToLoad = IDToLoad;

            FnInitListObj();
            FnInitDetail();

            // Options 102 and 21 show one site or one staff member. The record is loaded straight
            // into the panel, and the grid and the search box are hidden.
            if ((myOption == 102)||(myOption == 21))
            {
                FnFillFLPDetails(IDToLoad, true);
                SCListObj.Panel1.Hide();
                // With the splitter at 0, the detail side takes the whole width, and
                // FnResizeWindow sizes the detail panel from that side.
                SCListObj.SplitterDistance = 0;
                TSBSearch.Visible = false;
                TSLSearch.Visible = false;
            }
            else 
            {
                FnFillFLPDetails("0", false);
            }
            this.SizeChanged += new EventHandler(this.FrmListObjects_SizeChanged);
            FnResizeWindow();
        }

        // Refresh the main window when data has changed
        private void FrmListObjects_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first digit of the option picks the refresh. 0 is the site list, so the sites
            // are drawn again with their staff. 2 and 21 are staff, so only the staff list. Every
            // other option refreshes the whole screen; 1 and 100 to 102 begin with "1" and take
            // the full refresh.
            if (refreshNeeded && myOption.ToString().Substring(0, 1) == "0")
            {
                frmParent.FnRefreshLBLChantiers();
                // The site panels are new, so the staff booked on them is placed again.
                frmParent.FnRefreshLBLPPL();
            }
            else if (refreshNeeded && myOption.ToString().Substring(0, 1) == "2")
            {
                frmParent.FnRefreshLBLPPL();
            }
            else if (refreshNeeded)
            {
                frmParent.FnRefreshScreen();
            }
        }

        /// <summary>
        /// Keeps the detail controls proportional to the right-hand panel whenever the window is
        /// resized or maximised.
        /// </summary>
        private void FrmListObjects_SizeChanged(object sender, EventArgs e)
        {
            FnResizeWindow();
        }

        // Double the single quotes of a text put into a SQL string
        private static string FnSqlText(string text)
        {
            // For example, l'atelier becomes l''atelier, which an SQL string literal reads back as
            // a single quote. A null text becomes an empty string.
            return (text ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the current option, and runs again after each save
        /// and most deletes. Each option reads one of the parent's queries; the filtered options
        /// append a WHERE clause built from IDToLoad.
        /// </summary>
        private void FnInitListObj()
        {
            OleDbDataAdapter mySearchAdapter = new OleDbDataAdapter();
            DGVListObj.CellClick += new DataGridViewCellEventHandler(this.DGVListObj_CellClick);
            switch (myOption)
            {
                case 0:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryChantier, frmParent.connString); break;
                // Options 100, 101 and 102 narrow the site query to one client, one responsable or
                // one site. IDToLoad is appended as a bare number without quotes.
                case 100:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryChantier + " WHERE IDClient = " + IDToLoad, frmParent.connString); break;
                case 101:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryChantier + " WHERE IDResp = " + IDToLoad, frmParent.connString); break;
                case 102:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryChantier + " WHERE ID = " + IDToLoad, frmParent.connString); break;
                case 1:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryTache, frmParent.connString); break;
                case 2:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryPersonnel, frmParent.connString); break;
                case 21:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryPersonnel + " WHERE ID = " + IDToLoad, frmParent.connString); break;
                case 3:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryClient, frmParent.connString); break;
                case 4:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.querySpecialite, frmParent.connString); break;
                case 5:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryworkingppl, frmParent.connString); break;
                case 6:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryAbsence, frmParent.connString); break;
                case 61:
                    mySearchAdapter = new OleDbDataAdapter(frmParent.queryAbsence + " WHERE IDPersonnel = " + IDToLoad, frmParent.connString); break;
       }  

         	new OleDbCommandBuilder(mySearchAdapter);
            DataTable myData = new DataTable();            
            // An adapter built from a connection string opens its own connection for Fill and
            // closes it again, so the shared DBConnection is not involved.
            mySearchAdapter.Fill(myData);

            bSource = new BindingSource();
            bSource.DataSource = myData;

            // With its handle made before it is bound, the grid keeps the columns hidden below
            // when the form is first shown (Mono makes them again otherwise).
            IntPtr DGVHandle = DGVListObj.Handle;
            // The columns are generated from the DataTable, so the column indexes used below
            // follow the column order of the parent's query for each option.
            DGVListObj.DataSource = bSource;

            if (myOption == 0|| myOption == 100 || myOption == 101 || myOption == 102) 
            {
                // The last grid row is the blank new row that the CellClick handler relies on, so
                // each formatting loop stops one short of Rows.Count.
                for (int i = 0; i < DGVListObj.Rows.Count-1; i++)
                {
                    // Columns 6 and 7 hold the start and end dates stored as yyyyMMdd. Each is
                    // replaced by the text FnReturnDateFormat returns for it; the write goes into
                    // the bound DataTable.
                    DGVListObj.Rows[i].Cells[6].Value = frmParent.FnReturnDateFormat(DGVListObj.Rows[i].Cells[6].Value.ToString());
                    DGVListObj.Rows[i].Cells[7].Value = frmParent.FnReturnDateFormat(DGVListObj.Rows[i].Cells[7].Value.ToString());
                    // Column 10 is overwritten with the client's first and last name, looked up
                    // with the client ID in column 5. Each row costs two database lookups.
                    DGVListObj.Rows[i].Cells[10].Value = frmParent.FnQueryDB("SELECT Prénom FROM Client WHERE ID = " + DGVListObj.Rows[i].Cells[5].Value) + " " +
                                                         frmParent.FnQueryDB("SELECT Nom FROM Client WHERE ID = " + DGVListObj.Rows[i].Cells[5].Value);

                    // Column 11 holds the status code, and column 12 receives its text: 0 En
                    // attente, 1 Accepté, 2 Refusé. A row with StatusInt 1 shows Accepté, and any
                    // other code leaves column 12 as it was loaded.
                    if ((int)DGVListObj.Rows[i].Cells[11].Value == 0)
                    {
                        DGVListObj.Rows[i].Cells[12].Value = "En attente";
                    }
                    else if ((int)DGVListObj.Rows[i].Cells[11].Value == 1)
                    {
                        DGVListObj.Rows[i].Cells[12].Value = "Accepté";
                    }
                    else if ((int)DGVListObj.Rows[i].Cells[11].Value == 2)
                    {
                        DGVListObj.Rows[i].Cells[12].Value = "Refusé";
                    }
                }
                
                // Column 5, the client ID, and column 11, the raw status, are hidden because
                // columns 10 and 12 show them in readable form. The other indexes are hidden by
                // position only, so they depend on the column order of queryChantier.
                DGVListObj.Columns[4].Visible = false;
                DGVListObj.Columns[5].Visible = false;
                DGVListObj.Columns[9].Visible = false;
                DGVListObj.Columns[11].Visible = false;
                DGVListObj.Columns[13].Visible = false;
                DGVListObj.Columns[14].Visible = false;
                DGVListObj.Columns[15].Visible = false;
                DGVListObj.Columns[16].Visible = false;
                DGVListObj.Columns[17].Visible = false;
                DGVListObj.Columns[18].Visible = false;
                DGVListObj.Columns[19].Visible = false;
            }

            // Staff rows get the same date formatting on columns 6 and 7, and the remaining
            // columns are hidden by position.
            if (myOption == 2|| myOption == 21)
            {
                for (int i = 0; i < DGVListObj.Rows.Count - 1; i++)
                {
                    DGVListObj.Rows[i].Cells[6].Value = frmParent.FnReturnDateFormat(DGVListObj.Rows[i].Cells[6].Value.ToString());
                    DGVListObj.Rows[i].Cells[7].Value = frmParent.FnReturnDateFormat(DGVListObj.Rows[i].Cells[7].Value.ToString());
                }

                DGVListObj.Columns[5].Visible = false;
                DGVListObj.Columns[8].Visible = false;
                DGVListObj.Columns[9].Visible = false;
                DGVListObj.Columns[10].Visible = false;
                DGVListObj.Columns[11].Visible = false;
                DGVListObj.Columns[12].Visible = false;
                DGVListObj.Columns[13].Visible = false;
                DGVListObj.Columns[14].Visible = false;
            }

            if (myOption == 6 || myOption == 61)
            {
                for (int i = 0; i < DGVListObj.Rows.Count - 1; i++)
                {
                    // Column 2 is the absence day, reformatted for display. Column 3 is replaced
                    // by the Surnom of the person whose ID sits in column 1.
                    DGVListObj.Rows[i].Cells[2].Value = frmParent.FnReturnDateFormat(DGVListObj.Rows[i].Cells[2].Value.ToString());
                    DGVListObj.Rows[i].Cells[3].Value = frmParent.FnQueryDB("SELECT Surnom FROM Personnel WHERE ID = " + DGVListObj.Rows[i].Cells[1].Value);
                    // Column 4 holds the period code, translated with the same codes
                    // FnFillCBIDPeriode lists. For example, 2 becomes Matin, and a code outside 1
                    // to 3 is left as it is.
                    if (DGVListObj.Rows[i].Cells[4].Value.ToString() == "1")
                    {
                        DGVListObj.Rows[i].Cells[4].Value = "Jour Complet";
                    }
                    else if (DGVListObj.Rows[i].Cells[4].Value.ToString() == "2")
                    {
                        DGVListObj.Rows[i].Cells[4].Value = "Matin";
                    }
                    else if (DGVListObj.Rows[i].Cells[4].Value.ToString() == "3")
                    {
                        DGVListObj.Rows[i].Cells[4].Value = "Après-midi";
                    }
                }

                // The person ID column is hidden because column 3 now names the person.
                DGVListObj.Columns[1].Visible = false;
            }
            // Column 0 is the record ID for each option. It is hidden but still read by the
            // CellClick handler to load the record.
            DGVListObj.Columns[0].Visible = false;
        }

        /// <summary>
        /// Builds the detail controls once per form. FlowLayoutPanel places controls in the order
        /// they are added, so the order of the FnAddControlToPanel calls is the order on screen.
        /// </summary>
        private void FnInitDetail()
        {
            string DataBaseToFill = "";
            switch (myOption)
            {
                case 0:
                    // Sites and staff use 11 text rows (the ID plus ten fields), clients 8, tasks,
                    // specialities and WORK 5, and absences 3 (ID, Motif, Remarque). Any other
                    // option leaves nbrLines at 0 and the title empty.
                    nbrLines = 11;
                    DataBaseToFill = "Chantiers";
                    break;
                case 100:
                    nbrLines = 11;
                    DataBaseToFill = "Chantiers";
                    break;
                case 101:
                    nbrLines = 11;
                    DataBaseToFill = "Chantiers";
                    break;
                case 102:
                    nbrLines = 11;
                    DataBaseToFill = "Chantiers";
                    break;
                case 1:
                    nbrLines = 5;
                    DataBaseToFill = "Tâches";
                    break;
                case 2:
                    nbrLines = 11;
                    DataBaseToFill = "Personnel";
                    break;
                case 21:
                    nbrLines = 11;
                    DataBaseToFill = "Personnel";
                    break;
                case 3:
                    nbrLines = 8;
                    DataBaseToFill = "Clients";
                    break;
                case 4:
                    nbrLines = 5;
                    DataBaseToFill = "Spécialités";
                    break;
                case 5:
                    nbrLines = 5;
                    DataBaseToFill = "WORK";
                    break;
                case 6:
                    nbrLines = 3;
                    DataBaseToFill = "Absences";
                    break;
                case 61:
                    nbrLines = 3;
                    DataBaseToFill = "Absences";
                    break;
           }

            // Appends the table name to the designer's caption, so a site list is titled "Détail
            // Chantiers".
            this.Text += " " + DataBaseToFill;

            //Set Title
            LBLTitle.Text = DataBaseToFill;
            LBLTitle.TextAlign = ContentAlignment.MiddleCenter;
            LBLTitle.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LBLTitle.BackColor = Color.LightBlue;
            
            // The title is added first so it heads the panel.
            FnAddControlToPanel(FLPDetail, LBLTitle);

            // Each caption label is added just before its text box. A label at 6/20 and a box at
            // 12/20 of the panel width fit side by side on one row of the flow.
            for (int i = 0; i < nbrLines; i++)
            {              
                TBDetail[i] = new TextBox();
               
                LBLTBDetail[i] = new Label();
              
                FnAddControlToPanel(FLPDetail, LBLTBDetail[i]);
                FnAddControlToPanel(FLPDetail, TBDetail[i]);
            }

            // For sites the slots are fixed: combo 0 is the client, combo 1 the responsable, combo
            // 2 the status and NumDetail 0 the price. BTAction_Click and FnFillFLPDetails read the
            // same indexes.
            if ((myOption == 0)||(myOption == 100)||(myOption == 101) || (myOption == 102))
            {
                // Client
                CBDetail[0] = new ComboBox();               
                LBLCBDetail[0] = new Label();
                
                FnAddControlToPanel(FLPDetail, LBLCBDetail[0]);
                FnAddControlToPanel(FLPDetail, CBDetail[0]);

                // Responsable
                CBDetail[1] = new ComboBox();                
                LBLCBDetail[1] = new Label();
                
                FnAddControlToPanel(FLPDetail, LBLCBDetail[1]);
                FnAddControlToPanel(FLPDetail, CBDetail[1]);

                // Prix 
                NumDetail[0] = new NumericUpDown();
                LBLNumDetail[0] = new Label();
                
                FnAddControlToPanel(FLPDetail, LBLNumDetail[0]);
                FnAddControlToPanel(FLPDetail, NumDetail[0]);
                
                // Status
                CBDetail[2] = new ComboBox();
                LBLCBDetail[2] = new Label();

                FnAddControlToPanel(FLPDetail, LBLCBDetail[2]);
                FnAddControlToPanel(FLPDetail, CBDetail[2]);

            }

            // For absences, FnFillFLPDetails fills combo 0 with staff and saves its ID as
            // IDPersonnel; combo 1 holds the period codes.
            if ((myOption == 6) || (myOption == 61))
            {
                // Type Absence
                CBDetail[0] = new ComboBox();
                LBLCBDetail[0] = new Label();

                FnAddControlToPanel(FLPDetail, LBLCBDetail[0]);
                FnAddControlToPanel(FLPDetail, CBDetail[0]);

                // Période
                CBDetail[1] = new ComboBox();
                LBLCBDetail[1] = new Label();

                FnAddControlToPanel(FLPDetail, LBLCBDetail[1]);
                FnAddControlToPanel(FLPDetail, CBDetail[1]);
            }


            // Both pickers are created before either is added, so the flow reads start label,
            // start picker, end label, end picker. Deletes and saves read DTPSta and DTPSto
            // directly.
            if ((myOption == 0) || (myOption == 100) || (myOption == 101) || (myOption == 102) || (myOption == 2) || (myOption == 6) || (myOption == 61)|| (myOption == 21))
            {
                // Date Début  
                LBLDTPDetailSta = new Label();
                FnAddControlToPanel(FLPDetail, LBLDTPDetailSta);
                DTPSta = new DateTimePicker();
                DTPSto = new DateTimePicker();
                FnAddControlToPanel(FLPDetail, DTPSta);
                // Date Fin
                LBLDTPDetailSto = new Label();
                FnAddControlToPanel(FLPDetail, LBLDTPDetailSto);
                FnAddControlToPanel(FLPDetail, DTPSto);
            }

            if (myOption == 1)
            {
                 // Est Pause 
                CKBDetail[0] = new CheckBox();
                LBLCKBDetail[0] = new Label();
                FnAddControlToPanel(FLPDetail, LBLCKBDetail[0]);
                FnAddControlToPanel(FLPDetail, CKBDetail[0]);
            }

            // For staff, combo 0 is the contract type, saved as IDTypeContrat.
            if ((myOption == 2) || (myOption == 21))
            {
                // Type Contrat
                CBDetail[0] = new ComboBox ();
                LBLCBDetail[0] = new Label();
                FnAddControlToPanel(FLPDetail, LBLCBDetail[0]);
                FnAddControlToPanel(FLPDetail, CBDetail[0]);
            }

            // The colour button's BackColor is the stored colour of a site, task or staff member.
            // Saves write it with ToArgb.
            if ((myOption == 0) || (myOption == 100) || (myOption == 101) || (myOption == 102) || (myOption == 1) || (myOption == 2) || (myOption == 21))
            {
                // Couleur
                BTColor = new Button();
                BTColor.Text = "Couleur";
                BTColor.Click += new EventHandler(this.BTColor_Click);
                FnAddControlToPanel(FLPDetail, BTColor);
            }

            // New
            BTAction = new Button();
            BTAction.Click += new EventHandler(this.BTAction_Click);
            FnAddControlToPanel(FLPDetail, BTAction);
            
            // Delete
            BTDelete = new Button();
            BTDelete.Click += new EventHandler(this.BTDelete_Click);
            FnAddControlToPanel(FLPDetail,LBLDeleteBlank);
            FnAddControlToPanel(FLPDetail, BTDelete);
            BTDelete.Text = "Supprimer";

            // Absence
            if ((myOption == 2) || (myOption == 21))
            {
                BTAbsence = new Button();
                BTAbsence.Click += new EventHandler(this.BTAbsence_Click);
                BTAbsence.Text = "Absence";
                FnAddControlToPanel(FLPDetail, LBLAbsBlank);
                FnAddControlToPanel(FLPDetail, BTAbsence);
            }

            // chantiers
            if ( (myOption == 3)||(myOption ==2) || (myOption == 21))
            {
                BTChantier = new Button();
                BTChantier.Click += new EventHandler(this.BTChantier_Click);
                BTChantier.Text = "Chantiers";
                FnAddControlToPanel(FLPDetail, LBLChantierBlank);
                FnAddControlToPanel(FLPDetail, BTChantier);
            }
        }
        /// <summary>
        /// Opens a modal site list for the loaded record. A client passes its ID as IDClient filter
        /// (option 100), and a staff member passes it as IDResp filter (option 101). TBDetail 0
        /// holds the ID because the button is only visible once a record is loaded. The nested form
        /// refreshes the main window itself when it closes.
        /// </summary>
        private void BTChantier_Click(object sender, EventArgs e)
        {
            if (myOption == 3)
            {
                FrmListObjects FrmListObjects = new FrmListObjects(this.frmParent, 100, TBDetail[0].Text);
                FrmListObjects.ShowDialog();
            }
            if ((myOption == 2) || (myOption == 21))
            {
                FrmListObjects FrmListObjects = new FrmListObjects(this.frmParent, 101, TBDetail[0].Text);
                FrmListObjects.ShowDialog();
            }
        }

        private void BTAbsence_Click(object sender, EventArgs e)
        {
                // Option 61 lists and creates absences of the staff member whose ID is shown in
                // TBDetail 0.
                FrmListObjects FrmListObjects = new FrmListObjects(this.frmParent, 61, TBDetail[0].Text);
                FrmListObjects.ShowDialog();            
        }

        /// <summary>
        /// Asks for confirmation and then deletes the loaded record, identified by TBDetail 0,
        /// along with the rows that reference it. The grid is reloaded so the deleted row
        /// disappears.
        /// </summary>
        private void BTDelete_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Veuillez confirmer la suppression ", "Confirmation",MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                if ((myOption == 0) || (myOption == 100) || (myOption == 101) || (myOption == 102))
                {
                    // A deleted site only forces a redraw when it overlaps the displayed week: it
                    // must start on or before the week's last day and end on or after its first
                    // day. yyyyMMdd strings compared as integers keep calendar order because the
                    // fields run from year down to day.
                    if (int.Parse(DTPSta.Value.ToString("yyyyMMdd")) <= int.Parse(frmParent.TabWeekYYYYMMDD[frmParent.NbrDaysPerWeek - 1]))
                    {
                        if(int.Parse(DTPSto.Value.ToString("yyyyMMdd")) >= int.Parse(frmParent.TabWeekYYYYMMDD[0]))
                        {
                            refreshNeeded = true;
                        }
                    }
                    // The site row goes first, then its staff assignments in workingppl, which are
                    // keyed by IDChantier.
                    string tableName = "Chantier";
                    string query = "DELETE FROM " + tableName + " WHERE ID =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    tableName = "workingppl";
                    query = "DELETE FROM " + tableName + " WHERE IDChantier =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);
                    
                    FnInitListObj();
                }

                // A staff member is removed together with every assignment and absence keyed by
                // IDPersonnel, and the planning is always redrawn.
                if ((myOption == 2) || (myOption == 21))
                {
                    string tableName = "Personnel";
                    string query = "DELETE FROM " + tableName + " WHERE ID =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    tableName = "workingppl";
                    query = "DELETE FROM " + tableName + " WHERE IDPersonnel =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    tableName = "Absence";
                    query = "DELETE FROM " + tableName + " WHERE IDPersonnel =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    FnInitListObj();
                    refreshNeeded = true;
                }

                if (myOption == 3)
                {
                    string tableName = "Client";

                    string query = "DELETE FROM " + tableName + " WHERE ID =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    #region Chantier
                    tableName = "Chantier";

                    // Collect the IDs of this client's sites first, because their staff
                    // assignments are keyed by site and must be removed before the sites go. The
                    // array grows past 99 sites.
                    int[] All_ID = new int[99];
                    // Unfilled slots are marked -1, and the delete loop skips them.
                    for (int i = 0; i < 99; i++)
                    {
                        All_ID[i] = -1;
                    }

                    query = "SELECT ID FROM " + tableName + " WHERE IDClient =  " + TBDetail[0].Text;
                    // Opens the shared connection directly, so it must be closed at this point. It
                    // is closed again before the deletes run.
                    DBConnection.Open();
                    OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
                    OleDbDataReader myReader = myCommand.ExecuteReader();

                    int countRead = 0;

                    while (myReader.Read())
                    {
                        // When the 100th ID arrives, countRead is 99, equal to the length, so the
                        // array grows to 198.
                        if (countRead == All_ID.Length) Array.Resize(ref All_ID, countRead * 2);
                        All_ID[countRead] = int.Parse(myReader["ID"].ToString());
                        countRead += 1;
                    }
                    DBConnection.Close();

                    for (int i = 0; i < countRead; i++)
                    {
                        if (All_ID[i] != -1)
                        {
                            tableName = "workingppl";
                            query = "DELETE FROM " + tableName + " WHERE IDChantier =  " + All_ID[i];
                            frmParent.FnDeleteFromDB(query);
                        }
                    }

                    tableName = "Chantier";
                    query = "DELETE FROM " + tableName + " WHERE IDClient =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);

                    #endregion
  
                    FnInitListObj();
                    refreshNeeded = true;
                }



                // An absence row covers a single day, so this removes that day only.
                if ((myOption == 6) || (myOption == 61))
                {
                    string tableName = "Absence";
                    string query = "DELETE FROM " + tableName + " WHERE ID =  " + TBDetail[0].Text;
                    frmParent.FnDeleteFromDB(query);
                    FnInitListObj();
                }
            }
        }
        #region Fill Combo Box with DB
        /// <summary>
        /// Fills the client combo with "ID:Prénom Nom" entries. Item 0, "0:Nom Prénom", is the
        /// no-choice entry with ID 0. Callers recover the ID as the text before the first colon; an
        /// item starting "7:" gives 7.
        /// </summary>
        private void FnFillCBClient()
        {
            CBDetail[0].Items.Clear();
            CBDetail[0].Items.Add("0:Nom Prénom");
            string tableName = "Client";
            string query = "SELECT ID, Nom, Prénom FROM " + tableName;

            // Opens DBConnection itself, so it has to run while the shared connection is closed.
            // FnFillFLPDetails calls it before it opens the connection for the record.
            DBConnection.Open();
            OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
            OleDbDataReader myReader = myCommand.ExecuteReader();

            while (myReader.Read())
            {
                CBDetail[0].Items.Add(myReader["ID"].ToString() + ":" + myReader["Prénom"].ToString() + " " + myReader["Nom"].ToString());
            }

            DBConnection.Close();
            CBDetail[0].SelectedIndex = 0;
        }

        /// <summary>
        /// Each item's list index equals its code, so FnFillFLPDetails can select a stored
        /// StatusInt by index directly.
        /// </summary>
        private void FnFillCBStatusChantier(ComboBox CB)
        {
            CB.Items.Clear();
            CB.Items.Add("0:En attente");
            CB.Items.Add("1:Accepté");
            CB.Items.Add("2:Refusé");

            CB.SelectedIndex = 0;
        }

        /// <summary>
        /// The contract codes start at 1, so their index is the code minus 1. FnFillFLPDetails
        /// therefore matches them by the text before the colon.
        /// </summary>
        private void FnFillCBTypeContrat(ComboBox CB)
        {
            CB.Items.Clear();
            CB.Items.Add("1:CDD");
            CB.Items.Add("2:CDI");
            CB.Items.Add("3:Apprenti");   
            CB.SelectedIndex = 0;
        }

        /// <summary>
        /// Period codes 1 to 3, the same codes the absence grid translates to text.
        /// </summary>
        private void FnFillCBIDPeriode(ComboBox CB)
        {
            CB.Items.Clear();
            CB.Items.Add("1:Jour Complet");
            CB.Items.Add("2:Matin");
            CB.Items.Add("3:Après-Midi");
            CB.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists every staff member as "ID:Prénom Nom" behind a "0:Nom Prénom" entry. It serves
        /// both the site responsable and the absence person.
        /// </summary>
        private void FnFillCBResp(ComboBox CB)
        {
            CB.Items.Clear();
            CB.Items.Add("0:Nom Prénom");
            string tableName = "Personnel";
            string query = "SELECT ID, Nom, Prénom FROM " + tableName;

            DBConnection.Open();
            OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
            OleDbDataReader myReader = myCommand.ExecuteReader();

            while (myReader.Read())
            {
               CB.Items.Add(myReader["ID"].ToString() + ":" + myReader["Prénom"].ToString() + " " + myReader["Nom"].ToString());
            }

            DBConnection.Close();

            CB.SelectedIndex = 0;
        }

        #endregion Fill CB
        /// <summary>
        /// Saves the panel as a new row or as changes to the loaded row, depending on CreateNew,
        /// and then reloads the grid.
        /// </summary>
        private void BTAction_Click(object sender, EventArgs e)
        {
            Boolean Change_Option = false;
            int Return_Option = 999;
            // Filtered options are mapped to their base table's case (61 to 6, 100 to 102 to 0, 21
            // to 2), with the real option kept in Return_Option. The value 999 is never written
            // back, because Change_Option stays false.
            if (myOption == 61)
            {
                Return_Option = myOption;
                myOption = 6;
                Change_Option = true;
            }
            else if ((myOption == 100)||(myOption == 101) || (myOption == 102))
            {
                Return_Option = myOption;
                myOption = 0;
                Change_Option = true;
            }
            else if (myOption == 21)
            {
                Return_Option = myOption;
                myOption = 2;
                Change_Option = true;
            }
            switch (myOption)
            {
                case 0:
                    // Any save of a site marks the planning for redraw, whether or not a value
                    // changed.
                    refreshNeeded = true;
					string tableName = "Chantier";

					// Insert Data
					if (CreateNew == true)
                    {
                        // Every value, the numeric ones included, is written as a quoted literal.
                        // Combo IDs are the text before the colon, dates are yyyyMMdd, and the
                        // colour is the signed ARGB integer: opaque red gives -65536. The text
                        // boxes map as REF 1, Nom 2, Description 3, address 4 to 6, Remarque 7,
                        // Devis 8, Accompte 9 and Reste 10.
                        string queryInsertChantier = "INSERT INTO " + tableName +  " (REF, Nom, Description, IDClient, IDResp, DateDébut, DateFin, Prix, Couleur, StatusInt, AdresseRue, AdresseCP, AdresseVille,Remarque, Devis, Accompte, Reste ) VALUES ('"
                                + FnSqlText(TBDetail[1].Text) + "','" + FnSqlText(TBDetail[2].Text) + "','" + FnSqlText(TBDetail[3].Text)
                                + "','" + CBDetail[0].Text.Split(':')[0] + "','" + CBDetail[1].Text.Split(':')[0]
                                + "','" + DTPSta.Value.ToString("yyyyMMdd") + "','" + DTPSto.Value.ToString("yyyyMMdd") + "','" + NumDetail[0].Value + "','" + BTColor.BackColor.ToArgb()+ "','"
                                + CBDetail[2].Text.Split(':')[0] + "','" + FnSqlText(TBDetail[4].Text) + "','" + FnSqlText(TBDetail[5].Text) + "','" + FnSqlText(TBDetail[6].Text) + "','" + FnSqlText(TBDetail[7].Text) + "','" + FnSqlText(TBDetail[8].Text)
                                + "','" + FnSqlText(TBDetail[9].Text) + "','" + FnSqlText(TBDetail[10].Text) + "')";



                        frmParent.FnInsertIntoDB(queryInsertChantier);

                    }
                    // Modif Data
                    else
                    {
                        // The update targets the ID shown in the read-only TBDetail 0, which
                        // FnFillFLPDetails filled from the loaded record.
                        string queryUpdateChantier = "UPDATE " + tableName
                            + " SET REF='" + FnSqlText(TBDetail[1].Text)
                            + "', Nom='" + FnSqlText(TBDetail[2].Text)
                            + "', Description='" + FnSqlText(TBDetail[3].Text)
                            + "',IDClient='" + CBDetail[0].Text.Split(':')[0]
                            + "',IDResp='" + CBDetail[1].Text.Split(':')[0]
                            + "',DateDébut='" + DTPSta.Value.ToString("yyyyMMdd")
                            + "',DateFin='" + DTPSto.Value.ToString("yyyyMMdd")
                            + "',Prix='" + NumDetail[0].Text
                            + "',Couleur='" + BTColor.BackColor.ToArgb()
                            + "', StatusInt='" + CBDetail[2].Text.Split(':')[0]
                            + "' ,   AdresseRue='" + FnSqlText(TBDetail[4].Text)
                            + "',  AdresseCP='" + FnSqlText(TBDetail[5].Text)
                            + "',  AdresseVille='" + FnSqlText(TBDetail[6].Text)
                            + "',  Remarque='" + FnSqlText(TBDetail[7].Text)
                            + "',  Devis='" + FnSqlText(TBDetail[8].Text)
                            + "',  Accompte='" + FnSqlText(TBDetail[9].Text)
                            + "',  Reste='" + FnSqlText(TBDetail[10].Text)
                            + "' WHERE ID = " + TBDetail[0].Text;


                        frmParent.FnUpdateDB(queryUpdateChantier);
                    }
                    break;
                case 2:
                    refreshNeeded = true;
                    tableName = "Personnel";

                    // A nickname left at its placeholder or empty takes the first name's text
                    // before the save.
                    if (TBDetail[4].Text == "Surnom" || TBDetail[4].Text == "")
                    {
                        TBDetail[4].Text = TBDetail[3].Text;
                    }

                    // Insert Data
                    if (CreateNew == true)
                    {
                        // The staff text boxes map as REF 1, Nom 2, Prénom 3, Surnom 4, Tel 5,
                        // NumSecSoc 6, SalaireBrut 7 and address 8 to 10, with combo 0 as
                        // IDTypeContrat.
                        string queryInsertPersonnel = "INSERT INTO " + tableName + " (REF, Nom, Prénom, Surnom, Couleur, DateDébut, DateFin, Tel, IDTypeContrat, NumSecSoc, SalaireBrut, AdresseRue, AdresseCP, AdresseVille ) VALUES ('"
                                + FnSqlText(TBDetail[1].Text) + "','" + FnSqlText(TBDetail[2].Text) + "','" + FnSqlText(TBDetail[3].Text) + "','" + FnSqlText(TBDetail[4].Text) + "','" + BTColor.BackColor.ToArgb() + "','"
                                + DTPSta.Value.ToString("yyyyMMdd") + "','" + DTPSto.Value.ToString("yyyyMMdd") + "','" + FnSqlText(TBDetail[5].Text) + "','"
                                + CBDetail[0].Text.Split(':')[0] + "','" + FnSqlText(TBDetail[6].Text) + "' ,'" + FnSqlText(TBDetail[7].Text) + "','" + FnSqlText(TBDetail[8].Text) + "','" + FnSqlText(TBDetail[9].Text) + "','" + FnSqlText(TBDetail[10].Text) + "')";

                        frmParent.FnInsertIntoDB(queryInsertPersonnel);

                    }
                    // Modif Data
                    else
                    {
                        string queryUpdatePersonnel = "UPDATE " + tableName
                            + " SET REF='" + FnSqlText(TBDetail[1].Text)
                            + "', Nom='" + FnSqlText(TBDetail[2].Text)
                            + "', Prénom='" + FnSqlText(TBDetail[3].Text)
                            + "',Surnom='" + FnSqlText(TBDetail[4].Text)
                            + "',Couleur='" + BTColor.BackColor.ToArgb()
                            + "',DateDébut='" + DTPSta.Value.ToString("yyyyMMdd")
                            + "',DateFin='" + DTPSto.Value.ToString("yyyyMMdd")
                            + "' ,Tel='" + FnSqlText(TBDetail[5].Text)
                            + "', IDTypeContrat='" + CBDetail[0].Text.Split(':')[0]
                            + "',NumSecSoc='" + FnSqlText(TBDetail[6].Text)
                            + "',SalaireBrut='" + FnSqlText(TBDetail[7].Text)
                            + "',AdresseRue='" + FnSqlText(TBDetail[8].Text)
                            + "',AdresseCP='" + FnSqlText(TBDetail[9].Text)
                            + "',AdresseVille='" + FnSqlText(TBDetail[10].Text)
                            + "' WHERE ID = " + TBDetail[0].Text;
                        frmParent.FnUpdateDB(queryUpdatePersonnel);
                    }
                    break;
                case 3:
                    // Saving a client does not set refreshNeeded, so closing after a client save
                    // alone leaves the main window as it is.
                    tableName = "Client";
                    // Insert Data
                    if (CreateNew == true)
                    {
                        string queryInsertClient = "INSERT INTO " + tableName + " (REF, Nom, Prénom, Adresse, Tel, Fax, Email ) VALUES ('"
                                + FnSqlText(TBDetail[1].Text) + "','" + FnSqlText(TBDetail[2].Text) + "','" + FnSqlText(TBDetail[3].Text) + "','" + FnSqlText(TBDetail[4].Text)
                            + "','" + FnSqlText(TBDetail[5].Text) + "','" + FnSqlText(TBDetail[6].Text) + "','" + FnSqlText(TBDetail[7].Text) + "' )";

                        frmParent.FnInsertIntoDB(queryInsertClient);

                    }
                    // Modif Data
                    else
                    {
                        string queryUpdateClient = "UPDATE " + tableName
                            + " SET REF='" + FnSqlText(TBDetail[1].Text)
                            + "', Nom='" + FnSqlText(TBDetail[2].Text)
                            + "', Prénom='" + FnSqlText(TBDetail[3].Text)
                            + "',Adresse='" + FnSqlText(TBDetail[4].Text)
                            + "',Tel='" + FnSqlText(TBDetail[5].Text)
                            + "',Fax='" + FnSqlText(TBDetail[6].Text)
                            + "',Email='" + FnSqlText(TBDetail[7].Text)
                            + "'  WHERE ID = " + TBDetail[0].Text;

                        frmParent.FnUpdateDB(queryUpdateClient);
                    }
                    break;
                case 6:
                    tableName = "Absence";

                    // The person comes from the combo's ID prefix. Their Surnom is looked up once
                    // and stored in the Personne column, which the absence search filters on.
                    String idPersonnel = CBDetail[0].Text.Split(':')[0];

                    String queryFindSurnom = "SELECT surnom FROM Personnel WHERE ID = " + idPersonnel;
                    String SurnomPersonnel = frmParent.FnQueryDB(queryFindSurnom);

                    // Insert Data
                    if (CreateNew == true)
                    {
                        // A new absence replaces any absence rows the person already has inside
                        // the chosen range, so each day ends up with one row. The IDs are
                        // collected first and deleted after the reader is closed.
                        int[] All_ID = new int[99];
                        for (int i = 0; i < 99; i++)
                        {
                            All_ID[i] = -1;
                        }

                        String query = "SELECT ID, YYYYMMDD FROM " + tableName + " WHERE IDPersonnel =  " + idPersonnel;

                        DBConnection.Open();
                        OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
                        OleDbDataReader myReader = myCommand.ExecuteReader();

                        int countRead = 0;

                        while (myReader.Read())
                        {
                            // Both bounds are inclusive and compared as yyyyMMdd integers.
                            if (int.Parse(myReader["YYYYMMDD"].ToString()) >= int.Parse(DTPSta.Value.Date.ToString("yyyyMMdd")))
                            {
                                if (int.Parse(myReader["YYYYMMDD"].ToString()) <= int.Parse(DTPSto.Value.Date.ToString("yyyyMMdd")))
                                {
                                    // All_ID grows when a range matches more than its entries.
                                    if (countRead == All_ID.Length) Array.Resize(ref All_ID, countRead * 2);
                                    All_ID[countRead] = int.Parse(myReader["ID"].ToString());
                                    countRead += 1;
                                }
                            }
                        }
                        DBConnection.Close();

                        for (int i = 0; i < countRead; i++)
                        {
                            if (All_ID[i] != -1)
                            {
                                query = "DELETE FROM " + tableName + " WHERE ID =  " + All_ID[i];
                                frmParent.FnDeleteFromDB(query);
                            }
                        }

                        // Inserts one row per day from the start to the end day inclusive. A
                        // three-day range writes three rows; if the start is after the end,
                        // nothing is written. .Date drops the time of day that DateTime.Now left
                        // in the pickers, so the end day is included.
                        System.DateTime iDate = DTPSta.Value.Date;

                        while (iDate.CompareTo(DTPSto.Value.Date) <= 0)
                        {
                            // IDPeriode comes from combo 1, Motif from TBDetail 1 and Remarque
                            // from TBDetail 2.
                            string queryInsertAbsence = "INSERT INTO " + tableName + " (IDPersonnel, YYYYMMDD , Personne, IDPeriode, Motif, Remarque ) VALUES ('"
                                + idPersonnel + "','" + iDate.ToString("yyyyMMdd") + "','" + FnSqlText(SurnomPersonnel) + "','" + CBDetail[1].Text.Split(':')[0]+ "','" + FnSqlText(TBDetail[1].Text) + "','"
                                    + FnSqlText(TBDetail[2].Text) + "' )";

                            frmParent.FnInsertIntoDB(queryInsertAbsence);

                            iDate = iDate.AddDays(1);
                        }                       
                    }
                    // Modif Data
                    else
                    {
                        // Editing changes only the one stored day: the start picker's date is
                        // written, and the end picker is ignored.
                        string queryUpdateAbsence = "UPDATE " + tableName
                            + " SET IDPersonnel='" + idPersonnel
                            + "', YYYYMMDD='" + DTPSta.Value.ToString("yyyyMMdd")
                            + "', Personne='" + FnSqlText(SurnomPersonnel)
                            + "' , IDPeriode='" + CBDetail[1].Text.Split(':')[0]
                            + "', Motif='" + FnSqlText(TBDetail[1].Text)
                            + "', Remarque='" + FnSqlText(TBDetail[2].Text)
                            + "' WHERE ID = " + TBDetail[0].Text;

                        frmParent.FnUpdateDB(queryUpdateAbsence);
                    }
                    break;

            }
            if (Change_Option == true)
            {
                // The real option is restored before the reload because FnInitListObj needs it,
                // for example 61, to keep the grid filtered.
                myOption = Return_Option;
            }
            FnInitListObj();
        }

        private void BTColor_Click(object sender, EventArgs e)
        {
            // The old colour is kept so that refreshNeeded is set only when the user picks a
            // different one. Cancelling the dialog keeps the current colour.
            Color Backup = BTColor.BackColor;

            CD = new ColorDialog();
            CD.SolidColorOnly = true;
            // The list gives up TopMost while the dialog is open: under Mono the dialog gets no
            // parent window from its owner, so the window manager could keep it under the list.
            TopMost = false;
            if (CD.ShowDialog(this) == DialogResult.OK)
            {
                BTColor.BackColor = CD.Color;
            }
            TopMost = true;

            if (Backup != BTColor.BackColor)
            {
                refreshNeeded = true;
            }
        }

        #region Manage the Control in FLP FlowLayoutPanel
        /// <summary>
        /// Sizes each detail control as a share of the panel width. Inputs take 12/20, field labels
        /// 6/20, and buttons and the title 18/20. With a 435 pixel panel, integer arithmetic gives
        /// 261, 130 and 391.
        /// </summary>
        private void FnResizeWindow()
        {
            // The panel is sized from the right-hand split panel, which is the full width when the
            // splitter sits at 0.
            FLPDetail.Size = new Size(SCListObj.Panel2.Width, SCListObj.Panel2.Height);
            
            
            foreach (Control ctl in FLPDetail.Controls)
            {
                // Type names are compared exactly. Text boxes, combo boxes, number boxes, date
                // pickers and check boxes all take the input width.
                if ((ctl.GetType().Name != "Label") && (ctl.GetType().Name != "Button"))
                {
                       ctl.Size = new Size(FLPDetail.Width * 12/20, 20);

                       if (ctl.GetType().Name == "ComboBox")
                       {
                           ((ComboBox)ctl).DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                }
                else
                    if ((ctl.GetType().Name == "Label")&&(ctl != LBLTitle))
                    {
                        ctl.Size = new Size(FLPDetail.Width * 6 / 20, 20);
                    }
                    else
                        if ((ctl.GetType().Name == "Button") || (ctl == LBLTitle))
                        {
                            // A button shows its text from 22 pixels high
                            ctl.Size = new Size(FLPDetail.Width * 18 / 20, ctl == LBLTitle ? 20 : 23);
                        }
            }
        }

        // Put each control in the flowlayoutPanel and define the size
        internal void FnAddControlToPanel(FlowLayoutPanel flp, Control c)
        {
            // Sizes a control from the panel's width at the time it is added, then appends it.
            // FnResizeWindow later applies the same fractions at the final window size.
            if ((c.GetType().Name != "Label") && (c.GetType().Name != "Button"))
            {
                c.Size = new Size(flp.Width * 12/20, 20);
                
                // A drop-down list only accepts listed items, so Split(':')[0] on the combo text
                // always yields an ID.
                if (c.GetType().Name == "ComboBox")
                {
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
                }

                // Number boxes start at 0 to 999 with two decimals and steps of 0.50. The site
                // price later raises Maximum to 100000000.
                if (c.GetType().Name == "NumericUpDown")
                {
                    ((NumericUpDown)c).Maximum = 999;
                    ((NumericUpDown)c).Minimum = 0;
                    ((NumericUpDown)c).DecimalPlaces = 2;
                    ((NumericUpDown)c).Increment = 0.50m;
                }
            }
            else
                if ((c.GetType().Name == "Label")&&(c != LBLTitle))
                {
                    // Right alignment puts each caption next to the input that follows it on the
                    // same row.
                    c.Size = new Size(flp.Width * 6/20, 20);
                    ((Label)c).TextAlign = ContentAlignment.MiddleRight;
                }
                else
                    if ((c.GetType().Name == "Button") || (c == LBLTitle))
                    {
                        c.Size = new Size(flp.Width *18/20, c == LBLTitle ? 20 : 23);
                    }

            flp.Controls.Add(c);
        }
        #endregion Manage Control

        // Gather in the flowlayoutpanel the main Data
        internal void  DGVListObj_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header arrives with RowIndex -1 and is ignored. Cell 0 is the
            // hidden ID column.
            if (e.RowIndex >= 0)
            {
                // The blank new row has an empty ID (DBNull, or null under Mono), which switches
                // the panel to create mode.
                if (Convert.ToString(DGVListObj.Rows[e.RowIndex].Cells[0].Value) != "")
                    FnFillFLPDetails(DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString(), true);
                else
                {
                    // The row the click has begun in the list is dropped: Mono's grid else loses
                    // rows when the list is reloaded or searched.
                    bSource.CancelEdit();
                    //If not ID, than create a new one, with the ID "0" as when the form opens
                    FnFillFLPDetails("0", false);
                }
            }
        }

        //Gather all data and send buton modification
        // FillWithData = true; Emplie out nouveau: ne remplie pas
        internal void FnFillFLPDetails(String ID, Boolean FillWithData)
        {
            // Filtered options are narrowed to their base case here as in BTAction_Click, and
            // restored at the end. The panel is first set to create mode and switched to edit mode
            // when FillWithData is true.
            Boolean Change_Option = false;
            int Return_Option = 999;


            // Reset the Option
            if (myOption == 61)
            {
                Return_Option = myOption;
                myOption = 6;
                Change_Option = true;
            }
            else if ((myOption == 100) || (myOption == 101) || (myOption == 102))
            {
                Return_Option = myOption;
                myOption = 0;
                Change_Option = true;
            }
            else if (myOption == 21)
            {
                Return_Option = myOption;
                myOption = 2;
                Change_Option = true;
            }

            String query = "";
            BTAction.Text = "Nouveau";
            CreateNew = true;
            BTDelete.Visible = false;
            // Only staff has an Absence button, and only staff and clients have a Chantiers
            // button; on other options these fields are null.
            if (myOption == 2)
            {
                BTAbsence.Visible = false;
            }

            if ((myOption == 3) || (myOption == 2))
            {
                BTChantier.Visible = false;
            }
           // If yes,  FillWithData = true;
            if (FillWithData)
            {
                BTAction.Text = "Enregistrer";
                BTDelete.Visible = true;
                if (myOption == 2)
                {
                    BTAbsence.Visible = true;
                }
                if ((myOption == 3) || (myOption == 2))
                {
                    BTChantier.Visible = true;
                }
                CreateNew = false;
            }
            // The ID stays read-only because updates and deletes target whatever it shows.
            TBDetail[0].ReadOnly = true;

            switch (myOption)
            {
                case 0:
                    #region Creation Vide
                    // The placeholder texts written here are copied into the captions below. When
                    // a record is loaded they are then overwritten in the boxes, while the labels
                    // keep them.
                    TBDetail[0].Text = "ID";
                    TBDetail[1].Text = "Référence";
                    TBDetail[2].Text = "Nom";
                    TBDetail[3].Text = "Description";

                    TBDetail[4].Text = "Adresse-Rue";
                    TBDetail[5].Text = "Adresse-CP";
                    TBDetail[6].Text = "Adresse-Ville";
                    TBDetail[7].Text = "Remarque";
                    TBDetail[8].Text = "Devis";
                    TBDetail[9].Text = "Accompte";
                    TBDetail[10].Text = "Reste";

                    // The combos are refilled before the connection is opened for the record,
                    // since each filler opens and closes DBConnection itself.
                    FnFillCBClient();
                    LBLCBDetail[0].Text = "Client";
                    FnFillCBResp(CBDetail[1]);
                    LBLCBDetail[1].Text = "Responsable";
                    FnFillCBStatusChantier(CBDetail[2]);
                    LBLCBDetail[2].Text = "Status";

                    // Value 0 fits the default range before the site price maximum is raised to
                    // 100000000.
                    NumDetail[0].Value = 0;
                    LBLNumDetail[0].Text = "Prix";
                    NumDetail[0].Maximum = 100000000;
                    NumDetail[0].Minimum = 0;

                    DTPSta.Value = System.DateTime.Now;
                    LBLDTPDetailSta.Text = "Début";
                    DTPSto.Value = System.DateTime.Now;
                    LBLDTPDetailSto.Text = "Fin";



                    for (int i = 0; i < nbrLines; i++)
                    {
                        LBLTBDetail[i].Text = TBDetail[i].Text;
                    }
                    #endregion

                    #region Creation Data
                    string tableName = "Chantier";
                    if (FillWithData == true)
                    {
                        query = "SELECT ID, REF, Nom, Description, AdresseRue, AdresseCP,AdresseVille,Remarque,Devis,Accompte,Reste,StatusInt,PRIX,DateDébut,DateFin,Couleur FROM " + tableName + " WHERE ID = " + ID;

                        // The connection is closed afterwards only if this code opened it, so an
                        // already open connection is left open.
                        Boolean BoolChangeState = true;
                        if (DBConnection.State == ConnectionState.Closed)
                        {
                            DBConnection.Open();
                        }
                        else
                        {
                            BoolChangeState = false;
                        }
                        OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
                        OleDbDataReader myReader = myCommand.ExecuteReader();

                        // The query returns at most the one row with this ID. If none matches,
                        // Read returns false and the field reads throw.
                        myReader.Read();
                        TBDetail[0].Text = myReader["ID"].ToString();
                        TBDetail[1].Text = myReader["REF"].ToString();
                        TBDetail[2].Text = myReader["Nom"].ToString();
                        TBDetail[3].Text = myReader["Description"].ToString();
                        TBDetail[4].Text = myReader["AdresseRue"].ToString();
                        TBDetail[5].Text = myReader["AdresseCP"].ToString();
                        TBDetail[6].Text = myReader["AdresseVille"].ToString();
                        TBDetail[7].Text = myReader["Remarque"].ToString();
                        TBDetail[8].Text = myReader["Devis"].ToString();
                        TBDetail[9].Text = myReader["Accompte"].ToString();
                        TBDetail[10].Text = myReader["Reste"].ToString();
                        // StatusInt works directly as an index because the status list holds codes
                        // 0, 1 and 2 in that order; StatusInt 2 selects "2:Refusé".
                        CBDetail[2].SelectedIndex = int.Parse(myReader["StatusInt"].ToString());
                        NumDetail[0].Value = decimal.Parse(myReader["PRIX"].ToString());
                        String dateLongToSet = myReader["DateDébut"].ToString(); ;
                        // The stored eight-character value splits into year, month and day at
                        // positions 0, 4 and 6.
                        DTPSta.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        dateLongToSet = myReader["DateFin"].ToString(); ;
                        DTPSto.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        // FromArgb reverses the ToArgb value written on save.
                        BTColor.BackColor = Color.FromArgb(int.Parse(myReader["Couleur"].ToString()));
                        if (BoolChangeState == true)
                        {
                            DBConnection.Close();
                        }
                        
                    }

                    // The client is selected either from the loaded site's IDClient or, when a new
                    // site is created from a client's list (option 100), from IDToLoad. If no item
                    // prefix matches, "0:Nom Prénom" stays selected.
                    if ((FillWithData == true)||(Change_Option == true && Return_Option == 100))
                    {
                        String ClientID = String.Empty;
                        if (Change_Option == true && Return_Option == 100){
                            ClientID = this.IDToLoad;
                        }else
                            if (FillWithData == true){
                                ClientID = frmParent.FnQueryDB("SELECT IDClient FROM " + tableName + " WHERE ID = " + ID);
                            }

                        Boolean BoolFoundInCBClient = false;
                        for (int i = 0; ((!BoolFoundInCBClient) && (i < CBDetail[0].Items.Count)); i++)
                        {
                            if (CBDetail[0].Items[i].ToString().Split(':')[0] == ClientID)
                            {
                                CBDetail[0].SelectedIndex = i;
                                BoolFoundInCBClient = true;
                            }
                        }
                    }
                    
                    // The responsable follows the same rule, with option 101 taking IDToLoad as
                    // the default for a new site.
                    if ((FillWithData == true)||(Change_Option == true && Return_Option == 101))
                    {
                        String RespID = String.Empty;
                        if (Change_Option == true && Return_Option == 101)
                        {
                            RespID = this.IDToLoad;
                        }else
                            if (FillWithData == true){
                                RespID = frmParent.FnQueryDB("SELECT IDResp FROM " + tableName + " WHERE ID = " + ID);
                            }
                        Boolean BoolFoundInCBResp = false;
                        for (int i2 = 0; ((!BoolFoundInCBResp) && (i2 < CBDetail[1].Items.Count)); i2++)
                        {
                            if (CBDetail[1].Items[i2].ToString().Split(':')[0] == RespID)
                            {
                                CBDetail[1].SelectedIndex = i2;
                                BoolFoundInCBResp = true;
                            }
                        }
                    }

                    #endregion
                    break;
                case 2:
                    #region Creation vide
                    TBDetail[0].Text = "ID";
                    TBDetail[1].Text = "Référence";
                    TBDetail[2].Text = "Nom";
                    TBDetail[3].Text = "Prénom";
                    TBDetail[4].Text = "Surnom";

                    TBDetail[5].Text = "Tel";
                    TBDetail[6].Text = "No Sécurité Social";
                    TBDetail[7].Text = "Salaire Brut";

                    TBDetail[8].Text = "Adresse-rue";
                    TBDetail[9].Text = "Adresse-CP";
                    TBDetail[10].Text = "Adresse-Ville";


                    FnFillCBTypeContrat(CBDetail[0]);
                    LBLCBDetail[0].Text = "Type Contrat";

                    DTPSta.Value = System.DateTime.Now;
                    LBLDTPDetailSta.Text = "Début";
                    // A new staff member gets a far-future end date, so they count as active until
                    // one is entered.
                    DTPSto.Value = new DateTime(2999, 9, 9);
                    LBLDTPDetailSto.Text = "Fin";


                    for (int i = 0; i < nbrLines; i++)
                    {
                        LBLTBDetail[i].Text = TBDetail[i].Text;
                    }
                    #endregion

                    #region Creation Data
                    tableName = "Personnel";
                    if (FillWithData == true)
                    {
                        String dateLongToSet;
                        query = "SELECT ID, REF, Nom, Prénom, Surnom, Tel,NumSecSoc,SalaireBrut,AdresseRue,AdresseCP,AdresseVille,DateDébut,DateFin,Couleur FROM " + tableName + " WHERE ID = " + ID;

                        Boolean BoolChangeState = true;
                        if (DBConnection.State == ConnectionState.Closed)
                        {
                            DBConnection.Open();
                        }
                        else
                        {
                            BoolChangeState = false;
                        }
                        OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
                        OleDbDataReader myReader = myCommand.ExecuteReader();

                        myReader.Read();
                        TBDetail[0].Text = myReader["ID"].ToString();
                        TBDetail[1].Text = myReader["REF"].ToString();
                        TBDetail[2].Text = myReader["Nom"].ToString();
                        TBDetail[3].Text = myReader["Prénom"].ToString();
                        TBDetail[4].Text = myReader["Surnom"].ToString();
                        TBDetail[5].Text = myReader["Tel"].ToString();
                        TBDetail[6].Text = myReader["NumSecSoc"].ToString();
                        TBDetail[7].Text = myReader["SalaireBrut"].ToString();
                        TBDetail[8].Text = myReader["AdresseRue"].ToString();
                        TBDetail[9].Text = myReader["AdresseCP"].ToString();
                        TBDetail[10].Text = myReader["AdresseVille"].ToString();
                        dateLongToSet = myReader["DateDébut"].ToString();
                        DTPSta.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        dateLongToSet = myReader["DateFin"].ToString();
                        DTPSto.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        BTColor.BackColor = Color.FromArgb(int.Parse(myReader["Couleur"].ToString()));

                        if (BoolChangeState == true)
                        {
                            DBConnection.Close();
                        }
                    }

                    if ((FillWithData == true)|| (Change_Option == true && Return_Option == 201))
                    {
                        String TypeContratPers = String.Empty;
                        if (Change_Option == true && Return_Option == 201)
                        {
                            TypeContratPers= this.IDToLoad;
                        }
                        else
                            if (FillWithData == true){

                                TypeContratPers = frmParent.FnQueryDB("SELECT IDTypeContrat FROM " + tableName + " WHERE ID = " + ID);
                            }
                        Boolean BoolFoundInCBTypeContrat = false;
                        for (int i = 0; ((!BoolFoundInCBTypeContrat) && (i < CBDetail[0].Items.Count)); i++)
                        {
                            if (CBDetail[0].Items[i].ToString().Split(':')[0] == TypeContratPers)
                            {
                                CBDetail[0].SelectedIndex = i;
                                BoolFoundInCBTypeContrat = true;
                            }
                        }
                    }
                    #endregion

                    break;
                case 3:
                    #region Creation Vide
                    TBDetail[0].Text = "ID";
                    TBDetail[1].Text = "Référence";
                    TBDetail[2].Text = "Nom";
                    TBDetail[3].Text = "Prénom";
                    TBDetail[4].Text = "Adresse";
                    TBDetail[5].Text = "Téléphone";
                    TBDetail[6].Text = "Fax";
                    TBDetail[7].Text = "Email";

                    for (int i = 0; i < nbrLines; i++)
                    {
                        LBLTBDetail[i].Text = TBDetail[i].Text;
                    }
                    #endregion

                    #region Creation Data
                    tableName = "Client";
                    if (FillWithData == true)
                    {
                        query = "SELECT ID, REF, Nom, Prénom, Adresse, Tel, Fax, Email FROM " + tableName + " WHERE ID = "
                            + ID;

                        Boolean BoolChangeState = true;
                        if (DBConnection.State == ConnectionState.Closed)
                        {
                            DBConnection.Open();
                        }
                        else
                        {
                            BoolChangeState = false;
                        }
                        OleDbCommand myCommand = new OleDbCommand(query, DBConnection);
                        OleDbDataReader myReader = myCommand.ExecuteReader();

                        myReader.Read();
                        TBDetail[0].Text = myReader["ID"].ToString();
                        TBDetail[1].Text = myReader["REF"].ToString();
                        TBDetail[2].Text = myReader["Nom"].ToString();
                        TBDetail[3].Text = myReader["Prénom"].ToString();
                        TBDetail[4].Text = myReader["Adresse"].ToString();
                        TBDetail[5].Text = myReader["Tel"].ToString();
                        TBDetail[6].Text = myReader["Fax"].ToString();
                        TBDetail[7].Text = myReader["Email"].ToString();

                        if (BoolChangeState == true)
                        {
                            DBConnection.Close();
                        }
                    }
                    #endregion
                    break;
                // For absences, combo 0 lists the staff and combo 1 the periods.
                case 6:
                    #region Creation Vide
                    TBDetail[0].Text = "ID";
                    FnFillCBResp(CBDetail[0]);
                    LBLCBDetail[0].Text = "Personne";
                    FnFillCBIDPeriode(CBDetail[1]);
                    LBLCBDetail[1].Text = "Période";
                    // In a person's own absence list the person cannot be changed, so new absences
                    // always go to IDToLoad.
                    if ((Change_Option == true)&&(Return_Option == 61))
                    {
                        CBDetail[0].Enabled = false;
                    }

                    DTPSta.Value = System.DateTime.Now;
                    LBLDTPDetailSta.Text = "Début";
                    DTPSto.Value = System.DateTime.Now;
                    LBLDTPDetailSto.Text = "Fin";
                    TBDetail[1].Text = "Motif";
                    TBDetail[2].Text = "Remarque";

                    for (int i = 0; i < nbrLines; i++)
                    {
                        LBLTBDetail[i].Text = TBDetail[i].Text;
                    }
                    #endregion

                    #region Creation Data
                    tableName = "Absence";
                    if (FillWithData == true)
                    {
                        String PersonnelID;

                        // Each field of the absence comes from its own lookup. Both pickers get
                        // the same day because a row stores a single day.
                        TBDetail[0].Text = ID;
                        query = "SELECT Motif FROM " + tableName + " WHERE ID = " + ID;
                        TBDetail[1].Text = frmParent.FnQueryDB(query);
                        query = "SELECT Remarque FROM " + tableName + " WHERE ID = " + ID;
                        TBDetail[2].Text = frmParent.FnQueryDB(query);
                        query = "SELECT YYYYMMDD FROM " + tableName + " WHERE ID = " + ID;
                        String dateLongToSet = frmParent.FnQueryDB(query);
                        DTPSta.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        DTPSto.Value = new DateTime(int.Parse(dateLongToSet.Substring(0, 4)), int.Parse(dateLongToSet.Substring(4, 2)), int.Parse(dateLongToSet.Substring(6, 2)));
                        query = "SELECT IDPersonnel FROM " + tableName + " WHERE ID = " + ID;
                        PersonnelID = frmParent.FnQueryDB(query);

                        Boolean BoolFoundInCBSurnom = false;
                        for (int i = 0; ((!BoolFoundInCBSurnom) && (i < CBDetail[0].Items.Count)); i++)
                        {
                            if (CBDetail[0].Items[i].ToString().Split(':')[0] == PersonnelID)
                            {
                                CBDetail[0].SelectedIndex = i;
                                BoolFoundInCBSurnom = true;
                            }
                        }
                    }

                    // In create mode from a person's list, that person is preselected; with a
                    // loaded record, the person of the absence is selected again.
                    if ((FillWithData == true) || (Change_Option == true && Return_Option == 61))
                    {
                        String PersonnelID = String.Empty;
                        if (Change_Option == true && Return_Option == 61)
                        {
                            PersonnelID = this.IDToLoad;
                        }else
                            if (FillWithData == true){

                                query = "SELECT IDPersonnel FROM " + tableName + " WHERE ID = " + ID;
                                PersonnelID = frmParent.FnQueryDB(query);
                        }

                        Boolean BoolFoundInCBSurnom = false;
                        for (int i = 0; ((!BoolFoundInCBSurnom) && (i < CBDetail[0].Items.Count)); i++)
                        {
                            if (CBDetail[0].Items[i].ToString().Split(':')[0] == PersonnelID)
                            {
                                CBDetail[0].SelectedIndex = i;
                                BoolFoundInCBSurnom = true;
                            }
                        }

                        
                    }

                    // The period is looked up by ID. In create mode ID is "0", so unless the
                    // lookup result matches an item's code prefix, the first entry, Jour Complet,
                    // stays selected.
                    if ((FillWithData == true) ||(Change_Option == true && Return_Option == 61))
                    {
                        String CBIDPeriode = String.Empty;
                        CBIDPeriode = frmParent.FnQueryDB("SELECT IDPeriode FROM " + tableName + " WHERE ID = " + ID);
                        Boolean BoolFoundInCBType = false;
                        for (int i = 0; ((!BoolFoundInCBType) && (i < CBDetail[1].Items.Count)); i++)
                        {
                            if (CBDetail[1].Items[i].ToString().Split(':')[0] == CBIDPeriode)
                            {
                                CBDetail[1].SelectedIndex = i;
                                BoolFoundInCBType = true;
                            }
                        }
                    }
                    #endregion

                    break;
           }
                    if (Change_Option == true)
                    {
                        // Restoring the real option keeps the grid reload and later searches on
                        // the filtered list.
                        myOption = Return_Option;
                    }
        }
        // Search a given string in all columns and update the Filter
        private void TSBSearch_TextChanged(object sender, EventArgs e)
        {
            // '*' is the wildcard in BindingSource filter LIKE patterns, so it is stripped from
            // the input. Setting Text here raises TextChanged once more, and that pass finds
            // nothing left to strip.
            TSBSearch.Text = TSBSearch.Text.Replace("*", "");
            // Quotes are doubled for the filter expression as FnSqlText does for SQL. Typing dup
            // gives patterns '*dup*', which match the text anywhere in the column.
            String searchText = TSBSearch.Text.Replace("'", "''");
            if (myOption == 2)
            {
                bSource.Filter = "Nom LIKE '*" + searchText + "*' or Prénom LIKE '*" + searchText + "*' or Surnom LIKE '*" + searchText + "*'";
            }
            else if (myOption == 3)
            {
                bSource.Filter = "Nom LIKE '*" + searchText + "*' or Prénom LIKE '*" + searchText + "*'";
            }
            else if ((myOption == 0) || (myOption == 100) || (myOption == 101) || (myOption == 102))
            {
                bSource.Filter = "Nom LIKE '*" + searchText + "*' or Description LIKE '*" + searchText + "*'";
            }
            // Options without a branch here keep whatever filter the BindingSource already has.
            if ((myOption == 6) || (myOption == 61))
            {
                bSource.Filter = "YYYYMMDD LIKE '*" + searchText + "*' or Personne LIKE '*" + searchText + "*'";
            }
        }
        // Close the window
        private void TSBClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks the parent window to redraw if refreshNeeded is
            // set.
            Close();
        }
    }
}
