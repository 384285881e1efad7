/*
 * Matches card movements to open SAP card receipts and settles receipts against payment movements.
 * ObterMovimentosIdentificadosPorDocumentoNsu groups sale-grouped movements by consolidator and
 * contract, queries receipts that are neither settled nor cancelled by NSU, installment, date and
 * branch, and copies the chosen receipt's data onto each movement. ProcessarConciliacaoDePagamento
 * optionally opens a transaction scope, then routes movements by their settlement grouping to
 * per-receipt or summary-of-sale processing. The summary path marks liquidation and anticipation
 * movements processed, gathers and stamps their receipts, and hands each contract's batch to
 * BaixaComprovantes. The filter objects are shared instance fields whose properties are
 * overwritten before every query.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Fills listaDeMovimentosIdentificados with movements grouped as Venda that match an open
        /// receipt, mutating each matched movement in place; unmatched movements are left untouched
        /// and not added.
        /// </summary>
        private void ObterMovimentosIdentificadosPorDocumentoNsu(List<MovimentoDeCartao> movimentos, List<MovimentoDeCartao> listaDeMovimentosIdentificados,
            int filialFiltro)
        {
            var listaDeTipoAgrupadorNaBaixaEnum = new List<TipoAgrupadorNaBaixaEnum>() { TipoAgrupadorNaBaixaEnum.Venda };
            // Contract codes come from every movement, not only the Venda ones, so the contract
            // lookup can load contracts that the loops below never use.
            var listaDeFkContratoDeCartao =
                movimentos.GroupBy(m => m.ContratoCodigo).Select(x => x.Key).ToList();

            var contratosDeCartao =
                _servicoDeContratoDeCartaoDeCredito.ObterPor(listaDeFkContratoDeCartao.ToArray(), false);
            var consolidadoresDeCartao = _todosConsolidadorDeCartao.ObterTodos();
            var grupoConsolidadores = movimentos.Where(m => listaDeTipoAgrupadorNaBaixaEnum.Contains(m.AgrupadorNaBaixa)).GroupBy(m => m.ConsolidadorCodigo);

            foreach (var grupoConsolidador in grupoConsolidadores)
            {
                // An unknown consolidator or contract falls back to a fresh default object, so
                // matching still runs with its default settings instead of skipping the group.
                var consolidador = consolidadoresDeCartao.FirstOrDefault(c => c.Codigo == grupoConsolidador.Key) ??
                                   new ConsolidadorDeCartao();
                var grupoContratos = grupoConsolidador.GroupBy(m => m.ContratoCodigo);
                foreach (var grupoContrato in grupoContratos)
                {
                    var contratoDeCartao =
                        contratosDeCartao.FirstOrDefault(c => c.Codigo == grupoContrato.Key) ??
                        new ContratoDeCartaoDeCredito();

                    var listaNrDocumentoNsu = new List<string>();
                    var listaNrParcelas = new List<string>();
                    var listaDeDatas = new List<DateTime>();
                    var listaDeFiliais = new List<int>();
                    // Branch list rule: an explicit filialFiltro above zero is used alone; with
                    // zero, a consolidated contract contributes all its branches; otherwise the
                    // list stays empty.
                    if (filialFiltro > 0)
                        listaDeFiliais.Add(filialFiltro);

                    if (contratoDeCartao.ConciliacaoConsolidada && filialFiltro == 0)
                    {
                        var todasAsFiliais = _todasAsFilialDoContrato.ObterPor(grupoContrato.Key);
                        todasAsFiliais.ForEach(filial => listaDeFiliais.Add(filial.FilialId));
                    }

                    // Same movements as grupoContrato, kept in the order of the input list.
                    var movimentosFiltrado = movimentos.Where(m => grupoContrato.Contains(m))
                                                 .ToList();

                    // The three lists are parallel: index i of NSU, installment and date all come
                    // from the same movement.
                    movimentosFiltrado.ForEach(movimento =>
                                                {
                                                    listaNrDocumentoNsu.Add(movimento.NumeroDoComprovante);
                                                    listaNrParcelas.Add(movimento.NumeroDaParcela);
                                                    listaDeDatas.Add(movimento.DataDaTransacao);
                                                });

                    var filtros = new List<IFiltroComprovanteDeCartao>()
                                      {
                                          _filtroComprovanteDeCartaoPorColecao,
                                          _filtroComprovanteDeCartaoPorStatusBaixa,
                                          _filtroComprovanteDeCartaoPorStatusCancelado,
                                      };

                    // These properties must be set before ObterPor below, because the filter
                    // instances are shared and still hold the previous contract group's values.
                    _filtroComprovanteDeCartaoPorColecao.Parcelas = listaNrParcelas;
                    _filtroComprovanteDeCartaoPorColecao.DocumentosNsu = listaNrDocumentoNsu;
                    _filtroComprovanteDeCartaoPorColecao.DatasDeDocumento = listaDeDatas;
                    _filtroComprovanteDeCartaoPorColecao.Filiais = listaDeFiliais;
                    // Convert.ToInt32(false) is 0, so only receipts flagged as not cancelled and
                    // not settled pass.
                    _filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = System.Convert.ToInt32(false);
                    _filtroComprovanteDeCartaoPorStatusBaixa.Baixado = System.Convert.ToInt32(false);
                    _filtroComprovanteDeCartaoPorColecao.UsarDataDaTransacao = contratoDeCartao.UsarDataTransacaoCartao;

                    var comprovantes = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());

                    // With no candidate receipts for this contract, none of its movements can be
                    // identified.
                    if (!comprovantes.Any()) continue;

                    foreach (var movimento in movimentosFiltrado)
                    {
                        var comprovanteDoMovimento = ObterComprovantesDoMovimento(comprovantes, movimento, contratoDeCartao, consolidador, true);

                        if (!comprovanteDoMovimento.Any()) continue;

                        // Picks one receipt from the candidates matched to this movement.
                        var comprovanteDeCartao = ObterComprovanteDoMovimento(movimento, comprovanteDoMovimento);

                        // Observacoes is only overwritten when the contract asks for value
                        // validation; otherwise any earlier note is kept.
                        if (contratoDeCartao.ValidarValoresConciliacaoAutomatica)
                            movimento.Observacoes = ValidarValoresDivergentes(movimento, comprovanteDeCartao) ? "Valores divergentes" : string.Empty;

                        movimento.CodigoDoParceiro = comprovanteDeCartao.CodigoDoParceiro;
                        movimento.NomeDoParceiro = comprovanteDeCartao.NomeDoParceiro;
                        movimento.ComprovanteDeCartaoCodigo = comprovanteDeCartao.DocNumero;
                        movimento.ComprovanteDeCartaoLinhaId = comprovanteDeCartao.Id;
                        // Identified automatically, so ConciliadoManual is reset to 0 below even
                        // if it was set before.
                        movimento.Identificado = Convert.ToInt32(true);
                        movimento.ComprovanteDeCartaoValor = comprovanteDeCartao.ValorDaParcela;
                        movimento.ConciliadoManual = Convert.ToInt32(false);

                        listaDeMovimentosIdentificados.Add(movimento);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point: with novaTransacao true the work runs inside its own scope; with false it
        /// joins whatever transaction the caller already holds.
        /// </summary>
        public void ProcessarConciliacaoDePagamento(List<MovimentoDeCartao> movimentos, bool novaTransacao = true, Action<string> progresso = null, List<MovimentoDeCartao> movimentoComErro = null)
        {

            if (novaTransacao)
            {
                using (var scopoDeTransacao = _controleDeTransacao.Crie())
                {
                    ProcessarConciliacaoDePagamentoComOuSemTransacao(movimentos, progresso, movimentoComErro);
                    // Complete is reached only when processing returns without throwing, so a
                    // failure leaves the scope disposed without completion.
                    scopoDeTransacao.Complete();
                }
            }
            else
                ProcessarConciliacaoDePagamentoComOuSemTransacao(movimentos, progresso, movimentoComErro);

        }

        private void ProcessarConciliacaoDePagamentoComOuSemTransacao(List<MovimentoDeCartao> movimentos, Action<string> progresso, List<MovimentoDeCartao> movimentoComErro)
        {
            // Groups by the numeric value of the grouping enum and processes them in ascending
            // numeric order; a value not listed in the switch is silently skipped.
            foreach (var grupoAgrupadorNaBaixa in movimentos.GroupBy(m => new { AgrupadoPor = Convert.ToInt32(m.AgrupadorNaBaixa) }).OrderBy(x => x.Key.AgrupadoPor))
            {
                switch ((TipoAgrupadorNaBaixaEnum)grupoAgrupadorNaBaixa.Key.AgrupadoPor)
                {
                    case TipoAgrupadorNaBaixaEnum.Comprovante:
                    case TipoAgrupadorNaBaixaEnum.DataVencimento:
                    case TipoAgrupadorNaBaixaEnum.Venda:
                        // Comprovante, DataVencimento and Venda share the per-receipt path; note
                        // the two target methods take progresso and movimentoComErro in opposite
                        // order.
                        ProcessarConciliacaoDePagamentoPorComprovante(grupoAgrupadorNaBaixa.ToList(), progresso, movimentoComErro);
                        break;
                    case TipoAgrupadorNaBaixaEnum.Resumo:
                        ProcessarConciliacaoDePagamentoPorResumoDeVenda(grupoAgrupadorNaBaixa.ToList(), movimentoComErro, progresso);
                        break;
                }
            }
        }

        private void ProcessarConciliacaoDePagamentoPorResumoDeVenda(List<MovimentoDeCartao> movimentos, List<MovimentoDeCartao> movimentoComErro, Action<string> progresso = null)
        {
            // Only credit liquidation, debit liquidation and anticipation movements are settled
            // here; other types in the Resumo group are ignored.
            var listaDeTipoDeMovimento = new List<TipoDeMovimentoCartaoEnum>()
            { TipoDeMovimentoCartaoEnum.LiquidacaoCredito, TipoDeMovimentoCartaoEnum.LiquidacaoDebito, TipoDeMovimentoCartaoEnum.Antecipacao };
            foreach (var grupoDeContrato in movimentos.Where(x => listaDeTipoDeMovimento.Contains(x.TipoDeMovimentoEnum)).GroupBy(m => new { m.ContratoCodigo }))
            {
                // Loaded with its lines, since ledger-account and receipt lookups below read
                // contract details.
                var contratoDeCartao = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(grupoDeContrato.Key.ContratoCodigo);

                var listaDeComprovanteDeCartao = new List<ComprovanteDeCartaoSap>();
                var listaDeMovimentosProcessados = new List<MovimentoDeCartao>();

                // This loop reads only the filtered group, so other movement types of the same
                // contract are not marked processed.
                foreach (var movimentoLiquidado in grupoDeContrato)
                {
                    // The movement is marked processed even if no receipt is found for it.
                    movimentoLiquidado.StatusEnum = MeldeVel.Dominio.ConciliacaoDeCartao.Enums.StatusDoMovimentoDeCartaoEnum.Processado;
                    listaDeMovimentosProcessados.Add(movimentoLiquidado);

                    List<ComprovanteDeCartaoSap> comprovantesDoResumo;

                    // A manually conciliated movement already points to a receipt line, so that
                    // exact line is fetched by id instead of searching by summary.
                    if (movimentoLiquidado.ConciliadoManual == true.To<int>())
                    {
                        _filtroComprovanteDeCartaoPorId.ListIds = new List<int>(){movimentoLiquidado.ComprovanteDeCartaoLinhaId};
                        
                        comprovantesDoResumo = _todosComprovanteDeCartaoDoSap.ObterPor(new IFiltroComprovanteDeCartao[] { _filtroComprovanteDeCartaoPorId });
                    }
                    else
                    {
                        comprovantesDoResumo = ObterComprovantesDoResumoParaBaixa(movimentoLiquidado);
                    }

                    // Stamps the found receipts and adds the movement to
                    // listaDeMovimentosProcessados once more per receipt, so a movement with two
                    // receipts appears there three times in total.
                    ObterComprovantesParaBaixa(comprovantesDoResumo, movimentoLiquidado, contratoDeCartao, listaDeComprovanteDeCartao, listaDeMovimentosProcessados);
                }

                // The SAP-side receipts collected for the contract are reloaded by id as origin
                // records for the settlement.
                var idsComprovantesDoResumo = listaDeComprovanteDeCartao.Select(c => c.Id).ToList();
                var comprovantesOrigem = _todosComprovanteDeCartao.ObterPor(idsComprovantesDoResumo);

                progresso?.Invoke("Processando conciliação de Venda contrato ["
                                  + contratoDeCartao.NumeroDoContrato + "]");

                // Runs once per contract, after all its movements are collected; the last argument
                // is passed as false.
                BaixaComprovantes(listaDeComprovanteDeCartao, movimentoComErro, grupoDeContrato.ToList(),
                    listaDeMovimentosProcessados, comprovantesOrigem, contratoDeCartao.GravarNrComprovanteLcmDeposito, false);
            }
        }

        private void ObterComprovantesParaBaixa(List<ComprovanteDeCartaoSap> comprovantesDoResumo,
            MovimentoDeCartao movimentoLiquidado, ContratoDeCartaoDeCredito contratoCartao,
            List<ComprovanteDeCartaoSap> listaDeComprovanteDeCartao,
            List<MovimentoDeCartao> listaDeMovimentosProcessados)
        {
            
            foreach (var comprovanteDeCartao in comprovantesDoResumo)
            {
                // Every receipt returned for this movement gets the same NSU, summary, bank and
                // payment data copied from the movement.
                comprovanteDeCartao.NumeroDoDocNsu = movimentoLiquidado.NumeroDoComprovante;
                comprovanteDeCartao.NumeroDoResumoDeVenda = movimentoLiquidado.NumeroDoResumo.ToString();
                comprovanteDeCartao.DataDoResumoDeVenda = movimentoLiquidado.DataDoResumo;
                comprovanteDeCartao.Banco = movimentoLiquidado.Banco;
                comprovanteDeCartao.Agencia = movimentoLiquidado.Agencia;
                comprovanteDeCartao.ContaCorrente = movimentoLiquidado.ContaCorrente;
                // Convert.ToDateTime turns a null into DateTime.MinValue rather than throwing.
                comprovanteDeCartao.DataDaBaixa = Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito);
                comprovanteDeCartao.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerPagamento;
                comprovanteDeCartao.MovimentoPagamentoId = movimentoLiquidado.Id;
                comprovanteDeCartao.TipoMovimentoEnum = movimentoLiquidado.TipoDeMovimentoEnum;

                // The contract's branch fills in only when the receipt has none (zero or negative)
                // and the contract defines one; an existing receipt branch is never replaced.
                if (contratoCartao.FilialId > 0 && comprovanteDeCartao.FilialId <= 0)
                {
                    comprovanteDeCartao.FilialId = contratoCartao.FilialId;
                }

                // Cost centres are copied only when the contract enables them; otherwise the
                // receipt keeps its own values.
                if (contratoCartao.HabilitarCentrosDeCustos)
                {
                    comprovanteDeCartao.HabilitarCentrosDeCustos = contratoCartao.HabilitarCentrosDeCustos;
                    comprovanteDeCartao.CentroDeCustos1 = contratoCartao.CentroDeCustos;
                    comprovanteDeCartao.CentroDeCustos2 = contratoCartao.CentroDeCustos2;
                    comprovanteDeCartao.CentroDeCustos3 = contratoCartao.CentroDeCustos3;
                    comprovanteDeCartao.CentroDeCustos4 = contratoCartao.CentroDeCustos4;
                    comprovanteDeCartao.CentroDeCustos5 = contratoCartao.CentroDeCustos5;
                }

                // Commission is the movement's fee percentage applied to the installment, rounded
                // to two decimals; for example 2.5 and 157.30 give 3.9325, stored as 3.93.
                comprovanteDeCartao.ValorComissao = Math.Round(movimentoLiquidado.PercentualTaxaAdministracao *
                                                               comprovanteDeCartao.ValorDaParcela / 100, 2);
                // Due and recognition dates default to the payment date only when still unset
                // (DateTime.MinValue).
                comprovanteDeCartao.DataDeVencimento = comprovanteDeCartao.DataDeVencimento == DateTime.MinValue
                    ? Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito)
                    : comprovanteDeCartao.DataDeVencimento;

                comprovanteDeCartao.DataDoReconhecimento = comprovanteDeCartao.DataDoReconhecimento == DateTime.MinValue
                    ? Convert.ToDateTime(movimentoLiquidado.DataDebitoCredito)
                    : comprovanteDeCartao.DataDoReconhecimento;

                comprovanteDeCartao.Reconhecido = Convert.ToInt32(true);

                ObterContaContabilParaOComprovanteParaABaixa(movimentoLiquidado, contratoCartao, comprovanteDeCartao);

                // Reassigned on each receipt with the same inputs; when no receipt is found it is
                // never set here.
                movimentoLiquidado.Comprovante = ObterComprovante(movimentoLiquidado, contratoCartao);

                listaDeComprovanteDeCartao.Add(comprovanteDeCartao);
                listaDeMovimentosProcessados.Add(movimentoLiquidado);
            }
        }

        private void ObterContaContabilParaOComprovanteParaABaixa(MovimentoDeCartao movimentoLiquidado, ContratoDeCartaoDeCredito contratoCartao, ComprovanteDeCartaoSap comprovanteDeCartao)
        {
            // Anticipations post against the anticipation account by product; other types post to
            // the bank account selected by product, bank and checking account.
            comprovanteDeCartao.ContaContabilBaixa = movimentoLiquidado.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.Antecipacao ?
                _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilAntecipacao, movimentoLiquidado.Produto) :
                _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilBanco, movimentoLiquidado.Produto, null, movimentoLiquidado.Banco, movimentoLiquidado.ContaCorrente);

            // The commission account depends only on contract and product, whatever the movement
            // type.
            comprovanteDeCartao.ContaContabilComissao = _servicoDeContratoDeCartaoDeCredito.ObterContaContabil(contratoCartao, TipoDeContaContabilEnum.ContaContabilComissao, movimentoLiquidado.Produto);
        }

        private List<ComprovanteDeCartaoSap> ObterComprovantesDoResumoParaBaixa(MovimentoDeCartao movimento)
        {
            // All five filters apply together, restricting to receipts that are open and not
            // cancelled for one summary, date and installment.
            var filtros = new List<IFiltroComprovanteDeCartao>()
            {
                _filtroComprovanteDeCartaoPorResumo,
                _filtroComprovanteDeCartaoPorDataDoResumo,
                _filtroComprovanteDeCartaoPorParcela,
                _filtroComprovanteDeCartaoPorStatusBaixa,
                _filtroComprovanteDeCartaoPorStatusCancelado,
            };
            _filtroComprovanteDeCartaoPorResumo.NumeroDoResumo = movimento.NumeroDoResumo;
            // Start and end are the same date, limiting the search to the summary's single day.
            _filtroComprovanteDeCartaoPorDataDoResumo.DataDeInicio = movimento.DataDoResumo;
            _filtroComprovanteDeCartaoPorDataDoResumo.DataDeTermino = movimento.DataDoResumo;
            // Leading zeros are stripped, so "003" searches installment "3"; a null installment
            // number throws here.
            _filtroComprovanteDeCartaoPorParcela.Parcela = movimento.NumeroDaParcela.TrimStart(new char[] { '0' });
            _filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);
            _filtroComprovanteDeCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);
            
            return _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());
        }
    }
}
