/*
 * Filter narrowing print documents to one integer model id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorModelo : IFiltraDocumentoImpressao
    {
        int ModeloId { get; set; }
    }
}
