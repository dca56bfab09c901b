using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace MineRex
{
    /// <summary>
    /// Class
    /// Transfert d'un texte dans un classeur Excel
    /// </summary>
    class TransformToExcel
    {
        /// <summary>
        /// Une ligne du texte par rangée de la première feuille, coupée aux ':' en colonnes.
        /// pageOption est l'orientation de la page (1 portrait, 2 paysage); frame encadre les
        /// rangées firstRow à lastRow sur les colonnes 1 à lastColumn.
        /// </summary>
        public TransformToExcel(string path, string file, string text, bool printReport, bool saveReport, int pageOption, bool frame, int firstRow, int lastRow, int lastColumn)
        {
            // On démarre Excel avec un classeur vide
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlSheet = (Excel.Worksheet)xlBook.ActiveSheet;
            xlSheet.PageSetup.Orientation = (Excel.XlPageOrientation)pageOption;

            // On écrit chaque ligne, une cellule par morceau entre les ':'
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int row = 0; row < lines.Length; row++)
            {
                string[] cells = lines[row].Split(':');
                for (int column = 0; column < cells.Length; column++)
                {
                    ((Excel.Range)xlSheet.Cells[row + 1, column + 1]).Value2 = cells[column].Trim();
                }
            }

            // Cadre du tableau, sa première rangée en gras avec un bord inférieur plus épais
            if (frame)
            {
                Excel.Range table = xlSheet.get_Range(xlSheet.Cells[firstRow, 1], xlSheet.Cells[lastRow, lastColumn]);
                table.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                table.Borders.Weight = Excel.XlBorderWeight.xlThin;
                Excel.Range header = xlSheet.get_Range(xlSheet.Cells[firstRow, 1], xlSheet.Cells[firstRow, lastColumn]);
                header.Font.Bold = true;
                header.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            }

            // On enregistre et on montre le classeur
            if (saveReport)
            {
                xlBook.SaveAs(path + "\\" + file + ".xls");
                xlApp.Visible = true;
            }

            // On imprime puis on quitte Excel sans enregistrer
            if (printReport)
            {
                xlBook.PrintOut();
                xlBook.Close(false);
                xlApp.Quit();
            }
        }
    }
}
