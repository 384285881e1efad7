/*
 * Filter carrying a list of MeiosDaFormaDePagamento values from the payment-forms domain to match
 * print documents against.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.FormasDePagamento;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
    public interface IFiltraDocumentoImpressaoPorTipoDeFormaPagamento : IFiltraDocumentoImpressao
    {
        List<MeiosDaFormaDePagamento> TiposDaFormaDePagameto { get; set; }
    }
}
