using System.Windows.Forms;

namespace MineRex
{
    /// <summary>
    /// A flow panel that remembers which site it shows and paints with double buffering to limit
    /// flicker.
    /// </summary>
    class ChPanel : FlowLayoutPanel
    {

        // Definition de l'ID dans la table Working PPL
        public string IDChantier = string.Empty;

        /// <summary>
        /// Constructor of chPanel
        /// </summary>
        /// <param name="IDChantier">ID du chantier</param>
        public ChPanel(string IDChantier)
        {
            // Copie du paramètre
            this.IDChantier = IDChantier;

            // On initialise le double buffered flowlayout
            this.DoubleBuffered = true;
            // UserPaint and AllPaintingInWmPaint are needed for OptimizedDoubleBuffer to take
            // effect; UpdateStyles then applies them.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
