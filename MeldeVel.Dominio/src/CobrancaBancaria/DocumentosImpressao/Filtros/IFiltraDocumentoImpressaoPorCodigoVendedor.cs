/*
 * Filter narrowing print documents to one integer seller code.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorCodigoVendedor : IFiltraDocumentoImpressao
    {
        int CodigoVendedor { get; set; }
    }
}
