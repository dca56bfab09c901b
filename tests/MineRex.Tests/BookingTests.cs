using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MineRex.Tests
{
    public class BookingTests
    {
        private static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        private static readonly MouseEventArgs Right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);

        // A left click on the person's legend name, then the new label dragged onto the site
        // panel of that day in the given row and dropped.
        private static PPLLabel Drop(MainWindow main, int person, int day, int row = 0)
        {
            PPLLabel legend = ((PPLLabel[])Ui.Get(main, "LBLLegendPPL")).First(l => l != null && !l.IsDisposed && l.PPLID == person.ToString());
            Ui.Call(main, "LBLLegendPPL_MouseUp", legend, Left);
            PPLLabel label = ((PPLLabel[])Ui.Get(main, "PeopleLabel"))[(int)Ui.Get(main, "NbrPeopleLabel") - 1];
            Ui.Call(main, "MovableObjMouseDOWN", label, Left);
            Panel daily = ((Panel[])Ui.Get(main, "DailyPanel"))[day];
            Control site = daily.Controls.Cast<Control>().Where(c => c.Name.StartsWith("CP|")).OrderBy(c => c.Top).ElementAt(row);
            label.Location = new Point(daily.Left + site.Left + 5, daily.Top + site.Top + 5);
            Ui.Call(main, "MovableObjMouseUP", label, Left);
            return label;
        }

        // The label taken up, moved by the pointer by (x, y) and released
        private static void Move(MainWindow main, PPLLabel label, int x, int y)
        {
            Ui.Call(main, "MovableObjMouseDOWN", label, Left);
            Ui.Call(main, "MovableObjMouseMOVE", label, new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            Ui.Call(main, "MovableObjMouseUP", label, Left);
        }

        private static string Bookings(MainWindow main)
        {
            return main.FnQueryDB("SELECT COUNT(*) FROM workingppl");
        }

        [Fact]
        public void ADropBooksAfterItsChecksAndAPickUpUnbooks()
        {
            using (MainWindow main = Ui.Start())
            {
                // Shown as the program shows it: a pick-up reads the label's place on the screen
                main.Show();
                string[] days = main.TabWeekYYYYMMDD;
                main.NbrDaysPerWeek = 7;
                int luc = Ui.Person(main, "Luc", days[0]);
                int paul = Ui.Person(main, "Paul", days[3]);
                int site = Ui.Site(main, "Toiture", days[0], days[6]);
                main.FnInsertIntoDB("INSERT INTO Absence (IDPersonnel, YYYYMMDD, Personne, IDPeriode, Motif, Remarque) VALUES ('" + luc + "','" + days[2] + "','Luc','1','Malade','')");
                main.FnRefreshScreen();

                PPLLabel booked = Drop(main, luc, 1);
                string row = " FROM workingppl WHERE ID = " + booked.workingpplID;
                Assert.Equal(new[] { site.ToString(), luc.ToString(), days[1] },
                    new[] { main.FnQueryDB("SELECT IDChantier" + row), main.FnQueryDB("SELECT IDPersonnel" + row), main.FnQueryDB("SELECT YYYYMMDD" + row) });
                Assert.IsType<ChPanel>(booked.Parent);

                // Sunday, a day before Paul starts, Luc's absence and Luc's second booking that
                // day, each refused, leave the label in the staff bar.
                Assert.Equal("Attention", Ui.Message(DialogResult.OK, () => Drop(main, luc, 6)));
                Assert.Equal("Attention", Ui.Message(DialogResult.OK, () => Drop(main, paul, 1)));
                Assert.Equal("Attention", Ui.Message(DialogResult.No, () => Drop(main, luc, 2)));
                PPLLabel again = null;
                Assert.Equal("Attention", Ui.Message(DialogResult.No, () => again = Drop(main, luc, 1)));
                Assert.Equal("1", Bookings(main));
                Assert.Equal("", again.workingpplID);
                Assert.IsNotType<ChPanel>(again.Parent);

                // A booking accepted on the absence day; the first one moved by the pointer to the
                // same site two days on, then dragged off the sites; then one right-clicked away
                Ui.Message(DialogResult.Yes, () => Drop(main, luc, 2));
                Assert.Equal("2", Bookings(main));
                Panel[] daily = (Panel[])Ui.Get(main, "DailyPanel");
                Move(main, booked, daily[3].Left - daily[1].Left, 0);
                Assert.Equal(new[] { "2", days[3] }, new[] { Bookings(main), main.FnQueryDB("SELECT YYYYMMDD FROM workingppl WHERE ID = " + booked.workingpplID) });
                Move(main, booked, -daily[3].Right, 0);
                Assert.Equal("1", Bookings(main));
                main.FnRefreshScreen();
                PPLLabel last = ((PPLLabel[])Ui.Get(main, "PeopleLabel"))[0];
                Ui.Call(main, "MovableObjMouseDOWN", last, Right);
                Assert.Equal("0", Bookings(main));
                // The label goes at the release: under Mono a label gone at the press leaves
                // later left clicks dead.
                Assert.False(last.IsDisposed);
                Ui.Call(main, "MovableObjMouseUP", last, Right);
                Assert.True(last.IsDisposed);

                // A drop on the lower of two wide sites, where the label flows beside a third
                // person, books that site alone and asks nothing
                int dalle = Ui.Site(main, "Dalle", days[0], days[6]);
                for (int other = 0; other < 3; other++)
                    Ui.Book(main, dalle, luc, days[4]);
                ((Control)Ui.Get(main, "MainPanel")).Width = 3500;
                main.FnRefreshScreen();
                string asked = null;
                PPLLabel lower = null;
                Ui.Dialog(form => form.GetType().Name == "MessageBoxForm", () => lower = Drop(main, paul, 4, 1), box => asked = box.Text, false);
                string paulRow = " FROM workingppl WHERE IDPersonnel = " + paul;
                Assert.Equal(new[] { null, "1", dalle.ToString(), dalle.ToString() },
                    new[] { asked, main.FnQueryDB("SELECT COUNT(*)" + paulRow), main.FnQueryDB("SELECT IDChantier" + paulRow), (lower.Parent as ChPanel)?.IDChantier });
            }
        }
    }
}
