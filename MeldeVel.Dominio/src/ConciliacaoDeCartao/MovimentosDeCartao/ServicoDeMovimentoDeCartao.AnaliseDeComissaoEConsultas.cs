/*
 * Builds commission and fixed-fee analyses for filtered card movements, loads movements for
 * automatic reconciliation, saves movements with the service-processing mark, and turns SAP card
 * receipts into `ComprovanteDeCartao` records. The analysis and the automatic-reconciliation query
 * both turn a `FiltroMovimentoDeCartao` into a filter list with `ObterListaDeFiltros` and read
 * movements through the `ObterPor` overload that takes an array. The analysis groups movements by
 * product and contract, then loads contract products and installment rates for those contracts.
 * Entries are matched to movements through the shared `analiseComissaoTarifa` list, and the shared
 * `mesagemLog` text goes to `GerarLog`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using InventApp.Client;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        public List<AnaliseComissaoTarifa> ObterAnaliseComissaoTarifa(FiltroMovimentoDeCartao filtro) {
            // When the filter has no movement types, it is changed in place to sale, discount and
            // installment. The caller's filter object therefore keeps these defaults after the
            // call.
            if (!filtro.TipoDeMovimentos.Any())
                filtro.TipoDeMovimentos = new List<int> { (int)TipoDeMovimentoCartaoEnum.Venda, (int)TipoDeMovimentoCartaoEnum.Desconto,
                    (int)TipoDeMovimentoCartaoEnum.Parcelamento};

            var filtros = ObterListaDeFiltros(filtro);
            var movimentos = ObterPor(filtros.ToArray());

            // Each group key pairs a product with a contract code. A contract with several
            // products appears in several groups, so the code lists passed on the next two lines
            // can repeat a contract.
            var gruopMovimentoContratoproduto = movimentos.GroupBy(x => new { x.Produto, x.ContratoCodigo });
            var gruposProdutosContrato = _todosOsProdutosDoContrato.ObterTodosPorContrato(gruopMovimentoContratoproduto.Select(c => c.Key.ContratoCodigo).ToList());
            var gruposTaxasProdutosContrato = _todasAsTaxaParcelamento.ObterTodosPorContratos(gruopMovimentoContratoproduto.Select(c => c.Key.ContratoCodigo).ToList());

            var analiseComissaoTarifa = new List<AnaliseComissaoTarifa>();
            var mesagemLog = string.Empty;

            foreach (var grupoMovimentoContrato in gruopMovimentoContratoproduto)
            {
                // The predicate builds one analysis entry per contract product. Commission comes
                // from the contract product when it was edited, else from the product, and
                // otherwise stays unset. The fixed fee goes down contract product, product, then
                // contract. The entry's contract and product come from the current movement group,
                // not from `x`.
                var gropProdutosContrato = gruposProdutosContrato.Where(x =>
                {
                    var analiseComissao = new AnaliseComissaoTarifa
                    {
                        ContratoCodigo = grupoMovimentoContrato.Key.ContratoCodigo,
                        ProdutoDoContratoId = x.Id,
                        Produto = grupoMovimentoContrato.Key.Produto
                    };
                    if (x.ComissaoEditado)
                        analiseComissao.Comissao = x.Comissao;
                    else if (x.Produto.ComissaoEditado)
                        analiseComissao.Comissao = x.Produto.Comissao;

                    // Assignment rather than `+=` restarts the shared log text, so earlier content
                    // is dropped and each entry's text begins here.
                    mesagemLog = $"   Comissão: {analiseComissao.Comissao}";

                    mesagemLog += $" ProdutoId: {analiseComissao.ProdutoDoContratoId}";

                    if (x.TarifaEditado) {
                        analiseComissao.TarifaFixa = x.TarifaFixa;
                        mesagemLog += $" TarifaFixa: {analiseComissao.TarifaFixa} por Produtos do Contrato";
                    }
                    else if (x.Produto.TarifaEditado) {
                        analiseComissao.TarifaFixa = x.Produto.Tarifa;
                        mesagemLog += $" TarifaFixa: {analiseComissao.TarifaFixa} por Produtos ";
                    }else if (x.Contrato.TarifaEditado) {
                        analiseComissao.TarifaFixa = x.Contrato.TarifaFixa;
                        mesagemLog += $" TarifaFixa: {analiseComissao.TarifaFixa} por Contrato ";
                    }

                    analiseComissao.PrazoDias = x.PrazoDePagamentoEmDias;

                    analiseComissaoTarifa.Add(analiseComissao);
                    return true;
                });

                // The predicate finds the entry of the same contract whose payment term in days
                // equals the group's product converted to an integer. For example, product 30
                // matches an entry with `PrazoDias` 30. Without a match it returns false and
                // changes nothing.
                var gropTaxasProdutosContrato = gruposTaxasProdutosContrato.Where(producoTaxa =>
                {
                    var analiseComissao = analiseComissaoTarifa.FirstOrDefault(x =>
                        x.ContratoCodigo == producoTaxa.CodigoDoContrato &&
                        x.PrazoDias == Convert.ToInt32(grupoMovimentoContrato.Key.Produto));
                    if (analiseComissao == null)
                        return false;

                    // Installment-rate commission overrides the contract-product level. Precedence
                    // here is the rate, then its contract product, then that contract product's
                    // product.
                    if (producoTaxa.ComissaoEditado){
                        analiseComissao.Comissao = producoTaxa.Comissao;
                        mesagemLog += $" Comissão: {analiseComissao.Comissao} Produtos - TaxaParcelamento.";
                    }
                    else if (producoTaxa.ProdutoDoContrato.ComissaoEditado){
                        analiseComissao.Comissao = producoTaxa.ProdutoDoContrato.Comissao;
                        mesagemLog += $" Comissão: {analiseComissao.Comissao} ProdutosDoContrato - TaxaParcelamento.";
                    }
                    else if (producoTaxa.ProdutoDoContrato.Produto.ComissaoEditado){
                        analiseComissao.Comissao = producoTaxa.ProdutoDoContrato.Produto.Comissao;
                        mesagemLog += $" Comissão: {analiseComissao.Comissao} Produtos - TaxaParcelamento.";
                    }

                    // Only a fee edited on the installment rate replaces the fee chosen by the
                    // contract-product predicate. Otherwise that fee stays.
                    if (producoTaxa.TarifaEditado) {
                        analiseComissao.TarifaFixa = producoTaxa.TarifaFixa;
                        mesagemLog += $" TarifaFixa: {analiseComissao.TarifaFixa} em TaxaParcelamento";
                    }

                    mesagemLog += $" ProdutoId: {analiseComissao.ProdutoDoContratoId}";

                    // The accumulated text, including the part started by the contract-product
                    // predicate, is written once per matched installment rate.
                    GerarLog.GravarLog("CONCILIACAO_DE_CARTAO", string.Concat( "ObterAnaliseComissaoTarifa - InventApp - ",mesagemLog));

                    return true;
                });

                // Each movement is logged against the first entry with its contract-product id.
                // `GravarLogDeComissao` accepts a null entry.
                grupoMovimentoContrato.ToList().ForEach(grupo => {
                    var analiseComissao = analiseComissaoTarifa.FirstOrDefault(x=> x.ProdutoDoContratoId == grupo.ProdutoDoContratoId);

                    GravarLogDeComissao(analiseComissao, grupo);
                });
            }
            return analiseComissaoTarifa;
        }

        /// <summary>Logs the commission and fee analysis a movement falls under; the analysis may be null.</summary>
        private static void GravarLogDeComissao(AnaliseComissaoTarifa analiseComissao, MovimentoDeCartao movimento) =>
            GerarLog.GravarLog("CONCILIACAO_DE_CARTAO", $"Movimento: {movimento.Id} Comissão: {analiseComissao?.Comissao} TarifaFixa: {analiseComissao?.TarifaFixa} ProdutoId: {analiseComissao?.ProdutoDoContratoId}");

        /// <summary>
        /// Reads movements by id straight from the movement repository, with no filtering here.
        /// </summary>
        public List<MovimentoDeCartao> ObterPor(List<int> movimentoIds)
        {
            return _todosMovimentoDeCartao.ObterPor(movimentoIds);
        }

        /// <summary>
        /// Uses the same filter-to-query path as the analysis but does not add default movement
        /// types, so an empty type list reaches `ObterListaDeFiltros` as given.
        /// </summary>
        public List<MovimentoDeCartao> ObterMovimentoParaConciliacaoAutomatica(FiltroMovimentoDeCartao filtro) {
            var filtros = ObterListaDeFiltros(filtro);
            return ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Marks every movement with the current `ChamadoPeloServico` value and saves them in
        /// batches of 1000, each batch in its own transaction. For example, 2500 movements are
        /// saved as 1000, 1000 and 500. A failing batch leaves earlier batches committed, and the
        /// remaining objects stay marked in memory only. An empty list opens no transaction.
        /// </summary>
        public void AtualizarMovimentoProcessadoPeloServico(List<MovimentoDeCartao> movimentosDeCartao)
        {
            var total = 0;
            const int quantidade = 1000;
            // One timestamp is taken before the loop, so every movement in the call gets the same
            // processing date.
            var dataProcessamento = DateTime.Now;
            movimentosDeCartao.ForEach(m =>
            {
                m.ProcessadoPeloServico = ChamadoPeloServico;
                // The date is only set when the call comes from the service. Otherwise any date
                // the movement already had is left as is.
                if (ChamadoPeloServico)
                    m.DataProcessamentoPeloServico = dataProcessamento;
            });

            // `total` advances by the size actually taken, so the loop ends after the last partial
            // batch.
            while (total < movimentosDeCartao.Count) {
                var movimentosDeCartaoDiv = movimentosDeCartao.Skip(total).Take(quantidade).ToList();
                using (var transacao = _controleDeTransacao.Crie()) {
                    _todosMovimentoDeCartao.Atualizar(movimentosDeCartaoDiv);
                    transacao.Complete();
                }

                total += movimentosDeCartaoDiv.Count;
            }
        }

        /// <summary>
        /// Maps each SAP receipt to the existing receipt with the same `ComprovanteId`, or to a new
        /// one. Matched receipts are changed in place, so the returned list shares objects with
        /// `comprovantesDeCartao`.
        /// </summary>
        private List<ComprovanteDeCartao> ConverterParaComprovanteDeCartao(List<ComprovanteDeCartaoSap> comprovantesDeCartaoSap
            ,List<ComprovanteDeCartao> comprovantesDeCartao) {
            var comprovanteDeCartaos = comprovantesDeCartaoSap.Select(comprovanteDeCartaoSap => {
                var comprovanteDeCartao = comprovantesDeCartao.FirstOrDefault(x => x.ComprovanteId == comprovanteDeCartaoSap.Id) ?? new ComprovanteDeCartao();
                // An unrecognized receipt whose action is payment recognition only takes the
                // payment movement, manual-conciliation flag, receipt and installment. Its dates,
                // bank data and recognition state are left untouched.
                if (comprovanteDeCartaoSap.Reconhecido == false.To<int>() && comprovanteDeCartaoSap.TipoDeAcaoEnum == TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento) {
                    comprovanteDeCartao.MovimentoPagamentoId = comprovanteDeCartaoSap.MovimentoPagamentoId;
                    comprovanteDeCartao.ConciliadoManual = comprovanteDeCartaoSap.ConciliadoManual;
                    comprovanteDeCartao.Comprovante = comprovanteDeCartaoSap.Comprovante;
                    comprovanteDeCartao.Parcela = comprovanteDeCartaoSap.Parcela;
                    return comprovanteDeCartao;
                }

                DateTime? reconhecimentoDate = comprovanteDeCartaoSap.DataDoReconhecimento == DateTime.MinValue || comprovanteDeCartaoSap.DataDoReconhecimento == new DateTime(1899, 12, 30) ? DateTime.MinValue : comprovanteDeCartaoSap.DataDoReconhecimento;
                DateTime? resumoDeVendaDate =
                    comprovanteDeCartaoSap.DataDoResumoDeVenda == DateTime.MinValue ||
                    comprovanteDeCartaoSap.DataDoResumoDeVenda == new DateTime (1899, 12, 30) ?
                        DateTime.MinValue : comprovanteDeCartaoSap.DataDoResumoDeVenda;
                // An empty due date takes the cancellation date instead.
                DateTime? vencimentoDate =
                    comprovanteDeCartaoSap.DataDeVencimento == DateTime.MinValue ||
                    comprovanteDeCartaoSap.DataDeVencimento == new DateTime(1899, 12, 30) ? comprovanteDeCartaoSap.DataDoCancelamento:
                        comprovanteDeCartaoSap.DataDeVencimento;
                DateTime? cancelamentoDate =
                    comprovanteDeCartaoSap.DataDoCancelamento == DateTime.MinValue ||
                    comprovanteDeCartaoSap.DataDoCancelamento == new DateTime(1899, 12, 30) ? 
                        DateTime.MinValue : comprovanteDeCartaoSap.DataDoCancelamento;

                comprovanteDeCartao.ComprovanteId = comprovanteDeCartaoSap.Id;
                comprovanteDeCartao.DataDeVencimento = vencimentoDate == DateTime.MinValue ? null : vencimentoDate;
                comprovanteDeCartao.NumeroDoDocNsu = comprovanteDeCartaoSap.NumeroDoDocNsu;
                comprovanteDeCartao.NumeroDoResumoDeVenda = comprovanteDeCartaoSap.NumeroDoResumoDeVenda;
                comprovanteDeCartao.DataDoResumoDeVenda = resumoDeVendaDate == DateTime.MinValue ? null : resumoDeVendaDate;
                comprovanteDeCartao.DataReconhecimento = reconhecimentoDate == DateTime.MinValue ? null : reconhecimentoDate;
                comprovanteDeCartao.ConciliadoManual = comprovanteDeCartaoSap.ConciliadoManual;
                comprovanteDeCartao.Comprovante = comprovanteDeCartaoSap.Comprovante;
                comprovanteDeCartao.Parcela = comprovanteDeCartaoSap.Parcela;
                comprovanteDeCartao.Reconhecido = comprovanteDeCartaoSap.Reconhecido;
                comprovanteDeCartao.Banco = comprovanteDeCartaoSap.Banco;
                comprovanteDeCartao.Agencia = comprovanteDeCartaoSap.Agencia;
                comprovanteDeCartao.ContaCorrente = comprovanteDeCartaoSap.ContaCorrente;
                // A missing process date keeps whatever process date the receipt already had.
                if (comprovanteDeCartaoSap.DataDoProcesso != DateTime.MinValue)
                    comprovanteDeCartao.DataDoProcesso = comprovanteDeCartaoSap.DataDoProcesso;

                // The action decides which movement links are written. Sale recognition sets the
                // sale movement and payment recognition sets the payment movement. Cancellation
                // sets both plus the cancellation data. Any other action links no movement.
                switch (comprovanteDeCartaoSap.TipoDeAcaoEnum) {
                    case TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerVenda:
                        comprovanteDeCartao.MovimentoVendaId = comprovanteDeCartaoSap.MovimentoVendaId;
                        break;
                    case TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento:
                        comprovanteDeCartao.MovimentoPagamentoId = comprovanteDeCartaoSap.MovimentoPagamentoId;
                        break;
                    case TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento:
                        comprovanteDeCartao.MovimentoVendaId = comprovanteDeCartaoSap.MovimentoVendaId;
                        comprovanteDeCartao.MovimentoPagamentoId = comprovanteDeCartaoSap.MovimentoPagamentoId;
                        // This is not turned into null, so an empty cancellation date is stored as
                        // `DateTime.MinValue`.
                        comprovanteDeCartao.DataCancelamento = cancelamentoDate;
                        comprovanteDeCartao.MotivoCancelamento = comprovanteDeCartaoSap.MotivoDoCancelamento;
                        comprovanteDeCartao.OrigemCancelamento = comprovanteDeCartaoSap.OrigemDoCancelamento;
                        comprovanteDeCartao.NumeroDoProcessoDeChargeBack = comprovanteDeCartaoSap.NumeroDoProcessoDeChargeBack;
                        break;
                }

                return comprovanteDeCartao;
            }).ToList();

            return comprovanteDeCartaos;
        }

        private static readonly string Asterisco = "*";
    }
}
