using System;

namespace MineRex
{
    class people
    {

        // On définit les variables
        String ID;
        String Nom;
        /// <summary>
        /// The fields are private and have no accessors, so the values are only readable from
        /// within this class.
        /// </summary>
        String Prénom;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ID">Identifiant dans la table</param>
        /// <param name="Nom">Nom dans la table</param>
        /// <param name="Prénom">Prénom dans la table</param>
        public people(String ID, String Nom, String Prénom)
        {
            //On indique les valeurs dans les variables
            this.ID = ID;
            this.Prénom = Prénom;
            this.Nom = Nom;
        }
    }
}
