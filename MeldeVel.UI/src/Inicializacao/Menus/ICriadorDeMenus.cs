namespace MeldeVel.UI.Inicializacao.Menus
{
    /// <summary>
    /// Builds the add-on's "BankPlus" menu and registers the watchers of SAP's own document forms; Program calls it
    /// once the connection has started.
    /// </summary>
    public interface ICriadorDeMenus
    {
        void CreateMenus();
        void AddFormSystemHandler();
    }
}
