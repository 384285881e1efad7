/*
 * Filter narrowing print documents to a single partner code.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorParceiro : IFiltraDocumentoImpressao
    {
        string ParceiroCodigo { get; set; }
    }
}
