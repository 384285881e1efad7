/*
 * Builds a client-transfer search filter from a payment selection filter, and converts installment
 * totals into the company's current currency when the payment parameters enable it. The filter
 * method scopes contracts either to the one chosen contract or to every contract of the branches
 * linked to the connected user. The conversion method rewrites each foreign-currency installment
 * total in place, then writes the new sum onto the transfer payment method and the forecast slip.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Contratos.Filtros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        private FiltroTransferenciaParaCliente ObterFiltrosParaTransferenciaParaClientes(FiltroPagamentoSelecao filtroPagamentoSelecao)
        {
            // A zero payment type passes this check along with client transfer; any other type
            // yields null.
            if ((TiposDeMeioPagamento)filtroPagamentoSelecao.TipoPagamento is not (TiposDeMeioPagamento.TransferenciaParaCliente or 0))
                return null;

            var filtroTransferencia = new FiltroTransferenciaParaCliente
            {
                DataVencimentoDe = filtroPagamentoSelecao.VencimentoInicio,
                DataVencimentoAte = filtroPagamentoSelecao.VencimentoTermino
            };

            // A positive contract code restricts the filter to that single contract, skipping the
            // branch lookup.
            if (filtroPagamentoSelecao.ContratoCodigo > 0)
            {
                filtroTransferencia.ContratosCodigo = new List<int> { filtroPagamentoSelecao.ContratoCodigo };
            }
            else
            {
                // The null-conditional means a null branch result leaves CodigosFilial null.
                var listaFiliaisUsuarios = _servicoDeFilial.ObterPorUsuario(_usuarioConectado.UserName, null)?.Select(x => x.Codigo).ToList();

                var filtroContrato = new FiltroContratoDePagamento
                {
                    CodigosFilial = listaFiliaisUsuarios
                };

                var listaDeContratos = _servicoDoContrato.ObterPor(filtroContrato);
                filtroTransferencia.ContratosCodigo = listaDeContratos.Select(x => x.Codigo).ToList();
            }

            if (!string.IsNullOrEmpty(filtroPagamentoSelecao.ParceiroCodigo))
            {
                filtroTransferencia.CodigoCliente = filtroPagamentoSelecao.ParceiroCodigo;
            }

            // The default id 1 is added to the caller's own list, and the same list instance is
            // then shared by both filters.
            if (!filtroPagamentoSelecao.SituacaoIds.Any())
                filtroPagamentoSelecao.SituacaoIds.Add(1);

            filtroTransferencia.ListaDeSituacao = filtroPagamentoSelecao.SituacaoIds;

            if (!filtroPagamentoSelecao.StatusIds.Any())
                filtroPagamentoSelecao.StatusIds.Add(1);

            filtroTransferencia.ListaDeStatus = filtroPagamentoSelecao.StatusIds;

            return filtroTransferencia;
        }

        public void ConverterValorParaMoedaCorrenteSeNecessario(List<Parcela> parcelas, Boleto previsao, MeioDePagamentoTransferencia meioPgtoTransf)
        {
            if (_parametrosPagamento is null)
                return;

            // Conversion runs only when this parameter equals 2.
            var convertValoresMoeda = _parametrosPagamento.ConsiderarValorMoedaDocumento == 2;

            if (!convertValoresMoeda)
                return;

            parcelas.ForEach(parcela =>
            {
                if (parcela.Moeda == _detalheDaEmpresa.MoedaCorrente)
                    return;

                // A zero rate leaves the total unchanged; otherwise, for example, 100.00 at a rate
                // of 5.4321 becomes 543.21, rounded to two decimals with banker's rounding.
                var totalDoPagamento = parcela.TaxaMoedaCorrente == 0 ? parcela.TotalDoPagamento : Decimal.Round(parcela.TotalDoPagamento * parcela.TaxaMoedaCorrente, 2);

                parcela.TotalDoPagamento = totalDoPagamento;
            });

            // The sums cover every installment, including those already in the current currency.
            meioPgtoTransf.TotalDoPagamento = parcelas.Sum(x => x.TotalDoPagamento);
            previsao.BoeSum = parcelas.Sum(x => x.TotalDoPagamento);
        }

    }
}
