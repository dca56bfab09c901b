using System.Windows.Forms;

namespace MineRex
{
    // Fenêtre de test, ouverte par le bouton caché toolStripButton1
    public class FrmTest : Form
    {
    }
}
