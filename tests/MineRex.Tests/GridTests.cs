/*
 * Drives MainWindow's weekly grid. Rows are seeded with Ui.Person, Ui.Site and Ui.Book,
 * FnRefreshScreen redraws the grid, and the tests read the private DailyPanel, LBLChantierName and
 * FLPLegend members through Ui.Get. The site panels of a day are the children of that day's panel
 * whose names start with "CP|", and the legend is the list of texts of FLPLegend's controls. The
 * second test moves the shown period with the arrow handlers. It compares the first entry of
 * TabWeekYYYYMMDD with the Monday it computes itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MineRex.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Day 0 is the first day shown. The "CP|" prefix leaves out any other control in the day
        /// panel.
        /// </summary>
        private static Control[] SitePanels(MainWindow main, int day)
        {
            Panel[] daily = (Panel[])Ui.Get(main, "DailyPanel");
            return daily[day].Controls.Cast<Control>().Where(c => c.Name.StartsWith("CP|")).ToArray();
        }

        private static string[] Legend(MainWindow main)
        {
            return ((FlowLayoutPanel)Ui.Get(main, "FLPLegend")).Controls.Cast<Control>().Select(c => c.Text).ToArray();
        }

        [Fact]
        public void TheWeekShowsAcceptedSitesTheirStaffAndTheActiveLegend()
        {
            using (MainWindow main = Ui.Start())
            {
                string[] days = main.TabWeekYYYYMMDD;
                // The period starts on a Monday, so days[0] to days[5] run Monday to Saturday in
                // the checks below.
                Assert.Equal(DayOfWeek.Monday, DateTime.ParseExact(days[0], "yyyyMMdd", null).DayOfWeek);
                int luc = Ui.Person(main, "Luc", days[0]);
                // Parti's dates ended in 2000, so that person must not reach the legend.
                Ui.Person(main, "Parti", "20000101", "20000102");
                // The fifth argument is 1 for Toiture and 0 for Devis. Devis covers the whole week
                // but must show on no day.
                int site = Ui.Site(main, "Toiture", days[1], days[3], 1, luc, 1000);
                Ui.Site(main, "Devis", days[0], days[5], 0, luc, 500);
                Ui.Book(main, site, luc, days[2]);
                main.FnRefreshScreen();

                // Only days 1 to 3, Toiture's Tuesday to Thursday, hold a panel.
                for (int day = 0; day < 6; day++)
                    Assert.Equal(day >= 1 && day <= 3 ? 1 : 0, SitePanels(main, day).Length);
                LBLChName[] names = (LBLChName[])Ui.Get(main, "LBLChantierName");
                // The name label joins the site name, the responsible person and the price in
                // euros with CRLF.
                Assert.Equal("Toiture\r\nResp: Luc\r\nPrix: 1000€", names[0].Text);
                Assert.Equal(new[] { "Personnel", "Luc" }, Legend(main));
                // Luc is booked on Wednesday only, so that panel holds one PPLLabel and Tuesday's
                // holds none.
                PPLLabel booked = SitePanels(main, 2)[0].Controls.OfType<PPLLabel>().Single();
                Assert.Equal("Luc", booked.Text);
                Assert.Empty(SitePanels(main, 1)[0].Controls.OfType<PPLLabel>());

                // Five sites, at most three on one day: each panel ends inside its day
                for (int first = 0; first < 4; first++)
                    Ui.Site(main, "S" + first, days[first / 2 * 3], days[first / 2 * 3 + 2]);
                // first / 2 * 3 gives 0, 0, 3, 3, so S0 and S1 run days 0 to 2 and S2 and S3 run
                // days 3 to 5. With Toiture on days 1 to 3, days 1, 2 and 3 each hold three
                // panels.
                main.FnRefreshScreen();
                Panel[] daily = (Panel[])Ui.Get(main, "DailyPanel");
                for (int day = 0; day < 6; day++)
                    Assert.All(SitePanels(main, day), panel => Assert.True(panel.Bottom <= daily[day].Height, panel.Name));
                // Eleven sites in the period, eight of them on Friday
                for (int more = 0; more < 6; more++)
                    Ui.Site(main, "T" + more, days[4], days[4]);
                main.FnRefreshScreen();
                // Friday holds S2, S3 and T0 to T5, eight panels.
                Assert.Equal(8, SitePanels(main, 4).Length);

                // Option 2 turned off drops the price line from the name label at the next
                // refresh.
                main.FnUpdateDB("UPDATE Options SET Checked=False  WHERE ID = 2");
                main.FnRefreshScreen();
                Assert.Equal("Toiture\r\nResp: Luc", names[0].Text);

                // A click on the name opens that site alone
                Ui.Dialog<FrmListObjects>(() => main.LBLChantierName_Click(names[0], EventArgs.Empty), list =>
                    Assert.Equal("Toiture", ((TextBox[])Ui.Get(list, "TBDetail"))[2].Text));
            }
        }

        [Fact]
        public void TheArrowsMoveByPeriodsAndMonthsAndOComesBack()
        {
            using (MainWindow main = Ui.Start())
            {
                // monday is the first day shown at start, and shown reads the first day again
                // after each click.
                DateTime monday = DateTime.ParseExact(main.TabWeekYYYYMMDD[0], "yyyyMMdd", null);
                Func<DateTime> shown = () => DateTime.ParseExact(main.TabWeekYYYYMMDD[0], "yyyyMMdd", null);
                // DayOfWeek counts Sunday as 0, so (d + 6) % 7 is 0 for Monday and 6 for Sunday. A
                // Wednesday (3) goes back 2 days to its Monday.
                Func<DateTime, DateTime> weekOf = d => d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
                // Suivant starts next Monday and Prochain runs next Tuesday to Wednesday, so
                // neither shows before the period moves forward a week.
                Ui.Person(main, "Suivant", monday.AddDays(7).ToString("yyyyMMdd"));
                Ui.Site(main, "Prochain", monday.AddDays(8).ToString("yyyyMMdd"), monday.AddDays(9).ToString("yyyyMMdd"));
                main.FnRefreshScreen();
                Assert.Equal(new[] { "Personnel" }, Legend(main));

                Ui.Click(main, "BTNextWeek_Click");
                Assert.Equal(monday.AddDays(7), shown());
                Assert.Equal(new[] { "Personnel", "Suivant" }, Legend(main));
                // Day 1 of the next week is Prochain's Tuesday.
                Assert.Single(SitePanels(main, 1));
                Ui.Click(main, "BTPrevWeek_Click");
                Assert.Equal(monday, shown());
                Assert.Empty(SitePanels(main, 1));

                DateTime first = new DateTime(monday.Year, monday.Month, 1).AddMonths(1);
                // When the 1st of next month falls in the week already shown, the test expects the
                // button to reach the month after.
                if (weekOf(first) == monday) first = first.AddMonths(1);
                Ui.Click(main, "BTNextMonth_Click");
                // Next month shows the week holding that 1st, and previous month shows the week
                // holding the 1st before it.
                Assert.Equal(weekOf(first), shown());
                Ui.Click(main, "BTPrevMonth_Click");
                Assert.Equal(weekOf(first.AddMonths(-1)), shown());
                Ui.Click(main, "BTToday_Click");
                // Today comes back to the week holding today's date.
                Assert.Equal(weekOf(DateTime.Today), shown());
            }
        }
    }
}
