/*
 * Checks MainWindow's database calls FnQueryDB, FnInsertIntoDB, FnInitDB, FnUpdateDB,
 * FnQueryDBBool and FnDeleteFromDB against a database that starts empty. Ui.Start() opens a window
 * on a new database, and Ui.Start(false) opens a second one on the database the first block left.
 * The restart keeps rows and leaves a ".bak" file beside Ui.DbPath. FnQueryDB hands values back as
 * text, so counts are compared with "0" and "3".
 */
using System.IO;
using Xunit;

namespace MineRex.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void AFirstStartCreatesTheDatabaseAndARestartKeepsIt()
        {
            using (MainWindow main = Ui.Start())
            {
                // Every data table starts empty, while Options is seeded with three named rows,
                // IDs 1 to 3.
                foreach (string table in new[] { "Chantier", "Absence", "Client", "Personnel", "workingppl" })
                    Assert.Equal("0", main.FnQueryDB("SELECT COUNT(*) FROM " + table));
                Assert.Equal("3", main.FnQueryDB("SELECT COUNT(*) FROM Options"));
                Assert.Equal("NbrDaysPerWeek", main.FnQueryDB("SELECT Nom FROM Options WHERE ID = 1"));
                Assert.Equal("ShowPriceOnMainScreen", main.FnQueryDB("SELECT Nom FROM Options WHERE ID = 2"));
                Assert.Equal("ShowPriceOnListing", main.FnQueryDB("SELECT Nom FROM Options WHERE ID = 3"));
                // FnInsertIntoDB returns the new row's ID, so the first client in an empty table
                // gets 1.
                Assert.Equal(1, main.FnInsertIntoDB("INSERT INTO Client (Nom) VALUES ('Dupont')"));
            }
            using (MainWindow main = Ui.Start(false))
            {
                Assert.True(File.Exists(Ui.DbPath + ".bak"));
                Assert.Equal("Dupont", main.FnQueryDB("SELECT Nom FROM Client"));
                // The restart keeps the client and does not seed Options a second time, so the
                // count stays 3.
                Assert.Equal("3", main.FnQueryDB("SELECT COUNT(*) FROM Options"));
            }
        }

        [Fact]
        public void AnOlderDatabaseGetsTheNewColumns()
        {
            using (MainWindow main = Ui.Start())
            {
                // FnInitDB returns true when a statement runs and false when it fails, as the
                // select on the dropped Reste shows. Dropping two columns gives a database from
                // before they existed.
                Assert.True(main.FnInitDB("ALTER TABLE [Personnel] DROP COLUMN [AdresseVille]"));
                Assert.True(main.FnInitDB("ALTER TABLE [Chantier] DROP COLUMN [Reste]"));
                Assert.False(main.FnInitDB("SELECT Reste FROM Chantier"));
            }
            using (MainWindow main = Ui.Start(false))
            {
                // After the restart both dropped columns answer again, so startup adds missing
                // columns to an existing database.
                Assert.True(main.FnInitDB("SELECT AdresseVille FROM Personnel"));
                Assert.True(main.FnInitDB("SELECT Reste FROM Chantier"));
            }
        }

        // @@Identity gives the new row's ID as Int32, and AUTOINCREMENT never reuses a deleted one;
        // BIT comes back as Boolean, and True/False in SQL are booleans.
        [Fact]
        public void IdsAndValuesComeBackWithJetTypes()
        {
            using (MainWindow main = Ui.Start())
            {
                Assert.Equal(1, main.FnInsertIntoDB("INSERT INTO Client (Nom) VALUES ('A')"));
                Assert.Equal(2, main.FnInsertIntoDB("INSERT INTO Client (Nom) VALUES ('B')"));
                main.FnDeleteFromDB("DELETE FROM Client WHERE ID = 2");
                Assert.Equal(3, main.FnInsertIntoDB("INSERT INTO Client (Nom) VALUES ('C')"));
                // Option 2 starts checked, and FnQueryDBBool reads the BIT as a bool.
                Assert.True(main.FnQueryDBBool("SELECT Checked from Options WHERE ID = 2"));
                main.FnUpdateDB("UPDATE Options SET Checked=False  WHERE ID = 2");
                Assert.False(main.FnQueryDBBool("SELECT Checked from Options WHERE ID = 2"));
            }
        }
    }
}
