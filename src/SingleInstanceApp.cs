using System;
using System.IO;

namespace MineRex
{
    /// <summary>
    /// Une seule instance du programme: un fichier verrou nommé d'après l'identifiant, dans le
    /// dossier temporaire, reste ouvert et verrouillé tant que l'instance vit.
    /// FileShare.None refuse une seconde ouverture dans ce processus, FileStream.Lock un second
    /// verrou depuis un autre processus.
    /// </summary>
    class SingleInstanceApp : IDisposable
    {
        private FileStream lockFile;
        private bool running;

        public SingleInstanceApp(string id)
        {
            try
            {
                lockFile = new FileStream(Path.Combine(Path.GetTempPath(), id + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                lockFile.Lock(0, 1);
            }
            catch (IOException)
            {
                running = true;
                Dispose();
            }
        }

        // Vrai quand une autre instance du même identifiant tient déjà le verrou
        public bool IsRunning()
        {
            return running;
        }

        public void Dispose()
        {
            if (lockFile != null)
            {
                lockFile.Dispose();
                lockFile = null;
            }
        }
    }
}
