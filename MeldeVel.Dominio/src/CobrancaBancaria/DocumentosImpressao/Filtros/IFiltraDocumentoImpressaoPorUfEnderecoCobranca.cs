/*
 * Filter narrowing print documents by the state code of the billing address.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorUfEnderecoCobranca : IFiltraDocumentoImpressao
    {
        string CodigoDoEstado { get; set; }
    }
}
