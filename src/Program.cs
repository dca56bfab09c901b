using System;
using System.Windows.Forms;
using System.Security.Principal;


namespace MineRex
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Identifiant unique de l'instance du programme
            using (SingleInstanceApp sia = new SingleInstanceApp("{Silex - Horaire - CALTANORChantier - 2011}"))
            {
                // Only one instance may run; a second start shows a warning and exits at once.
                if (sia.IsRunning())
                {
                    MessageBox.Show("Le programme " + Application.ProductName + " est déjà démarré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    try
                    {
                        
                        // NOrmal flow
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // Any exception that escapes the main window reaches this catch and is
                        // shown in full, after which the program ends. Without a licence the
                        // constructor has already closed, and so disposed, the window.
                        MineRex.MainWindow mainWindow = new MineRex.MainWindow();
                        if (!mainWindow.IsDisposed) Application.Run(mainWindow);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.ToString());
                    }
                }
            }
        }
    }
}
