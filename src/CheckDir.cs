/*
 * Creates the data folder and the fixed subfolders that other code writes into, such as data\save
 * for backups and data\control for the licence file; existing folders are left as they are.
 */
using System.IO;

namespace MineRex{
    class checkdir{
        public checkdir()
        {
        }
        public void NewDirOk()
        {
            
            // DIRECTORY CREATIONS
            Directory.CreateDirectory("data");
            Directory.CreateDirectory("data\\xls");
            Directory.CreateDirectory("data\\listings");
            Directory.CreateDirectory("data\\document");
            Directory.CreateDirectory("data\\save");
            Directory.CreateDirectory("data\\control");
            Directory.CreateDirectory("data\\Statistics");
            Directory.CreateDirectory("data\\cfg");
            Directory.CreateDirectory("data\\print");
        }
    }
}
