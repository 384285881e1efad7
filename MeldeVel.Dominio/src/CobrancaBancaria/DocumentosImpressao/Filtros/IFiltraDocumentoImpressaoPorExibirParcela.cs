/*
 * Filter carrying a flag named for showing installments.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorExibirParcela : IFiltraDocumentoImpressao
    {
        bool ExibirParcela { get; set; }
    }
}
