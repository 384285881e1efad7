namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros
{
    /// <summary>
    /// Only slips that are not renegotiation slips, for the print job.
    /// </summary>
    public interface IFiltraBoletoCobrancaPorNaoImprimirBoletoRenegociacao : IFiltraBoletoCobranca
    {
    }
}
