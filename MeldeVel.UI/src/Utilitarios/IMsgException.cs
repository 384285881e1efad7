namespace MeldeVel.UI.Utilitarios
{
    /// <summary>
    /// Shows an exception to the user; the menus take it so that a failure while building them is shown, not thrown.
    /// </summary>
    public interface IMsgException
    {
        void Show(System.Exception exception);
    }
}
