using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MineRex{
    #region PPLLabel

    class PPLLabel : Label
    {

        //Variables
        public string PPLID = String.Empty;
        public string workingpplID = String.Empty;

        //Constructeur
        public PPLLabel(string PPLID) {
            this.PPLID = PPLID;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

    }

    #endregion
}
