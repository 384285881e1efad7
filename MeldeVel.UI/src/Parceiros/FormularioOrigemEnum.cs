namespace MeldeVel.UI.Parceiros
{
    /// <summary>The screen that opens the partner selection: it names the selection's confirm button.</summary>
    public enum FormularioOrigemEnum
    {
        NaoInformado,
        SerasaScore,
        RemessaDadosFiscais
    }
}
