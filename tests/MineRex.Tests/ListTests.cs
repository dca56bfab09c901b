/*
 * Exercises FrmListObjects, the list-and-detail dialog that MainWindow opens for sites, staff,
 * clients and absences. Ui.Dialog runs the action that opens the form and hands the form to a
 * callback. Inside the callback, fields are filled through TBDetail, CBDetail, NumDetail and the
 * DTPSta and DTPSto pickers, and BTAction_Click saves them. Grid rows are opened by calling
 * DGVListObj_CellClick directly through the helpers below. Each test then queries the database
 * through MainWindow for what was saved or deleted, including the workingppl and Absence rows that
 * hang on a deleted site, person or client.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MineRex.Tests
{
    public class ListTests
    {
        /// <summary>
        /// These accessors read the private detail arrays and grid, and the tests pick a field by
        /// its index in the array.
        /// </summary>
        private static TextBox[] Text(FrmListObjects list) { return (TextBox[])Ui.Get(list, "TBDetail"); }
        private static ComboBox[] Combo(FrmListObjects list) { return (ComboBox[])Ui.Get(list, "CBDetail"); }
        private static DataGridView Grid(FrmListObjects list) { return (DataGridView)Ui.Get(list, "DGVListObj"); }

        private static void Dates(FrmListObjects list, DateTime start, DateTime stop)
        {
            ((DateTimePicker)Ui.Get(list, "DTPSta")).Value = start;
            ((DateTimePicker)Ui.Get(list, "DTPSto")).Value = stop;
        }

        // A click on the first list row whose cell column holds text
        private static void Row(FrmListObjects list, int column, string text)
        {
            // First throws when no row holds the text. Convert.ToString turns a null cell into an
            // empty string, so the blank row compares without failing.
            int row = Grid(list).Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == text).Index;
            list.DGVListObj_CellClick(null, new DataGridViewCellEventArgs(column, row));
        }

        // A click on the blank last row, entered first as the grid does
        private static void BlankRow(FrmListObjects list)
        {
            // NewRowIndex is the blank row the grid keeps for new entries. It is -1 when there is
            // none, and then Rows[blank] would throw.
            int blank = Grid(list).NewRowIndex;
            Grid(list).CurrentCell = Grid(list).Rows[blank].Cells[2];
            list.DGVListObj_CellClick(null, new DataGridViewCellEventArgs(2, blank));
        }

        private static void Delete(FrmListObjects list)
        {
            // Ui.Message answers the confirmation box with Yes, so the delete goes ahead with no
            // user.
            Ui.Message(DialogResult.Yes, () => Ui.Click(list, "BTDelete_Click"));
        }

        [Fact]
        public void SitesAreSavedListedSearchedAndDeletedWithTheirBookings()
        {
            using (MainWindow main = Ui.Start())
            {
                // Dupont Jean is the only client, and the grid later shows it first name first.
                main.FnInsertIntoDB("INSERT INTO Client (Nom, Prénom) VALUES ('Dupont', 'Jean')");
                DateTime monday = DateTime.ParseExact(main.TabWeekYYYYMMDD[0], "yyyyMMdd", null);
                int luc = Ui.Person(main, "Luc", "20200101");
                // Garage and Luc's Monday booking on it must survive the deletion at the end.
                int garage = Ui.Site(main, "Garage", main.TabWeekYYYYMMDD[0], main.TabWeekYYYYMMDD[0]);
                Ui.Book(main, garage, luc, main.TabWeekYYYYMMDD[0]);
                main.FnRefreshScreen();
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "TSBChantiers_Click"), list =>
                {
                    Text(list)[2].Text = "Toiture";
                    Combo(list)[0].SelectedIndex = 1;
                    Combo(list)[2].SelectedIndex = 1;
                    ((NumericUpDown[])Ui.Get(list, "NumDetail"))[0].Value = 12345678;
                    Dates(list, monday.AddDays(1), monday.AddDays(2));
                    Ui.Click(list, "BTAction_Click");
                    // Rows[1] is the new site, after Garage. Its start date shows as dd/MM/yyyy,
                    // its client as "Jean Dupont", and combo 2 at index 1 as "Accepté". Column 0
                    // is hidden.
                    DataGridViewRow row = Grid(list).Rows[1];
                    Assert.Equal(monday.AddDays(1).ToString("dd/MM/yyyy"), row.Cells[6].Value);
                    Assert.Equal("Jean Dupont", row.Cells[10].Value);
                    Assert.Equal("Accepté", row.Cells[12].Value);
                    Assert.False(Grid(list).Columns[0].Visible);

                    // Opening the saved row turns the action button to "Enregistrer", so the next
                    // BTAction_Click updates that row instead of adding one.
                    Row(list, 2, "Toiture");
                    Assert.Equal("Enregistrer", ((Button)Ui.Get(list, "BTAction")).Text);
                    Text(list)[2].Text = "Toiture Est";
                    Ui.Click(list, "BTAction_Click");
                    Assert.Equal("12345678", main.FnQueryDB("SELECT Prix FROM Chantier WHERE Nom = 'Toiture Est'"));

                    // The list gives up TopMost while the colour dialog is open, or Mono's dialog can hide under it
                    bool topMost = true;
                    // The predicate picks the first form that is not a FrmListObjects, and the
                    // callback records the list's TopMost while that form is open. After it
                    // closes, TopMost must be true again.
                    Ui.Dialog(form => !(form is FrmListObjects), () => Ui.Click(list, "BTColor_Click"), color => topMost = list.TopMost);
                    Assert.Equal(new[] { false, true }, new[] { topMost, list.TopMost });

                    ToolStripTextBox search = (ToolStripTextBox)Ui.Get(list, "TSBSearch");
                    Assert.True(search.Width >= 100, "search box " + search.Width + " wide");
                    // The grid's BindingSource list is a DataView, so its rows after filtering
                    // count the matches, and the blank new row (IsNew) is left out.
                    DataView shown = (DataView)((BindingSource)Ui.Get(list, "bSource")).List;
                    Func<int> found = () => shown.Cast<DataRowView>().Count(r => !r.IsNew);
                    search.Text = "zinc";
                    int none = found();
                    search.Text = "est";
                    // "zinc" matches nothing. "est" finds only "Toiture Est", so the search
                    // ignores case.
                    Assert.Equal(new[] { 0, 1 }, new[] { none, found() });
                });
                // Closing the list redraws the grid with the new site, and the staff booked
                Assert.Equal("Toiture Est\r\nResp: \r\nPrix: 12345678€", ((LBLChName[])Ui.Get(main, "LBLChantierName"))[1].Text);
                // Luc's booking on Garage is on Monday, day 0. Toiture Est runs Tuesday to
                // Wednesday, so Monday has a single site panel.
                Panel monday0 = ((Panel[])Ui.Get(main, "DailyPanel"))[0];
                Assert.Equal("Luc", monday0.Controls.OfType<ChPanel>().Single().Controls.OfType<PPLLabel>().Single().Text);

                string id = main.FnQueryDB("SELECT ID FROM Chantier WHERE Nom = 'Toiture Est'");
                // A booking outside the shown week is added so the delete must remove it too.
                Ui.Book(main, id, 1, "20240101");
                // The name label opens the list on that site alone, and Delete confirms its
                // removal.
                Ui.Dialog<FrmListObjects>(() => main.LBLChantierName_Click(((LBLChName[])Ui.Get(main, "LBLChantierName"))[1], EventArgs.Empty), Delete);
                Assert.Equal("Garage", main.FnQueryDB("SELECT Nom FROM Chantier"));
                // The one booking left is Garage's, so only the deleted site's bookings went with
                // it.
                Assert.Equal(garage.ToString(), main.FnQueryDB("SELECT IDChantier FROM workingppl"));
            }
        }

        [Fact]
        public void StaffIsSavedWithItsNicknameAndDeletedWithItsBookingsAndAbsences()
        {
            using (MainWindow main = Ui.Start())
            {
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "TSBPerso_Click"), list =>
                {
                    Text(list)[2].Text = "Martin";
                    Text(list)[3].Text = "Luc";
                    Text(list)[4].Text = "";
                    Dates(list, new DateTime(2020, 1, 1), new DateTime(2999, 9, 9));
                    Ui.Click(list, "BTAction_Click");
                    // Field 3 holds "Luc" and field 4 is empty, yet Surnom is saved as "Luc".
                    Assert.Equal("Luc", main.FnQueryDB("SELECT Surnom FROM Personnel WHERE Nom = 'Martin'"));
                    // The start date shows as dd/MM/yyyy in column 6.
                    Assert.Equal("01/01/2020", Grid(list).Rows[0].Cells[6].Value);
                });
                string id = main.FnQueryDB("SELECT ID FROM Personnel");
                Assert.Contains("Luc", ((FlowLayoutPanel)Ui.Get(main, "FLPLegend")).Controls.Cast<Control>().Select(c => c.Text));
                // A booking, an absence and a site the person is responsible for tie three rows to
                // the person. The Absence and Chantiers lists below then show the last two.
                Ui.Book(main, 1, id, "20240101");
                main.FnInsertIntoDB("INSERT INTO Absence (IDPersonnel, YYYYMMDD) VALUES ('" + id + "','20240102')");
                Ui.Site(main, "Toiture", "20240101", "20240105", 1, int.Parse(id));

                // A right click on the legend name opens that person; Absence and Chantiers open
                // their lists, Enregistrer saves, Supprimer removes what hangs on the person.
                PPLLabel legend = ((PPLLabel[])Ui.Get(main, "LBLLegendPPL")).First(l => l != null && l.PPLID == id);
                // Ui.Call calls the private MouseUp handler with a right-button event, and the
                // callback gets the person's list with its details filled.
                Ui.Dialog<FrmListObjects>(() => Ui.Call(main, "LBLLegendPPL_MouseUp", legend, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)), list =>
                {
                    Assert.Equal("Martin", Text(list)[2].Text);
                    // Absence dates show as dd/MM/yyyy in column 2.
                    Ui.Dialog<FrmListObjects>(() => Ui.Click(list, "BTAbsence_Click"), absences =>
                        Assert.Equal("02/01/2024", Grid(absences).Rows[0].Cells[2].Value));
                    Ui.Dialog<FrmListObjects>(() => Ui.Click(list, "BTChantier_Click"), sites =>
                        Assert.Equal("Toiture", Grid(sites).Rows[0].Cells[2].Value));
                    // Changing field 4 and saving updates the nickname of the open person.
                    Text(list)[4].Text = "Lulu";
                    Ui.Click(list, "BTAction_Click");
                    Assert.Equal("Lulu", main.FnQueryDB("SELECT Surnom FROM Personnel"));
                    Delete(list);
                });
                foreach (string table in new[] { "Personnel", "workingppl", "Absence" })
                    Assert.Equal("0", main.FnQueryDB("SELECT COUNT(*) FROM " + table));
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "LBLLegendTitle_Click"), list => Assert.Equal(2, Ui.Get(list, "myOption")));
            }
        }

        [Fact]
        public void ClientsAreSavedAndDeletedWithTheirSitesAndBookings()
        {
            using (MainWindow main = Ui.Start())
            {
                // Autre is not tied to the client created below, so it and its booking must
                // survive that client's deletion.
                int other = Ui.Site(main, "Autre", "20240101", "20240105");
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "TSBClient_Click"), list =>
                {
                    Text(list)[2].Text = "Dupont";
                    Ui.Click(list, "BTAction_Click");
                    // A click on the blank last row turns the detail panel to create mode, and
                    // the client then created is listed
                    Row(list, 2, "Dupont");
                    BlankRow(list);
                    Assert.Equal("Nouveau", ((Button)Ui.Get(list, "BTAction")).Text);
                    Text(list)[2].Text = "Martin";
                    Ui.Click(list, "BTAction_Click");
                    // Opening Martin and then Dupont leaves Dupont open, so the next save updates
                    // Dupont and not Martin.
                    Row(list, 2, "Martin");
                    Row(list, 2, "Dupont");
                    Text(list)[3].Text = "Jean";
                    Ui.Click(list, "BTAction_Click");
                    Assert.Equal("Jean", main.FnQueryDB("SELECT Prénom FROM Client WHERE Nom = 'Dupont'"));
                    // Field 0 holds the open client's ID, used to find its site below.
                    string client = Text(list)[0].Text;

                    // A new site from the client's sites starts with that client
                    Ui.Dialog<FrmListObjects>(() => Ui.Click(list, "BTChantier_Click"), sites =>
                    {
                        // The client combo starts on the entry made of the client ID and a colon.
                        Assert.StartsWith(client + ":", Combo(sites)[0].Text);
                        Text(sites)[2].Text = "Toiture";
                        Ui.Click(sites, "BTAction_Click");
                    });
                    string site = main.FnQueryDB("SELECT ID FROM Chantier WHERE IDClient = " + client);
                    // Both the client's site and Autre get a booking, so the delete must remove
                    // only the first.
                    Ui.Book(main, site, 1, "20240101");
                    Ui.Book(main, other, 1, "20240101");
                    Delete(list);
                });
                // Martin remains, and only Dupont's site and its booking went with Dupont.
                Assert.Equal("Martin", main.FnQueryDB("SELECT Nom FROM Client"));
                Assert.Equal("Autre", main.FnQueryDB("SELECT Nom FROM Chantier"));
                Assert.Equal(other.ToString(), main.FnQueryDB("SELECT IDChantier FROM workingppl"));
            }
        }

        [Fact]
        public void AnAbsenceIsSavedAsOneRowADayReplacingThatRange()
        {
            using (MainWindow main = Ui.Start())
            {
                int luc = Ui.Person(main, "Luc", "20200101");
                // 6 March lies inside the range about to be saved, and 20 March lies outside it.
                main.FnInsertIntoDB("INSERT INTO Absence (IDPersonnel, YYYYMMDD, Motif) VALUES ('" + luc + "','20240306','Ancien')");
                main.FnInsertIntoDB("INSERT INTO Absence (IDPersonnel, YYYYMMDD, Motif) VALUES ('" + luc + "','20240320','Garde')");
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "TSBAbs_Click"), list =>
                {
                    Combo(list)[0].SelectedIndex = 1;
                    Text(list)[1].Text = "Congé";
                    Dates(list, new DateTime(2024, 3, 5), new DateTime(2024, 3, 7));
                    Ui.Click(list, "BTAction_Click");
                    // Saving 5 to 7 March writes one row per day, replaces the 6 March row and
                    // leaves 20 March alone. LIMIT 1 OFFSET i reads the dates one at a time in
                    // order.
                    Assert.Equal("20240305,20240306,20240307,20240320", string.Join(",",
                        Enumerable.Range(0, 4).Select(i => main.FnQueryDB("SELECT YYYYMMDD FROM Absence ORDER BY YYYYMMDD LIMIT 1 OFFSET " + i))));
                    Assert.Equal("0", main.FnQueryDB("SELECT COUNT(*) FROM Absence WHERE Motif = 'Ancien'"));
                    // Column 2 holds the date as dd/MM/yyyy, column 3 the person and column 4
                    // "Jour Complet" for the new rows.
                    DataGridViewRow first = Grid(list).Rows.Cast<DataGridViewRow>().First(r => "05/03/2024".Equals(r.Cells[2].Value));
                    Assert.Equal("Jour Complet", first.Cells[4].Value);
                    Assert.Equal("Luc", first.Cells[3].Value);

                    // Opening 20 March and saving sets its Remarque. Delete then removes that row
                    // only, which leaves the three rows from 5 to 7 March.
                    Row(list, 2, "20/03/2024");
                    Text(list)[2].Text = "Fils";
                    Ui.Click(list, "BTAction_Click");
                    Assert.Equal("Fils", main.FnQueryDB("SELECT Remarque FROM Absence WHERE YYYYMMDD = '20240320'"));
                    Delete(list);
                    Assert.Equal("3", main.FnQueryDB("SELECT COUNT(*) FROM Absence"));
                });

                // The person's own absences, from the staff list's Absence button: a row opened,
                // then the blank row, gives a new absence for that person
                Ui.Dialog<FrmListObjects>(() => Ui.Click(main, "TSBPerso_Click"), staff =>
                {
                    // Luc is opened first so the absence list belongs to Luc. The new absence made
                    // from its blank row goes to Luc, as the final query checks.
                    Row(staff, 2, "Luc");
                    Ui.Dialog<FrmListObjects>(() => Ui.Click(staff, "BTAbsence_Click"), list =>
                    {
                        Row(list, 2, "05/03/2024");
                        BlankRow(list);
                        Text(list)[1].Text = "Stage";
                        Dates(list, new DateTime(2024, 4, 1), new DateTime(2024, 4, 1));
                        Ui.Click(list, "BTAction_Click");
                    });
                });
                Assert.Equal(luc.ToString(), main.FnQueryDB("SELECT IDPersonnel FROM Absence WHERE Motif = 'Stage'"));
            }
        }
    }
}
