// Stand-in for Microsoft Excel, a host program that is not rebuilt here: only what
// TransformToExcel calls. It keeps the cells in memory; SaveAs writes them as text, PrintOut
// prints them; formatting, orientation, visibility and quitting are taken and change nothing else.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private readonly List<List<string>> rows = new List<List<string>>();
        private readonly PageSetup pageSetup = new PageSetup();

        public PageSetup PageSetup
        {
            get { return pageSetup; }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        public Range get_Range(object cell1, object cell2)
        {
            Range first = (Range)cell1;
            Range last = (Range)cell2;
            return new Range(this, first.Row, first.Column, last.Row, last.Column);
        }

        internal void FnSetValue(int row, int column, object value)
        {
            while (rows.Count < row)
                rows.Add(new List<string>());
            List<string> cells = rows[row - 1];
            while (cells.Count < column)
                cells.Add(string.Empty);
            cells[column - 1] = Convert.ToString(value);
        }

        internal string[] Lines()
        {
            return rows.ConvertAll(cells => string.Join("\t", cells)).ToArray();
        }
    }
}
