/*
 * A label that carries a site identifier and paints itself double-buffered.
 */
using System;
using System.Windows.Forms;

namespace MineRex{
    #region LBLChName

    class LBLChName : Label
    {

        //Variables
        public string IDChantier = String.Empty;

        //Constructeur
        public LBLChName(string IDChantier) {
            this.IDChantier = IDChantier;
            this.DoubleBuffered = true;
            // All painting then happens in WM_PAINT into a buffer; UpdateStyles applies the styles
            // now.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

    }

    #endregion
}
