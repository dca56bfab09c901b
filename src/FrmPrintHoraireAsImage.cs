/*
 * Shows the saved schedule bitmap zoomed in a picture box and, when the user confirms the print
 * dialog, prints it as one landscape page scaled to fit the margins; the print handler draws
 * whatever image the picture box holds.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace MineRex
{
    /// <summary>
    /// Affiche la capture data\print\horaire.bmp et l'imprime
    /// </summary>
    public partial class FrmPrintHoraireAsImage : Form
    {
        public FrmPrintHoraireAsImage()
        {
            // Must come first: it creates PBHoraire, which the next line fills.
            InitializeComponent();
            // Lue en mémoire: le fichier reste libre, la capture suivante le supprime d'abord
            PBHoraire.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes("data\\print\\horaire.bmp")));
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            PrintDocument printDocument = new PrintDocument();
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDocument;
            printDocument.DefaultPageSettings.Landscape = true;
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        // Une page: l'image entière, à l'échelle des marges
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Image horaire = PBHoraire.Image;
            // The smaller ratio keeps the aspect and fits both sides, e.g. margins 1000x750 and
            // image 2000x1000 give 0.5 and 0.75, so 0.5 and 1000x500.
            float scale = Math.Min((float)e.MarginBounds.Width / horaire.Width, (float)e.MarginBounds.Height / horaire.Height);
            e.Graphics.DrawImage(horaire, e.MarginBounds.Left, e.MarginBounds.Top, horaire.Width * scale, horaire.Height * scale);
            e.HasMorePages = false;
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
