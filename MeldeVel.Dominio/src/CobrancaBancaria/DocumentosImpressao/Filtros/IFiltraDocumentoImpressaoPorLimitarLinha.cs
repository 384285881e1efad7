/*
 * Filter carrying one integer, NumeroDeLinha, for limiting print document rows.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorLimitarLinha : IFiltraDocumentoImpressao
    {
        int NumeroDeLinha { get; set; }
    }
}
