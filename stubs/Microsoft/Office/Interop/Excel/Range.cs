// Stand-in for Microsoft Excel, a host program that is not rebuilt here: only what
// TransformToExcel calls. It keeps the cells in memory; SaveAs writes them as text, PrintOut
// prints them; formatting, orientation, visibility and quitting are taken and change nothing else.
namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row, Column, LastRow, LastColumn;
        private readonly RangeFont font = new RangeFont();
        private readonly RangeBorders borders = new RangeBorders();

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        // One cell, counted from 1 within this range.
        public object this[object rowIndex, object columnIndex]
        {
            get
            {
                int row = Row + (int)rowIndex - 1;
                int column = Column + (int)columnIndex - 1;
                return new Range(sheet, row, column, row, column);
            }
        }

        public object Value2
        {
            set
            {
                for (int row = Row; row <= LastRow; row++)
                    for (int column = Column; column <= LastColumn; column++)
                        sheet.FnSetValue(row, column, value);
            }
        }

        public Font Font
        {
            get { return font; }
        }

        public Borders Borders
        {
            get { return borders; }
        }
    }
}
