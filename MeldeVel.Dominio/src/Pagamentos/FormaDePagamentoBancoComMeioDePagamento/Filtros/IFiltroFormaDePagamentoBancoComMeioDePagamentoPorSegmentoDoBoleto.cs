/*
 * Narrows the payment-form link filter by one boleto segment type taken from the
 * Administracoes.Boletos namespace.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento.Filtros
{
    public interface IFiltroFormaDePagamentoBancoComMeioDePagamentoPorSegmentoDoBoleto : IFiltroFormaDePagamentoBancoComMeioDePagamento
    {
        TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
    }
}
