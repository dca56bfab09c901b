// Stand-in for Microsoft Excel, a host program that is not rebuilt here: only what
// TransformToExcel calls. It keeps the cells in memory; SaveAs writes them as text, PrintOut
// prints them; formatting, orientation, visibility and quitting are taken and change nothing else.
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        // One row a line, the cells separated by tabs.
        public void SaveAs(string filename)
        {
            File.WriteAllLines(filename, sheet.Lines());
        }

        // The lines go to the default printer, as many to a page as fit.
        public void PrintOut()
        {
            string[] lines = sheet.Lines();
            int next = 0;
            PrintDocument document = new PrintDocument();
            document.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                using (System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericMonospace, 8))
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Length && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++].Replace("\t", "  "), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                }
                e.HasMorePages = next < lines.Length;
            };
            document.Print();
        }

        public void Close(bool saveChanges)
        {
        }
    }
}
