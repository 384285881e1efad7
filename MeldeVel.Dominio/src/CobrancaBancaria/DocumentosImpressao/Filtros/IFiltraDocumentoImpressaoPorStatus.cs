/*
 * Filter narrowing print documents by a status held as a string.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorStatus : IFiltraDocumentoImpressao
    {
        string Status { get; set; }
    }
}
