namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    /// <summary>
    /// Match mode for a selection list: exact match or contains.
    /// </summary>
    public enum CondicaoOperacaoEnum
    {
        IgualA = 1,
        QueContenha = 2
    }
}
