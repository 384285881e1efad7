namespace MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente
{
    /// <summary>
    /// Prefixes of the add-on's own tables (IV_IB_...).
    /// </summary>
    public enum TipoDeTabela
    {
        IV_IB
    }
}
