namespace MineRex{
    // Tâche d'un chantier (chantier.myTask), que rien ne lit encore
    class task {
    }
}
