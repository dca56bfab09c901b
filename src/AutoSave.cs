/*
 * Copies the database file named by the parent window's DBPATHUSE into data\save, with today's
 * date in the file name, so several saves on one day overwrite a single backup and a missing
 * source file is skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MineRex
{
    class AutoSave
    {
        private MainWindow frmParent;

        // Constructor
        public AutoSave(MainWindow frmParent)
        {
            this.frmParent = frmParent;
        }


        // Auto Save Method
        public void SaveData()
        {

            DateTime Date = System.DateTime.Now;
            System.IO.FileInfo myFileInfo = new System.IO.FileInfo(frmParent.DBPATHUSE);
            if (myFileInfo.Exists)
            {
                myFileInfo.CopyTo("data\\save\\" + Date.ToString("yyyyMMdd") + ".Database.saved.mdb", true);
            }
        }
    }
}
