/*
 * Filter narrowing print documents by a route number held as a string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorNumeroRota : IFiltraDocumentoImpressao
    {
        string NumeroDaRota { get; set; }
    }
}
