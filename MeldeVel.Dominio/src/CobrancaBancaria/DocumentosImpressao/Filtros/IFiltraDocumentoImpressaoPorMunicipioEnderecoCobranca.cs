/*
 * Filter narrowing print documents by the municipality code of the billing address.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca : IFiltraDocumentoImpressao
    {
        string CodigoMunicipio { get; set; }
    }
}
