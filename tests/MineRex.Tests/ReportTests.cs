/*
 * Checks the reports MainWindow opens: the overview's day boxes, the statistics text and its
 * export, the weekly Excel listing, the config dialog, and the form that shows the saved screen
 * capture. Each report is opened through its toolbar handler with Ui.Dialog, or called directly on
 * the main window. The results are read back from the report's controls or from the tab-separated
 * ".xls" files it writes. The config test restarts with Ui.Start(false) to see that the number of
 * days shown is kept.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MineRex.Tests
{
    public class ReportTests
    {
        [Fact]
        public void TheOverviewHasABoxADayWithItsSites()
        {
            using (MainWindow main = Ui.Start())
            {
                // The fifth argument is 0 here, yet the overview still lists Toiture.
                Ui.Site(main, "Toiture", "20240304", "20240306", 0);
                Ui.Dialog<FrmOverView>(() => Ui.Click(main, "TSBOverView_Click"), overview =>
                {
                    ((DateTimePicker)Ui.Get(overview, "DTPSta")).Value = new DateTime(2024, 3, 1);
                    ((DateTimePicker)Ui.Get(overview, "DTPSto")).Value = new DateTime(2024, 3, 11);
                    Ui.Click(overview, "BTGen_Click");
                    Control[] boxes = ((FlowLayoutPanel)Ui.Get(overview, "FLPOverView")).Controls.Cast<Control>().ToArray();
                    // Box 4 holds 5 March, so the boxes run one a day from the 1st and ten boxes
                    // cover 1 to 10 March.
                    Assert.Equal(10, boxes.Length);
                    Assert.Equal(new[] { "05/03\r\n2024", "Toiture" }, boxes[4].Controls.Cast<Control>().Select(c => c.Text));
                    Assert.Single(boxes[6].Controls);
                    // Box 2 is 3 March 2024, a Sunday. It is grey and holds only its date label.
                    Assert.Equal(Color.DarkGray, boxes[2].BackColor);
                    Assert.Single(boxes[2].Controls);
                    // Controls[1] of box 3 is Toiture's label on 4 March, and raising its OnClick
                    // opens that site's list.
                    Ui.Dialog<FrmListObjects>(() => Ui.Call(boxes[3].Controls[1], "OnClick", EventArgs.Empty), list =>
                        Assert.Equal("Toiture", ((TextBox[])Ui.Get(list, "TBDetail"))[2].Text));

                    // Sixteen sites on one day: the box shows the fifteen it has room for
                    for (int more = 0; more < 15; more++)
                        Ui.Site(main, "S" + more, "20240305", "20240305");
                    Ui.Click(overview, "BTGen_Click");
                    // The sixteen controls are the date label and fifteen site labels, though
                    // sixteen sites fall on 5 March.
                    Assert.Equal(16, ((FlowLayoutPanel)Ui.Get(overview, "FLPOverView")).Controls[4].Controls.Count);
                });
            }
        }

        private static string[] Cells(string line)
        {
            // Splitting at colons and tabs and dropping spaces makes the check ignore padding.
            return line.Split(':', '\t').Select(c => c.Replace(" ", "")).ToArray();
        }

        // Site 1000 from the 1st to the 10th, worked on 3 days (twice on one); site 500 never worked
        [Fact]
        public void StatisticsGivePricePerWorkedDayAndGoToExcel()
        {
            using (MainWindow main = Ui.Start())
            {
                // Alpha runs 1 to 10 March at 1000 with 1 as its fifth argument, and Beta runs 1
                // to 3 March at 500 with 0.
                int alpha = Ui.Site(main, "Alpha", "20240301", "20240310", 1, 0, 1000);
                Ui.Site(main, "Beta", "20240301", "20240303", 0, 0, 500);
                Ui.Book(main, alpha, 1, "20240302");
                Ui.Book(main, alpha, 2, "20240302");
                Ui.Book(main, alpha, 1, "20240305");
                Ui.Book(main, alpha, 1, "20240308");
                Ui.Dialog<FrmStats>(() => Ui.Click(main, "TSBStats_Click"), stats =>
                {
                    string text = ((TextBox)Ui.Get(stats, "TBListing")).Text;
                    string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    int header = Array.FindIndex(lines, l => l.StartsWith("Chantier"));
                    int a = Array.FindIndex(lines, l => l.StartsWith("Alpha"));
                    int b = Array.FindIndex(lines, l => l.StartsWith("Beta"));
                    Assert.True(header < a && a < b && b < Array.IndexOf(lines, "Légende"));
                    // The third cell is the span of the dates: 10 - 1 = 9 and 3 - 1 = 2. The two
                    // bookings on the 2nd count as one worked day, so Alpha has 3, and 1000 / 3
                    // gives 333. With no worked day, Beta's per-day figure is its whole price.
                    Assert.Equal(new[] { "Alpha", "1000€", "9", "3", "333" }, Cells(lines[a]));
                    Assert.Equal(new[] { "Beta", "500€", "2", "0", "500" }, Cells(lines[b]));

                    Ui.Click(stats, "TSBOpenExcel_Click");
                    string today = DateTime.Now.ToString("yyyyMMdd");
                    // The export is named from today's date twice. It holds the same lines as the
                    // text box, tab-separated, so Alpha is at index a there too.
                    string[] rows = File.ReadAllLines(Application.StartupPath + "\\ListingStatistiques" + today + "_" + today + ".xls");
                    Assert.Equal(lines.Length, rows.Length);
                    Assert.Equal(new[] { "Alpha", "1000€", "9", "3", "333" }, rows[a].Split('\t'));
                });
            }
        }

        [Fact]
        public void TheExcelButtonListsThePeriodsSitesAndStaff()
        {
            using (MainWindow main = Ui.Start())
            {
                string[] days = main.TabWeekYYYYMMDD;
                int luc = Ui.Person(main, "Luc", days[0]);
                int paul = Ui.Person(main, "Paul", days[0]);
                int alpha = Ui.Site(main, "Alpha", days[0], days[2], 1, luc, 1000);
                Ui.Site(main, "Beta", days[1], days[5], 1, luc, 200);
                Ui.Book(main, alpha, luc, days[1]);
                Ui.Book(main, alpha, paul, days[1]);
                main.FnRefreshScreen();
                // The listing file is named from the first and last shown days.
                string file = "data\\xls\\Listing" + days[0] + "_" + days[5] + ".xls";

                Ui.Click(main, "TSBExcel_Click");
                string[] lines = File.ReadAllLines(file);
                // The header is "Chantier" and then, for each day, its weekday name and
                // FnReturnDateFormat date.
                Assert.Equal("Chantier\t" + string.Join("\t", Enumerable.Range(0, 6).Select(d => main.TabWeekdddd[d] + " " + main.FnReturnDateFormat(days[d]))), lines[0]);
                // Each site line gives the name, " - " and the price, then one cell per day with
                // the staff booked joined by ", ". Alpha's bookings fall in day 1's cell, and
                // Beta's cells are all empty.
                Assert.Equal(new[] { "Alpha - 1000€\t\tLuc, Paul\t\t\t\t", "Beta - 200€\t\t\t\t\t\t" }, lines.Skip(1));

                // Option 3 turned off leaves the name cell with no price.
                main.FnUpdateDB("UPDATE Options SET Checked=False  WHERE ID = 3");
                Ui.Click(main, "TSBExcel_Click");
                Assert.StartsWith("Alpha\t", File.ReadAllLines(file)[1]);
            }
        }

        [Fact]
        public void ConfigSetsTheDaysShownAndThePrices()
        {
            using (MainWindow main = Ui.Start())
            {
                Ui.Site(main, "Alpha", main.TabWeekYYYYMMDD[0], main.TabWeekYYYYMMDD[0]);
                main.FnRefreshScreen();
                Ui.Dialog<FrmConfig>(() => Ui.Click(main, "TSBCFG_Click"), config =>
                {
                    ((NumericUpDown)Ui.Get(config, "NumNbrDays")).Value = 9;
                    ((CheckBox)Ui.Get(config, "ShowPriceOnMainScreen")).Checked = false;
                    ((CheckBox)Ui.Get(config, "ShowPriceOnListing")).Checked = false;
                    Ui.Click(config, "TSBOK_Click");
                });
                Assert.False(main.FnQueryDBBool("SELECT Checked from Options WHERE ID = 2"));
                Assert.False(main.FnQueryDBBool("SELECT Checked from Options WHERE ID = 3"));
                Panel grid = (Panel)((SplitContainer)Ui.Get(main, "SCMain")).Panel2;
                // The day panels, named "DP|", count the days shown. Nine after saving, and nine
                // again after the restart, means the count is stored.
                Assert.Equal(9, grid.Controls.Cast<Control>().Count(c => c.Name.StartsWith("DP|")));
                Assert.Equal("Alpha\r\nResp: ", ((LBLChName[])Ui.Get(main, "LBLChantierName"))[0].Text);
            }
            using (MainWindow main = Ui.Start(false))
            {
                Panel grid = (Panel)((SplitContainer)Ui.Get(main, "SCMain")).Panel2;
                Assert.Equal(9, grid.Controls.Cast<Control>().Count(c => c.Name.StartsWith("DP|")));
            }
        }

        [Fact]
        public void FotoShowsTheSavedCapture()
        {
            string capture = "data\\print\\horaire.bmp";
            // NewDirOk is called before the bitmap is saved into data\print.
            new checkdir().NewDirOk();
            using (Bitmap bitmap = new Bitmap(123, 45))
                bitmap.Save(capture);
            Ui.Dialog<FrmPrintHoraireAsImage>(() => new FrmPrintHoraireAsImage().ShowDialog(), form =>
            {
                // The picture box shows the saved capture at its 123 by 45 size.
                Assert.Equal(new Size(123, 45), ((PictureBox)Ui.Get(form, "PBHoraire")).Image.Size);
                // The capture is deleted inside the callback, so the test leaves no file behind.
                File.Delete(capture);
                Ui.Click(form, "TSBClose_Click");
                Assert.False(form.Visible);
            });
        }
    }
}
