namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    /// <summary>
    /// Only documents whose total is not zero.
    /// </summary>
    public interface IFiltraDocumentoImpressaoPorComValor : IFiltraDocumentoImpressao
    {
    }
}
