// Stand-in for Microsoft Excel, a host program that is not rebuilt here: only what
// TransformToExcel calls. It keeps the cells in memory; SaveAs writes them as text, PrintOut
// prints them; formatting, orientation, visibility and quitting are taken and change nothing else.
namespace Microsoft.Office.Interop.Excel
{
    public class RangeBorder : Border
    {
        public object Weight { get; set; }
    }
}
