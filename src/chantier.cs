/*
 * Holds one worksite's ID, name, start and end date strings, price, responsible person and a fixed
 * array of 999 task slots. The constructor takes only the ID and name from its arguments and fills
 * the other fields with fixed defaults.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace MineRex{
    class chantier {
        // Variables 
        public string ID;
        public string Nom;
        public string STARTDATE;
        public string ENDDate;
        public float Prix;
        public int NbrTasks;
        public task[] myTask = new task[999];
        public string resp = "";

        // Constructor 
        public chantier(string ID, string Nom) {
            this.ID = ID;
            this.Nom = Nom;
            this.STARTDATE = "20010101";
            this.ENDDate = "29990909";
            this.Prix = 29909;
            this.resp = "LucMartin";
        }

    }
}
