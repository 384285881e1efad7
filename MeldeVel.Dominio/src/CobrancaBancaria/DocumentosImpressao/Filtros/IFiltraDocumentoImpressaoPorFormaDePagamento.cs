/*
 * Filter narrowing print documents by a payment method given as a string.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorFormaDePagamento : IFiltraDocumentoImpressao
    {
        string FormaDePagamento { get; set; }
    }
}
