using System;
using ADOX;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Collections.Generic;

namespace MineRex
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Variables
		/// </summary>		
		internal static int MaxNbrDaysPerWeek = 60;
		//NbDaysperweek menus		
		internal int MaxNbrDaysPerWeekReUse = MaxNbrDaysPerWeek;
		//Calendar  Panel Day
		internal int NbrDaysPerWeek = 6; // samedi
		/// <summary>
		/// Day header labels, one per displayed day, recreated by FnInitDailyPanel and placed by
		/// FnResizeMainPanel above their day panel. Like every per-day array here they have
		/// MaxNbrDaysPerWeek slots, so the displayed day count NbrDaysPerWeek must not exceed that
		/// capacity.
		/// </summary>
		private Label[] LBLDay = new Label[MaxNbrDaysPerWeek];
		//haut 
		private Panel[] DailyPanel = new Panel[MaxNbrDaysPerWeek];
		//Calendar Chantiers
		private int[] NbrChantierPanel = new int[MaxNbrDaysPerWeek];
		/// <summary>
		/// Second bound of ChantierPanel; FnReorgChantierPanel only visits columns below
		/// NbrChantiers, which MaxChantiers limits in turn.
		/// </summary>
		private static int MaxChantierPanel = 999;
		/// <summary>
		/// Site cells indexed by [day, site column]. The column is the same one used in
		/// myPanelTable and LBLChantierName, so a site sits on the same row in every day that shows
		/// it.
		/// </summary>
		private ChPanel[, ] ChantierPanel = new ChPanel[MaxNbrDaysPerWeek, MaxChantierPanel];
		private static int MaxChantiers = 99;
		private chantier[] myChantier = new chantier[MaxChantiers];
		/// <summary>
		/// Name labels for the site rows, one per column. They end up as children of Panel2 rather
		/// than of a day panel, and FnReorgChantierPanel places them in the free strip left of the
		/// first day, level with their row.
		/// </summary>
		private LBLChName[] LBLChantierName = new LBLChName[MaxChantiers];
		/// <summary>
		/// Number of site columns in myPanelTable for the displayed period, set by
		/// FnReturnWeeklyChantiersFromDB; it bounds every loop over site columns and fixes the row
		/// height in FnReorgChantierPanel.
		/// </summary>
		private int NbrChantiers;
		//Objets draggable people
		private static int MaxPeopleLabel = 999;
		/// <summary>
		/// Count of used entries in PeopleLabel and the slot the next FnAddObjPPL call writes;
		/// FnInitPPLObjects disposes the labels and resets it to 0 on each rebuild, while legend
		/// clicks keep adding within a period.
		/// </summary>
		private int NbrPeopleLabel;
		/// <summary>
		/// Draggable staff labels, named "PPL|" plus their index; the drag, drop and layout code
		/// recognise them only by that name prefix.
		/// </summary>
		private PPLLabel[] PeopleLabel = new PPLLabel[MaxPeopleLabel];
		//Objets peoples
		private static int MaxPeoples = 99;
		private int NbrPeoples;
		private people[] myPeople = new people[MaxPeoples];
		/// <summary>
		/// Legend labels indexed by the person's position in CBPPL, whose item 0 is the "Personnel"
		/// header, so slot 0 stays empty.
		/// </summary>
		private PPLLabel[] LBLLegendPPL = new PPLLabel[MaxPeoples];

		//Valeurs des dates du tableau en cours
		internal string[] TabWeekYYYYMMDD = new string[MaxNbrDaysPerWeek];
		/// <summary>
		/// Day names in the current culture, filled in step with TabWeekYYYYMMDD, whose yyyyMMdd
		/// entries are fixed width and therefore compare correctly both as text in SQL and as
		/// integers in code.
		/// </summary>
		internal string[] TabWeekdddd = new string[MaxNbrDaysPerWeek]; // dimanche 
		/// <summary>
		/// The second index is the site's column for the period, with one column for each name label.
		/// </summary>
		private string[, ] myPanelTable = new string[MaxNbrDaysPerWeek, MaxChantiers]; //Chantier dans chaque jour
		private string[] myPanelPeopleTable = new string[MaxNbrDaysPerWeek]; //NbrPPL
		//Database
		internal string DBPATHUSE = DBPATH;
		internal string connString = connStringstatic;
		/// <summary>
		/// Built from the static connection string, which is initialised before any instance field,
		/// so it already holds the full database path and password; this single connection serves
		/// every query the form runs.
		/// </summary>
		private OleDbConnection DBConnection = new OleDbConnection(connStringstatic);		
		internal string queryChantier = "SELECT * FROM Chantier";
		internal string queryPersonnel = "SELECT * FROM Personnel";
		internal string queryClient = "SELECT * FROM Client";
		internal string querySpecialite = "SELECT * FROM Spécialité";
		internal string queryTache = "SELECT * FROM Tache";
		internal string queryworkingppl = "SELECT * FROM workingppl";
		internal string queryAbsence = "SELECT * FROM Absence";
		internal string queryOptions = "SELECT * FROM Options";
		//misc Mod
		internal DateTime ACTUALDATE;
		/// <summary>
		/// ACTUALDATE moves with navigation while ACTUALDATEREFERENCE keeps the start time, so the
		/// centre button returns to it and the header of that day is drawn in dark red.
		/// </summary>
		internal DateTime ACTUALDATEREFERENCE;
		/// <summary>
		/// demo and registered are read right after the licence dialog, which receives this form;
		/// one of them must be true for the planning to be built.
		/// </summary>
		internal bool demo;
		internal bool registered;
		internal bool ForceClose = false;
		internal bool pgmLoaded = false;

		///Buffer
		//button
		Control karta = null;
		//Mouvement buffer
		int RelativeX;
		/// <summary>
		/// Pointer offset inside the label at the moment of the press, stored by
		/// MovableObjMouseDOWN and compared against by MovableObjMouseMOVE.
		/// </summary>
		int RElativeY;
		//Calendar Buffers
		Label LBLContainer;

		//Database Path
		private static string DBPATH = Application.StartupPath + "\\MineRex.mdb";
		//connection string		
		private static string connStringstatic = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPATH + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
		/// <summary>
		/// Variables ---End
		/// </summary>	
		
		#region Shared Methods
		public MainWindow()
		{
			// The designer controls must exist before anything below touches CBPPL, FLPLegend or
			// SCMain.
			InitializeComponent();
			// Both helpers run before the licence check, so they run even when the form closes
			// straight afterwards.
			checkdir checkdir = new checkdir();
			checkdir.NewDirOk();
			AutoSave AUTO = new AutoSave(this);
			AUTO.SaveData();
			//License
			ACTUALDATE = System.DateTime.Now;
			ACTUALDATEREFERENCE = System.DateTime.Now;
			// The dialog is modal, so the flags tested below are final when it returns.
			FrmLicence frmlic = new FrmLicence(this);
			frmlic.ShowDialog();
			if (registered || demo)
			{
				// Only a demo licence shows the menu item that swaps the demo key for a full one.
				if (demo) this.licenceToolStripMenuItem.Visible = true;
				//TabWeek Table-All DAYS dates
				FnInitDateDayWeek(ACTUALDATE);
				//RESIZEEVENT INIT
				this.SizeChanged += new EventHandler(Form1_SizeChanged);
				// Creates the database file on first run, otherwise backs it up; it has to precede
				// every query below.
				FnInitDB();//création de la base
				// Adds the newer columns to older databases and then sets the database password.
				FnUpdateDB(); //mise à jour des nouvelles données
				// Options row 1 holds the number of days to show; Int32.Parse throws if that value
				// is empty or not a number. The dates were already computed for every slot, so no
				// second FnInitDateDayWeek call is needed.
				NbrDaysPerWeek = Int32.Parse(FnQueryDB("SELECT Valeur FROM Options WHERE ID = 1")); //jours à afficher (Config)

				// The order is required: the site table sets NbrChantiers and myPanelTable, the
				// staff list fills CBPPL that the legend searches, day panels must exist before
				// site panels are added to them, and site panels before staff labels are placed in
				// them.
				FnReturnWeeklyChantiersFromDB();//Remplit le tableau de retour
				FnReturnWeeklyPPLFromDB();//retourne le personnel de la semaine courante
				FnInitLegendPanel();//Legend panel
				FnInitDailyPanel();//Creation des jours du bas
				FnInitChantierPanel();//Creation des panels pour afficher les chantiers
				FnInitPPLObjects();
				FnReorgChantierPanel();
				MainPanel.Controls.Add(SCMain);
			}
			else
			{
				// Without a licence the planning is never built; the form closes with ForceClose
				// set.
				this.ForceClose = true;
				this.Close();

			}
		}
		
		

		/// <summary>
		/// Creates an empty database with its tables and default options when the file is missing;
		/// otherwise copies the existing file to backups before anything changes it.
		/// </summary>
		private void FnInitDB()
		{
			FileInfo targetDB = new FileInfo(DBPATH);
			if (!targetDB.Exists)
			{
				//Caution sera cree dans le meme dossier
				Catalog cat = new Catalog();
				// Engine Type 5 makes ADOX create a Jet 4 format file at the path named in the
				// connection string.
				cat.Create(connStringstatic + "; Jet OLEDB:Engine Type=5");

				// Dates are TEXT columns holding yyyyMMdd; the planning code turns them into
				// numbers with Int32.Parse, so each value must be eight digits.
				FnInitDB("CREATE TABLE [Chantier] ([ID] AUTOINCREMENT,[REF] TEXT(255) WITH COMPRESSION,[Nom] TEXT(255) WITH COMPRESSION,[Description] TEXT(255) WITH COMPRESSION,[IDResp] LONG,[IDClient] LONG,[DateDébut] TEXT(255) WITH COMPRESSION,[DateFin] TEXT(255) WITH COMPRESSION,[Prix] LONG,[Couleur] LONG,[Client] TEXT(255) WITH COMPRESSION,[StatusInt] LONG,[Status] TEXT(255) WITH COMPRESSION,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]));");
				FnInitDB("CREATE TABLE [Absence] ([ID] AUTOINCREMENT,[IDPersonnel] LONG,[YYYYMMDD] TEXT(255) WITH COMPRESSION,[Personne] TEXT(255) WITH COMPRESSION,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]));");
				FnInitDB("CREATE TABLE [Client] ([ID] AUTOINCREMENT,[REF] TEXT(255) WITH COMPRESSION,[Nom] TEXT(255) WITH COMPRESSION,[Prénom] TEXT(255) WITH COMPRESSION,[Tel] TEXT(255) WITH COMPRESSION,[Fax] TEXT(255) WITH COMPRESSION,[Email] TEXT(255) WITH COMPRESSION,[Adresse] TEXT(255) WITH COMPRESSION,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]));");
				FnInitDB("CREATE TABLE [Options] ([ID] AUTOINCREMENT,[Nom] TEXT(255) WITH COMPRESSION,[Valeur] TEXT(255) WITH COMPRESSION,[Checked] BIT NOT NULL DEFAULT 0,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]));");
				FnInitDB("CREATE TABLE [Personnel] ([ID] AUTOINCREMENT,[REF] TEXT(255) WITH COMPRESSION,[Nom] TEXT(255) WITH COMPRESSION,[Prénom] TEXT(255) WITH COMPRESSION,[Surnom] TEXT(255) WITH COMPRESSION,[Couleur] TEXT(255) WITH COMPRESSION,[DateDébut] TEXT(255) WITH COMPRESSION,[DateFin] TEXT(255) WITH COMPRESSION,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]));");
				// One row per person, site and day; its ID is what a placed staff label keeps as
				// workingpplID.
				FnInitDB("CREATE TABLE [workingppl] ([IDChantier] LONG,[IDPersonnel] LONG,[YYYYMMDD] TEXT(255) WITH COMPRESSION,[ID] AUTOINCREMENT,CONSTRAINT [PrimaryKey] PRIMARY KEY ([ID]),CONSTRAINT [ID] UNIQUE ([ID]));");
				FnInitDB("CREATE INDEX [IDPersonnel]ON [Absence] ([IDPersonnel]);");
				FnInitDB("CREATE INDEX [IDResp]ON [Chantier] ([IDResp]);");
				// These rows get IDs 1, 2 and 3 in this order, and the code reads them by those
				// IDs: day count, price on the main screen, price in the listing.
				FnInsertIntoDB("INSERT INTO Options ( Nom, Valeur, Checked ) VALUES ( 'NbrDaysPerWeek', '6', false )");
				FnInsertIntoDB("INSERT INTO Options ( Nom, Valeur, Checked ) VALUES ( 'ShowPriceOnMainScreen', ' ', true )");
				FnInsertIntoDB("INSERT INTO Options ( Nom, Valeur, Checked ) VALUES ( 'ShowPriceOnListing', ' ', true )");
			}
			else
			{
				// The .bak copy is overwritten at every start, so it holds the state from before
				// this session.
				targetDB.CopyTo(DBPATH+".bak", true);
				try
				{
					// With overwrite false the .V2 copy is made only once; on later starts the
					// copy throws because the file exists, and the empty catch ignores that.
					targetDB.CopyTo(DBPATH+".V2", false);
				}
				catch{}
			}
		}

		/// <summary>
		/// Every ALTER runs at each start. Once a column exists the statement fails inside
		/// FnInitDB, which returns false, and that result is ignored, so only columns an older file
		/// lacks get added.
		/// </summary>
		private void FnUpdateDB()
		{
			//DB V2
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [Tel] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [IDTypeContrat] LONG");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [NumSecSoc] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [SalaireBrut] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [AdresseRue] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [AdresseCP] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Personnel] ADD COLUMN [AdresseVille] TEXT(255) WITH COMPRESSION");
			
			FnInitDB("ALTER TABLE [Absence] ADD COLUMN [IDPeriode] TEXT(255) WITH COMPRESSION"); 
			FnInitDB("ALTER TABLE [Absence] ADD COLUMN [Motif] TEXT(255) WITH COMPRESSION"); 
			FnInitDB("ALTER TABLE [Absence] ADD COLUMN [Remarque] TEXT(255) WITH COMPRESSION"); 
			
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [AdresseRue] TEXT(255) WITH COMPRESSION");				
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [AdresseCP] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [AdresseVille] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [Remarque] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [Devis] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [Accompte] TEXT(255) WITH COMPRESSION");
			FnInitDB("ALTER TABLE [Chantier] ADD COLUMN [Reste] TEXT(255) WITH COMPRESSION");
			
			//Password
			FnSetDBPassword();
		}

		/// <summary>
		/// Opens a separate connection in exclusive mode (Mode=12), which Jet requires for ALTER
		/// DATABASE PASSWORD; any failure, for example on a file that already has a password, is
		/// swallowed so startup goes on.
		/// </summary>
		private void FnSetDBPassword()
		{
			try
			{
				string currentDBPassword = null;
				string newDBPassword = "DB_PASSWORD_PLACEHOLDER";
				OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPATH + ";Mode=12");
				string query = string.Format("ALTER DATABASE PASSWORD [{0}] [{1}]", newDBPassword, currentDBPassword);
				OleDbCommand command = new OleDbCommand(query, connection);
				connection.Open();
				command.ExecuteNonQuery();
				connection.Close();
			}
			catch { }
		}

		/// <summary>
		/// Runs a DDL or other statement through ExecuteScalar and reports success as a bool
		/// instead of throwing, which lets FnUpdateDB repeat its column additions at every start.
		/// </summary>
		internal bool FnInitDB(string myQuery)
		{
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			try
			{
				command = new OleDbCommand(myQuery, DBConnection);
				command.ExecuteScalar();
				if (closeafter) DBConnection.Close();
				return true;
			}
			catch
			{
				if (closeafter) DBConnection.Close();
				return false;
			}
		}

		/// <summary>
		/// Fills CBPPL with "ID:Prénom Nom" for each person whose employment period overlaps the
		/// displayed days; FnInitLegendPanel later finds people by the ID before the colon.
		/// </summary>
		private void FnReturnWeeklyPPLFromDB()
		{
			//On renvoi 		
			NbrPeoples = 0;
			CBPPL.Items.Clear();
			CBPPL.Items.Add("Personnel");
			string TableName = "Personnel";
			// Overlap test: employment starts on or before the last shown day and ends on or after
			// the first. OleDb binds ? placeholders by position, so the parameters must be added
			// in this order; their names play no part.
			string query = "SELECT ID, Nom, Prénom, DateDébut, DateFin FROM " + TableName + " WHERE DateDébut <= ? AND DateFin >= ?";
			DBConnection.Open();
			OleDbCommand command = new OleDbCommand(query, DBConnection);
			command.Parameters.AddWithValue("@DateFinSemaine", TabWeekYYYYMMDD[NbrDaysPerWeek - 1]);
			command.Parameters.AddWithValue("@DateDebutSemaine", TabWeekYYYYMMDD[0]);
			OleDbDataReader Records = command.ExecuteReader();
			while (Records.Read())
			{
				CBPPL.Items.Add(Records["ID"].ToString() + ":" + Records["Prénom"].ToString() + " " + Records["Nom"].ToString());
			}
			DBConnection.Close();
			// Item 0 is the header added above, so the box shows it again after each reload.
			CBPPL.SelectedIndex = 0;//ON REMET SUR PERSONNEL
		}

		/// <summary>
		/// Rebuilds myPanelTable: for each site with StatusInt = 1, its ID goes into every
		/// displayed day it covers, in one column shared by all those days.
		/// </summary>
		private void FnReturnWeeklyChantiersFromDB()
		{
			//On renvoi un tableau interne (NbChantier * NbJsemaine)
			//contenant les chantiers de la semaine en cours			
			NbrChantiers = 0;
			int dd, ch; //iteration arrays
			//On vide les données precedentes
			for (dd = 0; dd < NbrDaysPerWeek; dd++)
				for (ch = 0; ch < MaxChantiers; ch++)
				{
					// Only the displayed days are cleared; the loops that read myPanelTable stop
					// at NbrDaysPerWeek as well.
					myPanelTable[dd, ch] = string.Empty;
				}
			//Appel DB
			string TableName = "Chantier";
			string query = "SELECT ID, DateDébut, DateFin FROM " + TableName + " WHERE StatusInt = 1 ";
			bool closeafter = true;
			OleDbCommand command;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(query, DBConnection);
			OleDbDataReader Records = command.ExecuteReader();
			//RECORDS-DEBUT
			while (Records.Read())
			{
				bool ValueSet = false;
				// Example: with 6 days shown, a site whose DateDébut equals the third date and
				// whose DateFin lies after the last date gets its ID in days 2 to 5 of its column,
				// and days 0 and 1 stay empty.
				for (int k = 0; k < NbrDaysPerWeek; k++)
				{
					//SI DATEDEBUT FOND DANS TABLEAU<= DATE DEBUT<= DATE FIN DANS TABLEAU	
					if (Int32.Parse(((Records["DateDébut"]) as string)) <= Int32.Parse(TabWeekYYYYMMDD[k]) && Int32.Parse(((Records["DateFin"]) as string)) >= Int32.Parse(TabWeekYYYYMMDD[k]))
					{
						// The site's column in myPanelTable is its rank among sites active this
						// period, not its ID. That column only advances when the site touches at
						// least one displayed day. The table has a column for each name label.
						myPanelTable[k, NbrChantiers] = Records["ID"].ToString();
						ValueSet = true;
					}
				}
				if (ValueSet)
				{
					NbrChantiers++;
				}
			}
			if (closeafter) DBConnection.Close();
		}

		/// <summary>
		/// Returns an open reader that the caller must close; if the connection was already open on
		/// entry it stays open after the reader closes.
		/// </summary>
		internal OleDbDataReader FnReadDB(string myQuery)
		{
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(myQuery, DBConnection);
			// La connexion ouverte ici se ferme avec le lecteur, pas avant sa lecture
			OleDbDataReader Reader = command.ExecuteReader(closeafter ? CommandBehavior.CloseConnection : CommandBehavior.Default);
			return Reader;
		}

		/// <summary>
		/// Returns the first column of the first row as text. No row gives null and a database NULL
		/// gives DBNull, whose ToString is empty, so both come back as an empty string.
		/// </summary>
		internal string FnQueryDB(string myQuery)
		{
			object myValue = null;
			string MyReturn = string.Empty;
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(myQuery, DBConnection);
			myValue = command.ExecuteScalar();
			if (myValue != null) MyReturn = myValue.ToString();
			if (closeafter) DBConnection.Close();
			return MyReturn;
		}

		/// <summary>
		/// Reads a single Yes/No value such as Options.Checked and casts it straight to bool.
		/// </summary>
		internal bool FnQueryDBBool(string myQuery)
		{
			bool MyReturn = false;
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(myQuery, DBConnection);
			MyReturn = (bool)command.ExecuteScalar();
			if (closeafter)
			{
				DBConnection.Close();
			}
			return MyReturn;
		}


		/// <summary>
		/// float.Parse uses the current culture, so the stored decimal separator must match it.
		/// </summary>
		internal float FnQueryDBFloat(string myQuery)
		{
			float MyReturn = 0;
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(myQuery, DBConnection);
			MyReturn = float.Parse(command.ExecuteScalar().ToString());
			if (closeafter)
			{
				DBConnection.Close();
			}
			return MyReturn;
		}

		/// <summary>
		/// The scalar is converted through its text, so any column whose value prints as a whole
		/// number parses.
		/// </summary>
		internal int FnQueryDBInt(string myQuery)
		{
			int MyReturn = 0;
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(myQuery, DBConnection);
			MyReturn = Int32.Parse(command.ExecuteScalar().ToString());
			if (closeafter)
			{
				DBConnection.Close();
			}
			return MyReturn;
		}

		/// <summary>
		/// Removes one assignment by its workingppl ID, the value a placed label holds in
		/// workingpplID.
		/// </summary>
		private void FnDelWork(string idworkingppl)
		{
			string TableName = "workingppl";
			string query = "DELETE FROM " + TableName + " WHERE ID =  " + idworkingppl;
			FnDeleteFromDB(query);
		}

		/// <summary>
		/// On error the message shows the failing statement and its exception, and the shared
		/// connection is closed on that path even when a caller had opened it.
		/// </summary>
		internal void FnDeleteFromDB(string myQuery)
		{
			try
			{
				OleDbCommand command;
				bool closeafter = true;
				if (DBConnection.State == ConnectionState.Closed)
				{
					DBConnection.Open();
				}
				else
				{
					closeafter = false;
				}
				command = new OleDbCommand(myQuery, DBConnection);
				command.ExecuteNonQuery();
				if (closeafter)
					DBConnection.Close();
			}
			catch (System.Exception er)
			{
				DBConnection.Close();
				MessageBox.Show(myQuery + "\r\n" + er.ToString());
			}
		}

		/// <summary>
		/// Returns the new row's ID from FnInsertIntoDB, or 0 when the insert failed; the drop code
		/// stores it as the label's workingpplID.
		/// </summary>
		private int FnAddWork(string IDCH, string IDPPL, string YYYYMMDD)
		{
			//Variables
			string TableName = "workingppl";
			string query ="INSERT INTO " + TableName +
				" (IDChantier, IDPersonnel, YYYYMMDD )" +
				" VALUES ('" + IDCH + "','" + IDPPL + "','" + YYYYMMDD + "')";
			int MyID = FnInsertIntoDB(query);	
			return MyID;
		}

		internal int FnInsertIntoDB(string myQuery)
		{
			int MyReturn = 0;
			try
			{
				OleDbCommand command;
				bool closeafter = true;
				if (DBConnection.State == ConnectionState.Closed)
				{
					DBConnection.Open();
				}
				else
				{
					closeafter = false;
				}
				command = new OleDbCommand(myQuery, DBConnection);
				command.ExecuteNonQuery();
				command = new OleDbCommand("Select @@Identity", DBConnection);
				MyReturn = (int)command.ExecuteScalar();
				if (closeafter)
					DBConnection.Close();
			}
			catch (System.Exception er)
			{
				DBConnection.Close();
				MessageBox.Show(myQuery + "\r\n" + er.ToString());
			}
			return MyReturn;
		}
		
		/// <summary>
		/// Same open, close and error handling as FnDeleteFromDB; this overload takes a statement,
		/// unlike the startup FnUpdateDB with no arguments.
		/// </summary>
		internal void FnUpdateDB(string myQuery)
		{
			try
			{
				OleDbCommand command;
				bool closeafter = true;
				if (DBConnection.State == ConnectionState.Closed)
				{
					DBConnection.Open();
				}
				else
				{
					closeafter = false;
				}
				command = new OleDbCommand(myQuery, DBConnection);
				command.ExecuteNonQuery();
				if (closeafter)
					DBConnection.Close();
			}
			catch (System.Exception er)
			{
				DBConnection.Close();
				MessageBox.Show(myQuery + "\r\n" + er.ToString());
			}
		}
		
		#endregion


		#region Jouabilité PlC

		/// <summary>
		/// A left release runs the drop logic. Clearing karta afterwards makes MovableObjMouseMOVE
		/// ignore later pointer moves.
		/// </summary>
		private void MovableObjMouseUP(object sender, MouseEventArgs e)
		{
			if (karta != null)
			{
				if (e.Button == MouseButtons.Left)
				{
					FnSetControlIntoPanelAfterMove();
				}
				else if (e.Button == MouseButtons.Right)
					karta.Dispose();
				karta = null;
			}
		}

		//buttons
		private void MovableObjMouseDOWN(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				karta = sender as Control;
				if (karta != null)
				{
					// Moving the label to Panel2 during the drag keeps it in one coordinate space
					// while it crosses day and site panels; it keeps its place on the screen, given
					// in Panel2's coordinates. Under Mono the move drops the label's hold on the
					// pointer, which is taken again so that its moves stay in its own coordinates.
					Point place = SCMain.Panel2.PointToClient(karta.Parent.PointToScreen(karta.Location));
					SCMain.Panel2.Controls.Add(karta);
					karta.Location = place;
					karta.Capture = false;
					karta.Capture = true;
					RelativeX = e.X;
					RElativeY = e.Y;
					if (karta.Name.Contains("PPL"))
					{
						// Picking up a placed label deletes its assignment at once; the drop
						// inserts a new row with a new ID only if it is accepted, so a refused
						// drop leaves the person unassigned for that day.
						if (((PPLLabel)karta).workingpplID != string.Empty)  FnDelWork(((PPLLabel)karta).workingpplID);
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				karta = sender as Control;
				if (karta != null)
				{
					if (karta.Name.Contains("PPL"))
					{
						// A right click removes the assignment from the database; the label is
						// destroyed once the button is released (MovableObjMouseUP).
						if (((PPLLabel)karta).workingpplID != string.Empty)
							FnDelWork(((PPLLabel)karta).workingpplID);
					}
				}			
			}
		}

		/// <summary>
		/// Runs only while a button press holds a label in karta.
		/// </summary>
		private void MovableObjMouseMOVE(object sender, MouseEventArgs e)
		{
			if (karta == null)
				return;
			karta.BringToFront();
			// The label moves by the distance between the pointer and the press offset. Example:
			// pressed at (12, 5), an event at (15, 7) shifts it 3 right and 2 down; since the
			// label follows, the pointer is back at (12, 5) inside it afterwards.
			karta.Left = karta.Left + (e.X - RelativeX);
			karta.Top = karta.Top + (e.Y - RElativeY);
		}

		/// <summary>
		/// Places the dropped staff label into the site panel under its top-left corner on the day
		/// it falls in, checking and confirming before a workingppl row is added; otherwise it goes
		/// back to the staff bar.
		/// </summary>
		private void FnSetControlIntoPanelAfterMove()
		{
			if (karta != null)
			{
				if (karta.Parent != null)
				{
					int tempx = 99;
					// Stays 0 when no site panel takes the label, so day 0 is the one re-laid out
					// in that case.
					int _oldparent = 0;
					//New Parent
					if (karta.Name.Contains("PPL|"))
					{
						// The drop point must be inside Panel2. Otherwise the label goes back to
						// the staff bar.
						if (karta.Location.X >= 0 &&
						karta.Location.Y >= 0 &&
						karta.Location.X <= karta.Parent.Width &&
						 karta.Location.Y <= karta.Parent.Height)
						{
							bool found = false;
							// Days are tried in order until one contains the drop point.
							for (int _cp = 0; !found && _cp < NbrDaysPerWeek; _cp++)
							{
								// Hit test on the label's top-left corner in Panel2 coordinates;
								// the strict comparisons mean a corner lying exactly on a panel
								// edge misses that panel.
								if (karta.Location.X > DailyPanel[_cp].Location.X &&
									karta.Location.X < DailyPanel[_cp].Location.X + DailyPanel[_cp].Width &&
									karta.Location.Y > DailyPanel[_cp].Location.Y &&
									karta.Location.Y < DailyPanel[_cp].Location.Y + DailyPanel[_cp].Height)
								{
									//object found
									DailyPanel[_cp].Controls.Add(karta);
									// After re-parenting, the position is converted from Panel2
									// coordinates into the day panel's own coordinates. The same
									// conversion is done for the site panel below.
									karta.Location = new Point(karta.Location.X-karta.Parent.Location.X,karta.Location.Y-karta.Parent.Location.Y);
									// The site panels inside the chosen day are found by their
									// "CP|" name prefix.
									foreach (Control item in DailyPanel[_cp].Controls)
									{
										if (item.Name.Contains("CP|"))
										{
											if (karta.Location.X > item.Location.X &&
												karta.Location.X < item.Location.X + item.Width &&
												karta.Location.Y > item.Location.Y &&
												karta.Location.Y < item.Location.Y + item.Height)
											{
												// Once in the site panel, the drop is checked in
												// this order before anything is written: Sunday,
												// person inactive on that date, absence, already
												// assigned that day; each refusal sends the label
												// back to the staff bar.
												item.Controls.Add(karta);
												karta.Location = new Point(karta.Location.X-karta.Parent.Location.X,karta.Location.Y-karta.Parent.Location.Y);
												//Est-ce que la personne travaille déjà ce jour 
												//lÁ sur un chantier ou sur un autre ?
												if (!CheckIfDayIsSunday(TabWeekYYYYMMDD[_cp]))
												{
													if (FnCheckIfPPLisActive(((PPLLabel)karta).PPLID, TabWeekYYYYMMDD[_cp]))
													{
														bool checkabsence;
														string AbsenceMessage = "";
														// An absence only asks for confirmation; answering
														// No sends the label back to the bar below.
														if (FnCheckIfPPLisAbsente(((PPLLabel)karta).PPLID, TabWeekYYYYMMDD[_cp], out AbsenceMessage))
														{
															if (MessageBox.Show("Cette personne est absente à la date " + FnReturnDateFormat(TabWeekYYYYMMDD[_cp]) + AbsenceMessage + "\r\nVeuillez confirmer l'ajout", "Attention", MessageBoxButtons.YesNo,
																MessageBoxIcon.Warning) == DialogResult.Yes)
																checkabsence = true;
															else
																checkabsence = false;
														}
														else
														{
															checkabsence = true;
														}

														// A person already assigned on that date, on any
														// site, is added only after a second confirmation;
														// the new row links to the IDChantier of the site
														// panel that is now the label's parent.
														if (checkabsence && !FnCheckIfPPLAlreadyWorksThisDay(
														((PPLLabel)karta).PPLID, TabWeekYYYYMMDD[_cp]))
														{
															((PPLLabel)karta).workingpplID = FnAddWork(((ChPanel)karta.Parent).IDChantier,
														  ((PPLLabel)karta).PPLID, TabWeekYYYYMMDD[_cp]).ToString();
														}
														else if (checkabsence && MessageBox.Show("Cette personne travaille déjà à la date " +
															FnReturnDateFormat(TabWeekYYYYMMDD[_cp]) + "\r\nVeuillez confirmer l'ajout", "Attention", MessageBoxButtons.YesNo,
																MessageBoxIcon.Question) == DialogResult.Yes)
														{
															((PPLLabel)karta).workingpplID = FnAddWork(((ChPanel)karta.Parent).IDChantier,
														 ((PPLLabel)karta).PPLID, TabWeekYYYYMMDD[_cp]).ToString();
															  
														}
														else
														{
															//Sinon
															SCMain.Panel2.Controls.Add(karta);
															//On remet dans le perso de la semaine
															karta.Location = new Point(LBLContainer.Location.X + 5, LBLContainer.Location.Y + 5);
															// The default size is restored, since
															// FnReorgChantierPanel resizes labels that sit in a
															// site panel.
															karta.Size = new Size(50, 16);
														}
													}
													else
													{
														MessageBox.Show("Cette personne est inactive à la date " +
															FnReturnDateFormat(TabWeekYYYYMMDD[_cp]), "Attention", MessageBoxButtons.OK,
																MessageBoxIcon.Warning);
														//Sinon
														SCMain.Panel2.Controls.Add(karta);
														//On remet dans le perso de la semaine
														karta.Location = new Point(LBLContainer.Location.X + 5, LBLContainer.Location.Y + 5);
														karta.Size = new Size(50, 16);
													}
												}
												else
												{
													MessageBox.Show("La date sélectionnée est un dimanche ( " +
														FnReturnDateFormat(TabWeekYYYYMMDD[_cp]) + " )", "Attention", MessageBoxButtons.OK,
														MessageBoxIcon.Warning);
													SCMain.Panel2.Controls.Add(karta);
													//On remet dans le perso de la semaine
													karta.Location = new Point(LBLContainer.Location.X + 5, LBLContainer.Location.Y + 5);
													karta.Size = new Size(50, 16);
												}
												// Only the day that received the label is
												// reorganised afterwards. The label now sits in this
												// site panel, so no other panel is tried.
												_oldparent = _cp;
												break;
											}
										}
									}
									found = true;
								}
							}
						}
							//Sinon on revient dans la barre
						else
						{
							SCMain.Panel2.Controls.Add(karta);
							//On remet dans le perso de la semaine
							karta.Location = new Point(LBLContainer.Location.X + 5, LBLContainer.Location.Y + 5);
							karta.Size = new Size(50, 16);
						}
						karta.BringToFront();
						// The day that received the label is re-laid out so its people share the
						// panel height again.
						FnReorgChantierPanel(_oldparent);
						if (tempx <= NbrDaysPerWeek) FnReorgChantierPanel(tempx);
					}
				}
			}
		}
		#endregion
		
		#region Form
		/// <summary>
		/// The day grid is recomputed from the new client size at each resize.
		/// </summary>
		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			FnResizeMainPanel();
		}
		#endregion


		#region FnInitializer
		/// <summary>
		/// Nombre de contrôles du parent dont le nom contient ControlTypeName
		/// </summary>
		internal int FnCountControlsInPanel(Control Parent, string ControlTypeName)
		{
			// Counts children whose Name contains the given text, the same prefix test the drag
			// and layout code use.
			int count = 0;
			foreach (Control item in Parent.Controls)
			{
				if (item.Name.Contains(ControlTypeName))
					count++;
			}
			return count;
		}

		/// <summary>
		/// Initialisation
		/// On rempli les tableaux Internes de la semaine 
		/// celle qui avait date en entrée:
		/// TabWeek : dates pour le panels =>
		/// </summary>
		internal void FnInitDateDayWeek(DateTime CurrentDate)
		{
			// The time part is dropped so the yyyyMMdd strings and the Monday search work on whole
			// days.
			DateTime myCurrentDate = new DateTime(CurrentDate.Year, CurrentDate.Month, CurrentDate.Day);
			// Steps back to Monday; a Sunday goes back six days, so it belongs to the week that
			// ends on it.
			while (myCurrentDate.DayOfWeek != DayOfWeek.Monday) { myCurrentDate = myCurrentDate.AddDays(-1); }
			// All MaxNbrDaysPerWeek slots are filled, not only the displayed days, so changing
			// NbrDaysPerWeek later needs no new call.
			for (int i = 0; i < MaxNbrDaysPerWeek; i++)
			{
				TabWeekdddd[i] = myCurrentDate.ToString("dddd");
				TabWeekYYYYMMDD[i] = myCurrentDate.ToString("yyyyMMdd");
				myCurrentDate = myCurrentDate.AddDays(+1);
			}
		}
		
		//Legend panel frame
		private void FnInitLegendPanel()
		{
			// Les noms retirés sont libérés
			for (int c = FLPLegend.Controls.Count - 1; c >= 0; c--) FLPLegend.Controls[c].Dispose();
			FLPLegend.Controls.Clear();
			Label LBLLegendTitle = new Label();
			LBLLegendTitle.Text = "Personnel";
			LBLLegendTitle.BackColor = Color.LightGray;
			LBLLegendTitle.Font = new Font("Arial", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// Clicking the legend title opens the staff list in mode 2.
			LBLLegendTitle.Click += new EventHandler(LBLLegendTitle_Click);
			LBLLegendTitle.AutoSize = true;
			FLPLegend.Controls.Add(LBLLegendTitle);
			//On rempli le personnel actif de la semaine avec des Legend PPL Label
			string TableName = "Personnel";
			// Same overlap test and parameter order as FnReturnWeeklyPPLFromDB, so the people read
			// here are the ones just listed in CBPPL.
			string query = "SELECT ID, Surnom, Couleur FROM " + TableName + " WHERE DateDébut <= ? AND DateFin >= ?";
			DBConnection.Open();
			OleDbCommand command = new OleDbCommand(query, DBConnection);
			command.Parameters.AddWithValue("@DateFinSemaine", TabWeekYYYYMMDD[NbrDaysPerWeek - 1]);
			command.Parameters.AddWithValue("@DateDebutSemaine", TabWeekYYYYMMDD[0]);
			OleDbDataReader Records = command.ExecuteReader();
			while (Records.Read())
			{
				// The search starts at 1 because CBPPL item 0 is the "Personnel" header.
				int count = 1; //on prend pas 0
				string myPPLID = string.Empty;
				// Compares the database ID with the part of each combo item before the colon.
				while (Records["ID"].ToString() != CBPPL.Items[count].ToString().Split(':')[0] && count < CBPPL.Items.Count)
				{
					count++;
				}
				myPPLID = CBPPL.Items[count].ToString().Split(':')[0];
				LBLLegendPPL[count] = new PPLLabel(myPPLID);
				LBLLegendPPL[count].AutoSize = true;
				LBLLegendPPL[count].BorderStyle = BorderStyle.FixedSingle;
				// Couleur is read as an integer ARGB value.
				LBLLegendPPL[count].BackColor = Color.FromArgb(int.Parse(Records["Couleur"].ToString()));
				LBLLegendPPL[count].ForeColor = FnReturnForeColor(LBLLegendPPL[count].BackColor);
				LBLLegendPPL[count].Text = Records["Surnom"].ToString();
				// A left click adds a new draggable label for this person to the staff bar; a
				// right click opens that person's record in mode 21.
				LBLLegendPPL[count].MouseUp += new System.Windows.Forms.MouseEventHandler(LBLLegendPPL_MouseUp);
				FLPLegend.Controls.Add(LBLLegendPPL[count]);
			}
			DBConnection.Close();
		}

		private void LBLLegendTitle_Click(object sender, EventArgs e)
		{
			//menu
			FrmListObjects frmlistobj = new FrmListObjects(this, 2);
			frmlistobj.ShowDialog();
		}

		private void LBLLegendPPL_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) //Add
				FnAddObjPPL(true, ((PPLLabel)sender).PPLID);
			else if (e.Button == MouseButtons.Right) //Volet objet Personnel
			{
				FrmListObjects frmlistobj = new FrmListObjects(this, 21, ((PPLLabel)sender).PPLID);
				frmlistobj.ShowDialog();
			}
		}

		/// <summary>
		/// Resize main Panel => Seul peut varier taille de l'écran donc applicable ici 
		/// On Reactualise TOUT
		/// </summary>

		private void FnResizeMainPanel()
		{
			// SizeChanged can fire before FnInitDailyPanel has created the day panels; nothing is
			// laid out until then.
			if (DailyPanel[0] != null)
			{
				int WidthDP;
				int XpositionDP;
				// The Panel2 width is split into NbrDaysPerWeek + 1 slots, the extra one on the
				// left for the site names. Example: width 910 with 6 days gives 910 / 7 - 10 =
				// 120.
				WidthDP = ((LBLDay[0].Parent.Size.Width) / (NbrDaysPerWeek + 1)) - 10;
				// The staff bar spans all days and sits above the headers; new staff labels are
				// placed inside it.
				LBLContainer.Size = new Size(WidthDP * (NbrDaysPerWeek), 25);
				for (int i = 0; i < NbrDaysPerWeek; i++)
				{
					// Day i starts one slot further right plus a 2-pixel gap per day: with a width
					// of 120, days start at 121, 243, 365 and so on.
					XpositionDP = WidthDP * (i + 1) + (2 * i + 1);
					if (i == 0) LBLContainer.Location = new Point(XpositionDP, 5);
					//On reordonne X MEP WIDTH
					LBLDay[i].Size = new Size(WidthDP, 25);
					LBLDay[i].Location = new Point(XpositionDP, LBLContainer.Height + 10);
					//On reordonne X
					DailyPanel[i].Size = new Size(WidthDP, (DailyPanel[i].Parent.Size.Height * 17) / 20);
					DailyPanel[i].Location = new Point(XpositionDP, LBLContainer.Height + 35);
					// Site rows and staff labels depend on the day panel size, so they are re-laid
					// out here.
					FnReorgChantierPanel(i);
				}
			}
		}

		/// <summary>
		/// Panel du bas 
		/// On crée les jours
		/// </summary>
		private void FnInitNewDateLBLDay()
		{
			// Updates the existing headers after navigation instead of recreating them; the colour
			// is reset to black first so the previous highlight of the start date clears.
			for (int i = 0; i < NbrDaysPerWeek; i++)
			{
				if (LBLDay[i] != null)
				{
					LBLDay[i].ForeColor = Color.Black;
					LBLDay[i].Font = new Font("Arial", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
					// Header text is the day name followed by dd/MM/yyyy cut out of the yyyyMMdd
					// string.
					LBLDay[i].Text = TabWeekdddd[i] + " " +
					TabWeekYYYYMMDD[i].Substring(6, 2) + "/" +
					TabWeekYYYYMMDD[i].Substring(4, 2) + "/" +
					TabWeekYYYYMMDD[i].Substring(0, 4);
					if (TabWeekYYYYMMDD[i] == ACTUALDATEREFERENCE.ToString("yyyyMMdd"))
					{
						LBLDay[i].ForeColor = Color.DarkRed;
					}
				}
			}
		}

		/// <summary>
		/// Recreates the day panels, headers and staff bar. Clearing Panel2 removes every control
		/// in it, including name labels and staff labels in the bar, so the callers rebuild those
		/// afterwards.
		/// </summary>
		private void FnInitDailyPanel()
		{
			SCMain.Panel2.Controls.Clear();
			//ON supprime pour etre sur
			for (int i = 0; i < NbrDaysPerWeek; i++)
			{
				//Panel
				DailyPanel[i] = new Panel();
				//Set Name
				DailyPanel[i].Name = "DP|" + i;
				//Add
				SCMain.Panel2.Controls.Add(DailyPanel[i]);
				//Set des proprietés des panels
				DailyPanel[i].BackColor = Color.WhiteSmoke;
				DailyPanel[i].BorderStyle = BorderStyle.Fixed3D;
				//Reordering
				DailyPanel[i].SendToBack();
				//Label jour
				LBLDay[i] = new Label();
				LBLDay[i].BackColor = Color.DarkKhaki;
				LBLDay[i].Font = new Font("Arial", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
				LBLDay[i].Text = TabWeekdddd[i] + " " +
					TabWeekYYYYMMDD[i].Substring(6, 2) + "/" +
					TabWeekYYYYMMDD[i].Substring(4, 2) + "/" +
					TabWeekYYYYMMDD[i].Substring(0, 4);
				if (TabWeekYYYYMMDD[i] == ACTUALDATEREFERENCE.ToString("yyyyMMdd"))
				{
					LBLDay[i].ForeColor = Color.DarkRed;
				}	
				LBLDay[i].BorderStyle = BorderStyle.Fixed3D;
				LBLDay[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				//Reordering
				LBLDay[i].SendToBack();
				SCMain.Panel2.Controls.Add(LBLDay[i]);
			}
			//le container NbD
			LBLContainer = new Label();
			LBLContainer.BorderStyle = BorderStyle.FixedSingle;
			SCMain.Panel2.Controls.Add(LBLContainer);
			LBLContainer.SendToBack();
			SCMain.SendToBack();
			// Layout happens once every day panel, header and the bar exist.
			FnResizeMainPanel();
		}

		/// <summary>
		/// Disposes the name labels of the current columns. It must run before
		/// FnReturnWeeklyChantiersFromDB changes NbrChantiers, or labels in columns beyond the new
		/// count would stay and block new ones for those columns.
		/// </summary>
		private void FnClearLBLChantierName()
		{
			for (int i = 0; i < NbrChantiers; i++)
			{
				if (LBLChantierName[i] != null)
				{
					LBLChantierName[i].Dispose();
					LBLChantierName[i] = null;
				}
			}
		}
		/// <summary>
		/// Builds a site panel for each filled (day, column) cell of myPanelTable, coloured like
		/// the site, and one name label per column; staff labels are added later by
		/// FnInitPPLObjects.
		/// </summary>
		private void FnInitChantierPanel()
		{
			//On supprime les contrôles tout le temps pour etre tranquil
			string query = string.Empty;
			for (int i = 0; i < NbrDaysPerWeek; i++)
			{
				// Les panneaux retirés sont libérés
				for (int c = DailyPanel[i].Controls.Count - 1; c >= 0; c--) DailyPanel[i].Controls[c].Dispose();
				DailyPanel[i].Controls.Clear();
			}
			// Options row 2 decides whether prices appear in the name labels.
			bool PriceToggled = FnQueryDBBool("SELECT Checked from Options WHERE ID = 2");
			string TableName = "Chantier";
			// The query returns every overlapping site, active or not; only those present in
			// myPanelTable get panels.
			query = "SELECT ID, Couleur, IDResp, Nom, Prix FROM " + TableName + " WHERE DateDébut <= ? AND DateFin >= ?";
			DBConnection.Open();
			OleDbCommand command = new OleDbCommand(query, DBConnection);
			command.Parameters.AddWithValue("@DateFinSemaine", TabWeekYYYYMMDD[NbrDaysPerWeek - 1]);
			command.Parameters.AddWithValue("@DateDebutSemaine", TabWeekYYYYMMDD[0]);
			OleDbDataReader Records = command.ExecuteReader();
			//RECORDS-DEBUT
			while (Records.Read())
			{
				// Each record is matched against all cells, so a site column gets panels on
				// exactly the days filled by FnReturnWeeklyChantiersFromDB.
				for (int dd = 0; dd < NbrDaysPerWeek; dd++)
				{
					for (int ch = 0; ch < NbrChantiers; ch++)
					{
						if (myPanelTable[dd, ch] != string.Empty)
						{
							string IDNow = myPanelTable[dd, ch];
							if (IDNow == Records["ID"].ToString())
							{
								//Creation Control Chantier
								ChantierPanel[dd, ch] = new ChPanel(myPanelTable[dd, ch]);
								ChantierPanel[dd, ch].BorderStyle = BorderStyle.FixedSingle;
								Color cl = Color.FromArgb(int.Parse(Records["Couleur"].ToString()));
								ChantierPanel[dd, ch].BackColor = cl;
								DailyPanel[dd].Controls.Add(ChantierPanel[dd, ch]);
								ChantierPanel[dd, ch].BringToFront();
								// The "CP|" prefix is how the drop and layout code find site
								// panels; the site ID and column follow it.
								ChantierPanel[dd, ch].Name = "CP|" + IDNow + "|" + ch;
								// The name label is made once per column, on the first day where
								// the site appears, which relies on FnClearLBLChantierName having
								// nulled the slots.
								if (LBLChantierName[ch] == null )
								{
									LBLChantierName[ch] = new LBLChName(IDNow);
									LBLChantierName[ch].Name = "LBLCHName|" + ch;
									LBLChantierName[ch].AutoSize = true;
									LBLChantierName[ch].BorderStyle = BorderStyle.FixedSingle;
									ChantierPanel[dd, ch].Controls.Add(LBLChantierName[ch]);
									LBLChantierName[ch].Text = Records["Nom"].ToString();
									// FnQueryDB finds the connection open for this reader and so
									// leaves it open.
									query = "SELECT Surnom FROM Personnel WHERE ID = " + Records["IDResp"].ToString();
									LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nResp: " + FnQueryDB(query);
									if (PriceToggled)
									{
										LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nPrix: " + Records["Prix"].ToString() + "€";
									}
									LBLChantierName[ch].BackColor = cl;
									LBLChantierName[ch].Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
									LBLChantierName[ch].Click += new EventHandler(LBLChantierName_Click);
									// Adding to Panel2 moves the label out of the site panel it
									// was first added to.
									SCMain.Panel2.Controls.Add(LBLChantierName[ch]);
								}
								
							}
						}
					}
				}
			}
			DBConnection.Close();
			FnReorgChantierPanel();
		}

		private void FnInitChantierPanelOLD()
		{
			FnClearLBLChantierName();
			//On supprime les contrôles tout le temps pour etre tranquil
			string query = string.Empty;
			for (int i = 0; i < NbrDaysPerWeek; i++)
			{
				DailyPanel[i].Controls.Clear();
			}
			for (int dd = 0; dd < NbrDaysPerWeek; dd++)
			{
				for (int ch = 0; ch < NbrChantiers; ch++)
				{
					if (myPanelTable[dd, ch] != string.Empty)
					{
						string IDNow = myPanelTable[dd, ch];
						//Creation Control Chantier
						ChantierPanel[dd, ch] = new ChPanel(myPanelTable[dd, ch]);
						ChantierPanel[dd, ch].BorderStyle = BorderStyle.FixedSingle;
						query = "SELECT Couleur FROM Chantier WHERE ID = " + IDNow;
						Color cl = Color.FromArgb(int.Parse(FnQueryDB(query)));
						ChantierPanel[dd, ch].BackColor = cl;
						DailyPanel[dd].Controls.Add(ChantierPanel[dd, ch]);
						ChantierPanel[dd, ch].BringToFront();
						ChantierPanel[dd, ch].Name = "CP|" + IDNow + "|" + ch;
						if (LBLChantierName[ch] == null)
						{
							LBLChantierName[ch] = new LBLChName(IDNow);
							LBLChantierName[ch].Name = "LBLCHName|" + ch;
							LBLChantierName[ch].AutoSize = true;
							LBLChantierName[ch].BorderStyle = BorderStyle.FixedSingle;
							query = "SELECT Nom FROM Chantier WHERE ID = " + IDNow;
							LBLChantierName[ch].Text = FnQueryDB(query);
							query = "SELECT IDResp FROM Chantier WHERE ID = " + IDNow;
							string LBLPPL = FnQueryDB(query);
							query = "SELECT Surnom FROM Personnel WHERE ID = " + LBLPPL;
							LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nResp: " + FnQueryDB(query);
							if (FnQueryDBBool("SELECT Checked from Options WHERE ID = 2"))
							{
								query = "SELECT Prix FROM Chantier WHERE ID = " + IDNow;
								LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nPrix: " + FnQueryDB(query) + "€";
							}
							LBLChantierName[ch].BackColor = cl;
							LBLChantierName[ch].Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
							LBLChantierName[ch].Click += new EventHandler(LBLChantierName_Click);
							SCMain.Panel2.Controls.Add(LBLChantierName[ch]);
						}
					}
				}
			}
			FnReorgChantierPanel();
		}

		/// <summary>
		/// Opens the site record for the clicked name label in mode 102.
		/// </summary>
		internal void LBLChantierName_Click(object sender, EventArgs e)
		{
			string MyIDChantier = ((LBLChName)sender).IDChantier;
			FrmListObjects frmlistobj = new FrmListObjects(this, 102, MyIDChantier);
			frmlistobj.ShowDialog();
		}

		/// <summary>
		/// Panel du haut on cree les people à chaque mise à jour (semaine)
		/// </summary>
		private void FnInitPPLObjects()
		{
			// Labels from the previous rebuild are disposed before the count restarts at 0.
			for (int i = 0; i < NbrPeopleLabel; i++)
			{
				if(PeopleLabel[i]!=null)
				{
					PeopleLabel[i].Dispose();
				}
			}
			NbrPeopleLabel = 0;
			string TableName = "workingppl";
			// Every assignment is read and filtered in code by comparing its date with the
			// displayed ones.
			string query = "SELECT ID, YYYYMMDD, IDPersonnel, IDChantier FROM " + TableName;
			DBConnection.Open();
			OleDbCommand command = new OleDbCommand(query, DBConnection);
			OleDbDataReader Records = command.ExecuteReader();
			//RECORDS-DEBUT
			while (Records.Read())
			{
				bool found = false;
				// Stops at the first matching day, as the displayed dates are distinct.
				for (int k = 0; !found && k < NbrDaysPerWeek; k++)
				{
					if ((Records["YYYYMMDD"] as string) == TabWeekYYYYMMDD[k])
					{
						//On crée le label
						FnAddObjPPL(false, Records["IDPersonnel"].ToString());
						foreach (Control DaP in DailyPanel[k].Controls)
						{
							//On vérifie quel est le chantier
							if (DaP.Name.Contains("CP|"))
							{
								if (Int32.Parse(((ChPanel)DaP).IDChantier) == Int32.Parse(Records["IDChantier"].ToString()))
								{
									// The label just created sits at NbrPeopleLabel - 1; keeping
									// the row ID lets a later pickup delete this assignment.
									DaP.Controls.Add(PeopleLabel[NbrPeopleLabel-1]);
									PeopleLabel[NbrPeopleLabel-1].workingpplID = Records["ID"].ToString();
								}
							}
						}
						found = true;
					}
				}
			}
			DBConnection.Close();
		}

		/// <summary>
		/// On réorganise tous les ChantierPanel
		/// </summary>
		private void FnReorgChantierPanel()
		{
			// Re-lays out each displayed day in turn.
			for (int dd = 0; dd < NbrDaysPerWeek; dd++)
			{
				FnReorgChantierPanel(dd);
			}
		}

		/// <summary>
		/// On réorganise les People dans chantier panel
		/// </summary>
		private void FnReorgChantierPanel(int dd)
		{
			//On reorg
			for (int ch = 0; ch < NbrChantiers; ch++)
			{
				if (ChantierPanel[dd, ch] != null)
				{
					// All site panels share one height based on the number of sites of the period,
					// so rows line up across days and the last row ends inside the day. With a day
					// height of 340 and 3 sites: (340 - 30) / 4 = 77.
					ChantierPanel[dd, ch].Size = new Size(((DailyPanel[0].Size.Width) * 9) / 10,
					((DailyPanel[0].Height - 10 * NbrChantiers) / (NbrChantiers + 1)));
					// Row ch sits at 10·(ch+1) + height·ch. With height 77: 10, 97, 184. The name
					// label below uses the same row, so names and panels stay aligned.
					ChantierPanel[dd, ch].Location = new Point(5,
					(10 * (ch + 1) + ChantierPanel[dd, ch].Size.Height * ch));

					// The name label lives in Panel2, so its Y adds the day panel's top to the
					// row's offset; every day has the same top, so each day gives the same
					// position.
					if (LBLChantierName[ch] != null)
						LBLChantierName[ch].Location = new Point(10,
						DailyPanel[dd].Location.Y + ChantierPanel[dd, ch].Location.Y);
				}
			}
			//On réoganise le contenu
			//On calcule pour xCP,en fonction de nbrperople d'y(/(nbPPL+1))et x(4/5*width)
			foreach (Control myChantierPanel in DailyPanel[dd].Controls)
			{
				//On tri
				if (myChantierPanel.Name.Contains("CP|"))
				{					
					// Counting first lets all staff labels in one site panel share its height
					// equally.
					int nbrofPPL = 0;
					foreach (Control myChPanelsControls in myChantierPanel.Controls)
					{
						if (myChPanelsControls.Name.Contains("PPL|"))
						{
							nbrofPPL = nbrofPPL + 1;
						}
					}
					
					//On update si besoin R
					foreach (Control myChPanelsControls in myChantierPanel.Controls)
					{
						if (myChPanelsControls.Name.Contains("PPL|"))
						{
							// People labels take 4/5 of the site width and share its height. With
							// 3 people in a 77-high panel, each is 77 / 4 = 19 high.
							myChPanelsControls.Size = new Size(myChantierPanel.Width * 4 / 5,
							myChantierPanel.Height / (nbrofPPL + 1));
						}
					}
				}
			}
		}
		

		/// <summary>
		/// Dans le panel des controles on crée les objet par drag and drop
		/// </summary>
		private void FnAddObjPPL(bool fromClick, string ID)
		{
			// Creates a staff label in the staff bar, right of those already there, with the
			// person's colour and nickname from the database.
			PeopleLabel[NbrPeopleLabel] = new PPLLabel(ID);
			// The index suffix keeps names distinct; only the "PPL|" prefix matters to the other
			// code.
			PeopleLabel[NbrPeopleLabel].Name = "PPL|" + NbrPeopleLabel;
			string query = "SELECT Couleur FROM Personnel WHERE ID = " + ID;
			PeopleLabel[NbrPeopleLabel].BackColor = Color.FromArgb(int.Parse(FnQueryDB(query)));
			PeopleLabel[NbrPeopleLabel].ForeColor = FnReturnForeColor(PeopleLabel[NbrPeopleLabel].BackColor);
			query = "SELECT Surnom FROM Personnel WHERE ID = " + ID;
			PeopleLabel[NbrPeopleLabel].Text = FnQueryDB(query);
			// 16 pixels high: Mono draws no text in a lower label
			PeopleLabel[NbrPeopleLabel].Size = new Size(50, 16);
			PeopleLabel[NbrPeopleLabel].BorderStyle = BorderStyle.FixedSingle;
			// Only these labels get the drag handlers; legend labels have none.
			PeopleLabel[NbrPeopleLabel].MouseUp += new System.Windows.Forms.MouseEventHandler(MovableObjMouseUP);
			PeopleLabel[NbrPeopleLabel].MouseDown += new System.Windows.Forms.MouseEventHandler(MovableObjMouseDOWN);
			PeopleLabel[NbrPeopleLabel].MouseMove += new System.Windows.Forms.MouseEventHandler(MovableObjMouseMOVE);
			SCMain.Panel2.Controls.Add(PeopleLabel[NbrPeopleLabel]);
			// Finds the right edge of the bar labels: starting at the bar's left plus 5, each
			// label at or beyond the current x moves x to its right edge. Example: bar at 121
			// gives 126; a label at 136 of width 50 moves x to 186, so the new label goes at 196.
			int x=LBLContainer.Location.X + 5;
			foreach (Control item in SCMain.Panel2.Controls)
			{
				if (item.Name.Contains("PPL"))
				{
					if (item.Location.X >= x)
					{
						x = item.Location.X + item.Width;
					}
				}
			}
			PeopleLabel[NbrPeopleLabel].Location = new Point(x + 10, LBLContainer.Location.Y + 5);
			PeopleLabel[NbrPeopleLabel].BringToFront();
			// The next label takes the next slot; the array holds MaxPeopleLabel entries.
			NbrPeopleLabel++;
		}

		#endregion

		#region Buttons
		
		/// <summary>
		/// The list form's second argument selects what it shows; the values passed in this form
		/// are 0, 1, 2, 3, 4, 6, 21 and 102.
		/// </summary>
		private void BTChantiers_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 0);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}
		
		private void BTTask_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 1);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void BTPeople_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 2);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void BTClients_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 3);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void TSBClient_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 3);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void TSBChantiers_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 0);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}
		private void TSBTask_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 1);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void TSBPerso_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 2);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void TSBAbs_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 6);
			frmlistobj.ShowDialog();
		}

		private void TSBSpec_Click(object sender, EventArgs e)
		{
			FrmListObjects frmlistobj = new FrmListObjects(this, 4);
			frmlistobj.ShowDialog();//List      0 normal  1 task 2 perso 3 client 4 spec
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			FrmTest frmtest = new FrmTest();
			frmtest.ShowDialog();
		}
		#endregion

		#region Changement de semaine
		/// <summary>
		/// Changement de semaine
		/// </summary>
		private void BTPrevWeek_Click(object sender, EventArgs e)
		{
			// Moves back by the number of displayed days; FnChangeDate then snaps to that date's
			// Monday.
			FnChangeDate(-NbrDaysPerWeek);
		}

		private void BTNextWeek_Click(object sender, EventArgs e)
		{
			FnChangeDate(NbrDaysPerWeek);
		}

		/// <summary>
		/// Moves ACTUALDATE and redraws the period. The values 99, 30 and -30 are commands: back to
		/// the start date, first of the next month, first of the previous month; any other value is
		/// a day offset, so a day count of 30 would be read as a month jump.
		/// </summary>
		private void FnChangeDate(double value)
		{
			if (value != 99 && value != 30 && value != -30)
			{
				ACTUALDATE = ACTUALDATE.AddDays(value);
			}
			else if (value == 30)
			{
				ACTUALDATE = new DateTime(ACTUALDATE.Year, ACTUALDATE.Month, 1);
				ACTUALDATE=ACTUALDATE.AddMonths(1);
			}
			else if (value == -30)
			{
				ACTUALDATE = new DateTime(ACTUALDATE.Year, ACTUALDATE.Month, 1);
				ACTUALDATE = ACTUALDATE.AddMonths(-1);
			}
			else
			{
				ACTUALDATE = ACTUALDATEREFERENCE;
			}				
			//protect for e
			string DEBUT=TabWeekYYYYMMDD[0];
			FnInitDateDayWeek(ACTUALDATE);
			if (value != 99 && DEBUT == TabWeekYYYYMMDD[0])
			{
				FnChangeDate(value);
			}
			else
			{ 
				// Headers first, then sites, then staff, since staff labels are placed into the
				// rebuilt site panels.
				FnInitNewDateLBLDay();//Mise à jour des jours
				FnRefreshLBLChantiers();
				FnRefreshLBLPPL();
			}
		}

		private void FnChangeDate(DateTime DateStart, DateTime DateStop)
		{
			ACTUALDATE = DateStart;
			TimeSpan nbrdays = DateStop.Subtract(DateStart.Date);
			NbrDaysPerWeek = (int)nbrdays.TotalDays;
			FnInitDateDayWeek(ACTUALDATE);
			FnRefreshScreen();
		}

		/// <summary>
		/// Getperiode -> get planning -> refreshscreen
		/// </summary>
		internal void FnRefreshScreen()
		{
			// Panel2 and the legend stay hidden while everything is rebuilt and are shown once the
			// grid is complete.
			SCMain.Panel2.Hide();
			FLPLegend.Hide();
			// Name labels are freed before the site count is recomputed, as FnClearLBLChantierName
			// requires.
			FnClearLBLChantierName();
			FnReturnWeeklyChantiersFromDB();
			FnReturnWeeklyPPLFromDB();
			FnInitLegendPanel();
			FnInitDailyPanel();
			FnInitChantierPanel();
			FnInitPPLObjects();
			FnReorgChantierPanel();
			FLPLegend.Show();
			SCMain.Panel2.Show();
			
		}
		
		/// <summary>
		/// Staff list first, because the legend looks people up in CBPPL; the labels then need the
		/// existing site panels.
		/// </summary>
		internal void FnRefreshLBLPPL()
		{
			//on prend ceux de la semaine
			FnReturnWeeklyPPLFromDB();
			//on mets à jour le haut
			FnInitLegendPanel();
			//On init les ppl ds cp
			FnInitPPLObjects();
			//Si trop gros on reorg
			FnReorgChantierPanel();
		}

		/// <summary>
		/// FnInitChantierPanel disposes the old site panels together with the staff labels inside
		/// them, so FnRefreshLBLPPL has to follow to put the staff back.
		/// </summary>
		internal void FnRefreshLBLChantiers()
		{
			FnClearLBLChantierName();
			FnReturnWeeklyChantiersFromDB();
			FnInitChantierPanel();
		}

		/// <summary>
		/// Rewrites the text of existing name labels in place, one query per field; each column
		/// below NbrChantiers needs a label, since LBLChantierName[ch] is used without a null test.
		/// </summary>
		internal void FnRefreshLBLChantierName()
		{
			//on mets à jour le NAme
			string query = string.Empty;
			bool PriceToggled = FnQueryDBBool("SELECT Checked from Options WHERE ID = 2");
			for (int ch = 0; ch < NbrChantiers; ch++)
			{
				string IDNow = LBLChantierName[ch].IDChantier;
				query = "SELECT Nom FROM Chantier WHERE ID = " + IDNow;
				LBLChantierName[ch].Text = FnQueryDB(query);
				query = "SELECT IDResp FROM Chantier WHERE ID = " + IDNow;
				string LBLPPL = FnQueryDB(query);
				query = "SELECT Surnom FROM Personnel WHERE ID = " + LBLPPL;
				LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nResp: " + FnQueryDB(query);
				if (PriceToggled)
				{
					query = "SELECT Prix FROM Chantier WHERE ID = " + IDNow;
					LBLChantierName[ch].Text = LBLChantierName[ch].Text + "\r\nPrix: " + FnQueryDB(query) + "€";
				}
				
			}
		}


		#endregion

		#region Imprimer les photos
		private void TSBAbout_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Logiciel de gestion de planning pour Chantiers\r\n développé par Jean Exemple \r\n contact@planning.example \r\n www.planning.example ");
		}

		/// <summary>
		/// Hides the toolbar, navigation and staff bar and whitens both panels so the capture shows
		/// only the planning, then restores them.
		/// </summary>
		private void TSBPrint_Click(object sender, EventArgs e)
		{
			//DISABLE BUTTONS ETC
			this.myToolStrip.Visible = false;
			this.PanMove.Visible = false;
			LBLContainer.Visible = false;
			// The current colours are kept so they can be put back after the capture.
			Color Panel1Color = SCMain.Panel1.BackColor, Panel2Color = SCMain.Panel2.BackColor;
			this.SCMain.Panel1.BackColor = Color.White;
			SCMain.Panel2.BackColor = Color.White;
			// The hidden toolbar and recoloured panels are repainted before the capture.
			Refresh();
			FnPrintHoraire();
			this.myToolStrip.Visible = true;
			this.PanMove.Visible = true;
			LBLContainer.Visible = true;
			SCMain.Panel1.BackColor = Panel1Color;
			SCMain.Panel2.BackColor = Panel2Color;
			
		}

		public void FnPrintHoraire()
		{			
			try
			{
				// The path is relative to the working directory, unlike DBPATH, which uses the
				// startup folder.
				FileInfo printpngfile = new FileInfo("data\\print\\horaire.bmp");
				if(printpngfile.Exists)
				{
					printpngfile.Delete();
				}
				// Alt+Print Screen copies the active window to the clipboard, which is read back
				// as a bitmap just below.
				System.Windows.Forms.SendKeys.SendWait("%({PRTSC})");
				Bitmap mySourceBitmap = (Bitmap)Clipboard.GetDataObject().GetData(DataFormats.Bitmap);
				mySourceBitmap.Save("data\\print\\horaire.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
				mySourceBitmap.Dispose();
				FrmPrintHoraireAsImage prntfrm = new FrmPrintHoraireAsImage();
				prntfrm.ShowDialog();
			}
			catch(Exception x)
			{
				// Any failure, such as an empty clipboard or a missing folder, ends here with a
				// message.
				System.Windows.Forms.MessageBox.Show("Erreur veuillez réessaier" + "\r\n\r\n Si le problème persiste, enregistrez, ensuite quittez et relancez le programme."+"\r\n"+x, "Erreur");
			}
		}
		
		#endregion
		
		#region Excel Export
		
		private void TSBExcel_Click(object sender, EventArgs e)
		{
			FnGenerateWeeklyListing();
		}

		/// <summary>
		/// Listing de la période affichée: les jours, puis une ligne par chantier de la grille
		/// avec le personnel de chaque jour
		/// </summary>
		internal void FnGenerateWeeklyListing()
		{
			// Options row 3 decides whether prices appear in the listing.
			bool PriceToggled = FnQueryDBBool("SELECT Checked from Options WHERE ID = 3");
			// The text is a grid: " : " separates cells and a line break separates rows, with a
			// header row of dates and then one row per site column.
			string text = "Chantier";
			for (int dd = 0; dd < NbrDaysPerWeek; dd++)
			{
				text += " : " + TabWeekdddd[dd] + " " + FnReturnDateFormat(TabWeekYYYYMMDD[dd]);
			}
			DBConnection.Open();
			for (int ch = 0; ch < NbrChantiers; ch++)
			{
				//Le chantier de la colonne
				string IDNow = string.Empty;
				// Each column below NbrChantiers holds an ID on at least one displayed day, since
				// a column only opens when a site touches one, so IDNow is never left empty.
				for (int dd = 0; dd < NbrDaysPerWeek; dd++)
				{
					if (myPanelTable[dd, ch] != string.Empty) IDNow = myPanelTable[dd, ch];
				}
				OleDbCommand command = new OleDbCommand("SELECT Nom, Prix FROM Chantier WHERE ID = ?", DBConnection);
				command.Parameters.AddWithValue("@ID", Int32.Parse(IDNow));
				OleDbDataReader Records = command.ExecuteReader();
				// Only the first row is read; IDs are unique primary keys.
				Records.Read();
				text += "\r\n" + Records["Nom"].ToString();
				if (PriceToggled)
				{
					text += " - " + Records["Prix"].ToString() + "€";
				}
				Records.Close();
				//Le personnel de chaque jour où le chantier tourne
				for (int dd = 0; dd < NbrDaysPerWeek; dd++)
				{
					string names = string.Empty;
					if (myPanelTable[dd, ch] != string.Empty)
					{
						// Joins assignments to staff to list the nicknames working on this site
						// that day.
						command = new OleDbCommand("SELECT Personnel.Surnom FROM workingppl, Personnel WHERE workingppl.IDPersonnel = Personnel.ID AND workingppl.IDChantier = ? AND workingppl.YYYYMMDD = ?", DBConnection);
						command.Parameters.AddWithValue("@IDChantier", Int32.Parse(IDNow));
						command.Parameters.AddWithValue("@YYYYMMDD", TabWeekYYYYMMDD[dd]);
						Records = command.ExecuteReader();
						while (Records.Read())
						{
							// Names are joined with commas inside one cell; days without the site
							// give an empty cell.
							names += (names == string.Empty ? "" : ", ") + Records["Surnom"].ToString();
						}
						Records.Close();
					}
					text += " : " + names;
				}
			}
			DBConnection.Close();
			// The last two numbers are the grid size of the text: NbrChantiers + 1 rows including
			// the header, and 1 + NbrDaysPerWeek columns including the site name. With 3 sites and
			// 6 days that is 4 rows and 7 columns.
			TransformToExcel xlsFile = new TransformToExcel("data\\xls", "Listing" + TabWeekYYYYMMDD[0] + "_" + TabWeekYYYYMMDD[NbrDaysPerWeek - 1], text, false, true, 2, true, 1, NbrChantiers + 1, 1 + NbrDaysPerWeek);
		}
		
		#endregion

		#region FNUtility


		private void BTToday_Click(object sender, EventArgs e)
		{
			FnChangeDate(99);
		}

		/// <summary>
		/// Both ends count: a date equal to DateDébut or DateFin is active. The dates are read with
		/// two separate queries and compared as integers.
		/// </summary>
		internal bool FnCheckIfChantierisActive(string IDChantier, string YYYYMMDD)
		{
			bool checkifActive;
			string DateDebut;
			string DateFin;
			string query = "SELECT DateDébut FROM Chantier WHERE ID = " + IDChantier;
			DateDebut = FnQueryDB(query);
			query = "SELECT DateFin FROM Chantier WHERE ID = " + IDChantier;
			DateFin = FnQueryDB(query);
			if (Int32.Parse(YYYYMMDD) >= Int32.Parse(DateDebut) && Int32.Parse(YYYYMMDD) <= Int32.Parse(DateFin))
			{
				checkifActive = true;
			}
			else
			{
				checkifActive = false;
			}
			return checkifActive;
		}

		/// <summary>
		/// Same inclusive test against the person's employment dates; the drop code refuses people
		/// outside them.
		/// </summary>
		private bool FnCheckIfPPLisActive(string IDPPL, string YYYYMMDD)
		{
			bool checkifActive;
			string DateDébut;
			string DateFin;
			string query = "SELECT DateDébut FROM Personnel WHERE ID = " + IDPPL;
			DateDébut = FnQueryDB(query);
			query = "SELECT DateFin FROM Personnel WHERE ID = " + IDPPL;
			DateFin = FnQueryDB(query);
			if (Int32.Parse(YYYYMMDD) >= Int32.Parse(DateDébut) && Int32.Parse(YYYYMMDD) <= Int32.Parse(DateFin))
			{
				checkifActive = true;
			}
			else
			{
				checkifActive = false;
			}
			return checkifActive;
		}

		/// <summary>
		/// Scans the person's absences and stops at the first whose date matches, building the
		/// message from that row only: a period line for IDPeriode 1, 2 or 3, then reason and
		/// remark.
		/// </summary>
		private bool FnCheckIfPPLisAbsente(string IDPPL, string YYYYMMDD, out string AbsenceMessage)
		{
			AbsenceMessage = string.Empty;
			string query = "SELECT ID, YYYYMMDD, IDPeriode, Motif, Remarque FROM Absence WHERE IDPersonnel = ?";
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(query, DBConnection);
			command.Parameters.AddWithValue("@IDPersonnel", Int32.Parse(IDPPL));
			OleDbDataReader Records = command.ExecuteReader();
			bool checkifActive = false;
			while (!checkifActive && Records.Read())
			{
				if (Records["YYYYMMDD"].ToString() == YYYYMMDD)
				{
					checkifActive = true;
					if (Records["IDPeriode"].ToString() == "1")
					{
						AbsenceMessage = AbsenceMessage + "\r\nJournée complète";
					}
					else if (Records["IDPeriode"].ToString() == "2")
					{
						AbsenceMessage = AbsenceMessage + "\r\nMatin";
					}
					else if (Records["IDPeriode"].ToString() == "3")
					{
						AbsenceMessage = AbsenceMessage + "\r\nAprès-midi";
					}
					AbsenceMessage = AbsenceMessage + "\r\nMotif:" + Records["Motif"];
					AbsenceMessage = AbsenceMessage + "\r\nRemarque:" + Records["Remarque"];					
				}
			}
			if (closeafter)
			{
				DBConnection.Close();
			}
			return checkifActive;
		}

		/// <summary>
		/// True as soon as one assignment exists for that person and date, on any site.
		/// </summary>
		private bool FnCheckIfPPLAlreadyWorksThisDay(string IDPPL, string YYYYMMDD)
		{
			string query = "SELECT ID FROM workingppl WHERE IDPersonnel = ? AND YYYYMMDD = ?";
			OleDbCommand command;
			bool closeafter = true;
			if (DBConnection.State == ConnectionState.Closed)
			{
				DBConnection.Open();
			}
			else
			{
				closeafter = false;
			}
			command = new OleDbCommand(query, DBConnection);
			command.Parameters.AddWithValue("@IDPersonnel", Int32.Parse(IDPPL));
			command.Parameters.AddWithValue("@YYYYMMDD", YYYYMMDD);
			OleDbDataReader Records = command.ExecuteReader();
			bool checkifActive = false;
			while (!checkifActive && Records.Read())
			{
				checkifActive = true;
			}
			if (closeafter)
			{
				DBConnection.Close();
			}
			return checkifActive;
		}

		internal bool CheckIfDayIsSunday(string YYYYMMDD)
		{
			// Builds the date from the yyyyMMdd parts; the string must hold eight digits forming a
			// real date.
			DateTime YYYYMMDDTime = new DateTime(int.Parse(YYYYMMDD.Remove(4)), int.Parse(YYYYMMDD.Substring(4, 2)), int.Parse(YYYYMMDD.Substring(6, 2)));
			if (YYYYMMDDTime.DayOfWeek == DayOfWeek.Sunday)
			{
				return true;
			}
			return false;
		}

		internal string FnReturnDateFormat(string YYYYMMDD)
		{
			// Turns yyyyMMdd into dd/MM/yyyy by slicing, without checking the input.
			return YYYYMMDD.Substring(6, 2) + "/" + YYYYMMDD.Substring(4, 2) + "/" + YYYYMMDD.Substring(0, 4);
		}

		#endregion

		private void TSBStats_Click(object sender, EventArgs e)
		{
			FrmStats frmstat = new FrmStats(this);
			frmstat.ShowDialog();
		}

		private void TSBInfo_Click(object sender, EventArgs e)
		{
			FnOpenPdf("MineRex.pdf");
		}

		internal void FnOpenPdf(string pdfName)
		{			
			try
			{
				// With a bare file name Process.Start opens it with the associated application,
				// looking it up relative to the working directory.
				System.Diagnostics.Process.Start(pdfName);
			}
			catch (Exception x)
			{
				MessageBox.Show("Impossible d'ouvrir le fichier " + pdfName +"\r\n" + x.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void TSBWeb_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.planning.example");
		}

		/// <summary>
		/// -30 and 30 are the month commands of FnChangeDate, not day offsets.
		/// </summary>
		private void BTPrevMonth_Click(object sender, EventArgs e)
		{
			FnChangeDate(-30);
		}

		private void BTNextMonth_Click(object sender, EventArgs e)
		{
			FnChangeDate(30);
		}

		private void TSBCFG_Click(object sender, EventArgs e)
		{
			FrmConfig frmconfig = new FrmConfig(this);
			frmconfig.ShowDialog();
		}

		private void TSBOverView_Click(object sender, EventArgs e)
		{
			FrmOverView frmconfig = new FrmOverView(this);
			frmconfig.ShowDialog();
		}

		private void PBLogo_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.construction.example");		
		}

		/// <summary>
		/// Only a demo install acts here: after confirmation the licence file is deleted and the
		/// form closes with ForceClose set.
		/// </summary>
		private void licenceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (demo)
			{
				if (MessageBox.Show("Vous allez supprimer la clé de démo actuelle et la remplacer par une clé de version complète.\r\n Attention: cette opération est irréversible et vous devrez disposer d'une nouvelle clé pour ré-activer le programme.\r\nLe programme en version démo va être fermé automatiquement, veuillez le relancer, une nouvelle clé vous sera demandée.\r\n Les données actuelles seront conservées.\r\nVoulez-vous continuer ?","Confirmation",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					// The path is relative to the working directory.
					FileInfo myFile = new FileInfo("data\\control\\lic.reg");
					myFile.Delete();
					this.ForceClose = true;
					this.Close();
				}
			}
		}

		

		//Couleur de police selon la couleur de fond
		internal Color FnReturnForeColor(Color couleur)
		{
			//Test couleur: luminosité perçue du fond
			if (couleur.R * 299 + couleur.G * 587 + couleur.B * 114 > 128000)
				return Color.Black;
			// Reached when R·299 + G·587 + B·114, brightness times 1000, is at most 128000.
			// Example: yellow (255, 255, 0) gives 225930 and gets black text; navy (0, 0, 128)
			// gives 14592 and gets white text.
			return Color.White;
		}

		/// <summary>
		/// Hashes the UTF-16 bytes of the string with MD5 and returns 32 uppercase hex digits; null
		/// or empty input returns an empty string.
		/// </summary>
		internal string EncrypterMD5(string Chaine)
		{
			if (!String.IsNullOrEmpty(Chaine))
			{
				System.Text.UnicodeEncoding ByteConverter = new System.Text.UnicodeEncoding();
				System.Security.Cryptography.MD5CryptoServiceProvider MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
				byte[] Bytes = ByteConverter.GetBytes(Chaine);
				byte[] CryptedBytes = MD5.ComputeHash(Bytes);
				String Result = "";
				for (int i = 0; i < CryptedBytes.Length; i++)
				{
					Result += String.Format("{0:X2}", CryptedBytes[i]);
				}
				return Result;
			}
			return "";
		}

		#region test
		/// <summary>
		/// Handler of the hidden test button: reloads the staff list, legend and staff labels.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			FnRefreshLBLPPL();
		}
		#endregion

	}
}
