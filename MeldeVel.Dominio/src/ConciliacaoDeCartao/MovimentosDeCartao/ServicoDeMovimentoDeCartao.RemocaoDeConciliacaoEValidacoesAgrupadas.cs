/*
 * Undoes card reconciliation, and finds movements that are tied together by a shared deposit or
 * accounting entry. CancelarDepositoFinanceiro and RemoverConciliacaoDeVenda clear the
 * reconciliation fields on SAP-side receipts and write logs. They then push those changes to the
 * matching database receipts, and CancelarDepositoFinanceiro also cancels the deposit. The Valida
 * methods and the Preencher helpers widen a set of movements to every stored movement with the
 * same deposit or accounting entry id. Every query goes through filter objects held in fields, so
 * each method sets a filter property just before ObterPor, and that value stays set afterwards.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Reverses the deposit behind each group of movements. For every distinct
        /// DepositoFinanceiroId, it loads the SAP receipts settled by that deposit, clears their
        /// reconciliation data and logs them. It then updates the matching database receipts and
        /// cancels the deposit, inside one transaction per deposit. tipoDeAcao is stamped on every
        /// cleared receipt.
        /// </summary>
        private void CancelarDepositoFinanceiro(List<MovimentoDeCartao> movimentos, TipoAcaoDeComprovanteDeCartaoEnum tipoDeAcao, ComprovanteDeCartaoLog comprovanteDeCartaoLog)
        {
            // Movements are not filtered by DepositoFinanceiroId, so a group with key 0 is also
            // processed and queried.
            var movimentoPorDepositoFinanceiro = movimentos
                .GroupBy(m => new { DepositoId = m.DepositoFinanceiroId })
                .ToList();

            foreach (var movimento in movimentoPorDepositoFinanceiro)
            {
                // The list holds the same filter instances that are mutated on the next two lines,
                // so the values set here are the ones ObterPor sees.
                var filtros = new List<IFiltroComprovanteDeCartao>
                {
                    _filtroComprovanteDeCartaoPorStatusBaixa,
                    _filtroComprovanteDeCartaoPorDocBaixa
                };

                _filtroComprovanteDeCartaoPorStatusBaixa.Baixado = true.To<int>();
                // The filter selects receipts that are settled (Baixado) and whose DocBaixa equals
                // this deposit's id.
                _filtroComprovanteDeCartaoPorDocBaixa.DocBaixa = movimento.Key.DepositoId;

                var comprovantesDeCartaoDoSap = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());

                // A deposit with no settled receipts is skipped entirely, so no log, update or
                // cancellation happens for it.
                if (!comprovantesDeCartaoDoSap.Any())
                    continue;

                var comprovanteDeCartaoIDs = comprovantesDeCartaoDoSap.Select(x => x.Id).ToList();

                // Loads the database-side receipts for the same ids, so the SAP changes can be
                // mapped onto them later.
                var comprovanteDoBanco = _todosComprovanteDeCartao.ObterPor(comprovanteDeCartaoIDs);

                var comprovanteDeCartaoSapAtualizados = new List<ComprovanteDeCartaoSap>();
                var comprovanteLogs = new List<ComprovanteDeCartaoLog>();

                // Each receipt is reset to an unreconciled state: payment and sale movement ids
                // set to 0, bank details and document numbers emptied, dates set to
                // DateTime.MinValue, flags cleared and Parcela set to "0".
                foreach (var comprovanteDeCartao in comprovantesDeCartaoDoSap)
                {
                    comprovanteDeCartao.MovimentoVendaId = Convert.ToInt32(0);
                    comprovanteDeCartao.MovimentoPagamentoId = Convert.ToInt32(0);
                    comprovanteDeCartao.Banco = string.Empty;
                    comprovanteDeCartao.Agencia = string.Empty;
                    comprovanteDeCartao.ContaCorrente = string.Empty;
                    comprovanteDeCartao.DataDeVencimento = DateTime.MinValue;
                    comprovanteDeCartao.NumeroDoDocNsu = string.Empty;
                    comprovanteDeCartao.NumeroDoResumoDeVenda = string.Empty;
                    comprovanteDeCartao.DataDoResumoDeVenda = DateTime.MinValue;
                    comprovanteDeCartao.DataDoReconhecimento = DateTime.MinValue;
                    comprovanteDeCartao.Reconhecido = false.To<int>();
                    comprovanteDeCartao.TipoDeAcaoEnum = tipoDeAcao;
                    comprovanteDeCartao.ConciliadoManual = false.To<int>();
                    comprovanteDeCartao.Comprovante = string.Empty;
                    comprovanteDeCartao.Parcela = 0m.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    comprovanteDeCartaoSapAtualizados.Add(comprovanteDeCartao);

                    comprovanteDeCartaoLog.ComprovanteId = comprovanteDeCartao.Id;
                    comprovanteDeCartaoLog.DepositoId = movimento.Key.DepositoId;
                    comprovanteLogs.Add(comprovanteDeCartaoLog);
                }

                // The log insert, the receipt update and the deposit cancellation all run inside
                // this using block, and Complete is called only after all three.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    _todosComprovanteDeCartaoLog.Incluir(comprovanteLogs);

                    // The cleared SAP receipts are converted together with the loaded database
                    // receipts. Only results whose ComprovanteId exists among the database
                    // receipts are then kept for the update.
                    var comprovanteCartaoBanco = ConverterParaComprovanteDeCartao(comprovanteDeCartaoSapAtualizados,
                        comprovanteDoBanco);

                    var idsComprovantesDoBanco = comprovanteDoBanco.Select(x => x.ComprovanteId).ToList();

                    var comprovanteDeCartaoFiltrados = comprovanteCartaoBanco.Where(x => idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();

                    _todosComprovanteDeCartao.Atualizar(comprovanteDeCartaoFiltrados);

                    // A DepositoSap carrying only DepositoId is passed to Cancelar to identify
                    // which deposit to cancel.
                    var filtroCancelamentoDeposito = new DepositoSap { DepositoId = movimento.Key.DepositoId };

                    _todosOsDepositoSap.Cancelar(filtroCancelamentoDeposito);

                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Appends to novaListaDeMovimentos every stored movement whose deposit id appears among
        /// the input's positive deposit ids. The list is only added to and never cleared, so a
        /// caller's existing entries stay and the same movement can appear twice.
        /// </summary>
        private void PreencherMovimentoDeCartaoPorDepositoAgrupado(List<MovimentoDeCartao> movimentos,
            List<MovimentoDeCartao> novaListaDeMovimentos)
        {
            var listaDeDepositoId = new List<int>();

            // GroupBy on the deposit id yields each positive id once. For example, inputs with
            // deposits 5, 5 and 8 give [5, 8].
            movimentos.Where(m => m.DepositoFinanceiroId > 0)
                .GroupBy(m => m.DepositoFinanceiroId)
                .ToList()
                .ForEach(m => listaDeDepositoId.Add(m.Key));

            var filtros = new List<IFiltraMovimentoDeCartao> { _filtraMovimentoDeCartaoPorDepositoId };

            _filtraMovimentoDeCartaoPorDepositoId.DepositosIds = listaDeDepositoId;

            var todosMovimentosDeCartao = _todosMovimentoDeCartao
                .ObterPor(filtros.ToArray());

            todosMovimentosDeCartao.ForEach(novaListaDeMovimentos.Add);
        }

        /// <summary>
        /// Works the same way as the deposit version above, but keyed on LancamentoContabilId. Ids
        /// of 0 or below are skipped, and the results are appended without removing duplicates.
        /// </summary>
        private void PreencherMovimentoDeCartaoPorLancamentoContabilAgrupado(List<MovimentoDeCartao> movimentos,
            List<MovimentoDeCartao> novaListaDeMovimentos)
        {
            var listaDeLancamentoContabilId = new List<int>();

            movimentos.Where(m => m.LancamentoContabilId > 0)
                .GroupBy(m => m.LancamentoContabilId)
                .ToList()
                .ForEach(m => listaDeLancamentoContabilId.Add(m.Key));

            var filtros = new List<IFiltraMovimentoDeCartao> { _filtraMovimentoDeCartaoPorLancamentoContabilId };

            _filtraMovimentoDeCartaoPorLancamentoContabilId.LancamentoContabilIds = listaDeLancamentoContabilId;

            var todosMovimentosDeCartao = _todosMovimentoDeCartao.ObterPor(filtros.ToArray());

            todosMovimentosDeCartao.ForEach(novaListaDeMovimentos.Add);
        }

        /// <summary>
        /// Undoes the sale reconciliation of each movement. It clears the linked SAP receipt,
        /// reopens the movement, writes one log per receipt, and then updates the database receipts
        /// and the movements.
        /// </summary>
        private void RemoverConciliacaoDeVenda(List<MovimentoDeCartao> movimentos)
        {
            var todasListasDoComprovanteDeCartaoBanco = new List<ComprovanteDeCartaoSap>();
            var movimentosDeCartaoAtualizar = new List<MovimentoDeCartao>();
            var comprovanteLogs = new List<ComprovanteDeCartaoLog>();

            var filtros = new List<IFiltroComprovanteDeCartao>
            {
                _filtroComprovanteDeCartaoPorId
            };

            var comprovantesId = new List<int>();

            // Every movement's line id is collected, including 0 and repeats. Movements whose id
            // matches no SAP receipt are skipped in the loop below.
            movimentos.ForEach(m => comprovantesId.Add(m.ComprovanteDeCartaoLinhaId));

            _filtroComprovanteDeCartaoPorId.ListIds = comprovantesId;

            var comprovantesDeCartaoDoSap = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());

            var comprovanteDeCartaoIDs = comprovantesDeCartaoDoSap.Select(x => x.Id).ToList();

            var comprovanteDoBanco = _todosComprovanteDeCartao.ObterPor(comprovanteDeCartaoIDs);

            foreach (var movimento in movimentos)
            {
                // The match is on receipt Id against the movement's ComprovanteDeCartaoLinhaId.
                // The first matching receipt is used.
                var comprovanteDeCartaoSapAtualizar = comprovantesDeCartaoDoSap.FirstOrDefault(c =>
                    c.Id == movimento.ComprovanteDeCartaoLinhaId);

                if (comprovanteDeCartaoSapAtualizar == null) continue;

                // A receipt that is already settled blocks the whole operation. The throw comes
                // before any write to the store, but receipts and movements handled earlier in the
                // loop have already been changed in memory.
                if (comprovanteDeCartaoSapAtualizar.Baixado == Convert.ToInt32(true))
                    throw new Exception("Cancelamento de conciliação nao permitida para comprovante de cartão já depositado!");

                // Unlike CancelarDepositoFinanceiro, MovimentoPagamentoId is left as it is here,
                // and the action type is always ReconhecerVenda.
                comprovanteDeCartaoSapAtualizar.MovimentoVendaId = Convert.ToInt32(0);
                comprovanteDeCartaoSapAtualizar.Banco = string.Empty;
                comprovanteDeCartaoSapAtualizar.Agencia = string.Empty;
                comprovanteDeCartaoSapAtualizar.ContaCorrente = string.Empty;
                comprovanteDeCartaoSapAtualizar.DataDeVencimento = DateTime.MinValue;
                comprovanteDeCartaoSapAtualizar.NumeroDoDocNsu = string.Empty;
                comprovanteDeCartaoSapAtualizar.NumeroDoResumoDeVenda = string.Empty;
                comprovanteDeCartaoSapAtualizar.DataDoResumoDeVenda = DateTime.MinValue;
                comprovanteDeCartaoSapAtualizar.DataDoReconhecimento = DateTime.MinValue;
                comprovanteDeCartaoSapAtualizar.Reconhecido = Convert.ToInt32(false);
                comprovanteDeCartaoSapAtualizar.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerVenda;
                comprovanteDeCartaoSapAtualizar.ConciliadoManual = Convert.ToInt32(false);
                comprovanteDeCartaoSapAtualizar.Comprovante = string.Empty;
                comprovanteDeCartaoSapAtualizar.Parcela = 0m.ToString(System.Globalization.CultureInfo.InvariantCulture);

                // The movement is reopened and unlinked from its receipt and partner, so it can be
                // reconciled again.
                movimento.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                movimento.Identificado = Convert.ToInt32(false);
                movimento.ComprovanteDeCartaoLinhaId = Convert.ToInt32(0);
                movimento.ComprovanteDeCartaoCodigo = Convert.ToInt32(0);
                movimento.CodigoDoParceiro = string.Empty;
                movimento.NomeDoParceiro = string.Empty;

                todasListasDoComprovanteDeCartaoBanco.Add(comprovanteDeCartaoSapAtualizar);

                movimentosDeCartaoAtualizar.Add(movimento);

                comprovanteLogs.Add(ObterComprovanteLog(comprovanteDeCartaoSapAtualizar,
                    "Remoção da conciliação de Venda"));
            }

            // The writes run in order: logs first, then database receipts, then movements. Only
            // receipts present in the database set reach the update.
            _todosComprovanteDeCartaoLog.Incluir(comprovanteLogs);

            var comprovanteCartaoBanco = ConverterParaComprovanteDeCartao(todasListasDoComprovanteDeCartaoBanco,
                comprovanteDoBanco);

            var idsComprovantesDoBanco = comprovanteDoBanco.Select(x => x.ComprovanteId).ToList();

            var comprovanteDeCartaoFiltrados = comprovanteCartaoBanco.Where(x => idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();

            _todosComprovanteDeCartao.Atualizar(comprovanteDeCartaoFiltrados);

            _todosMovimentoDeCartao.Atualizar(movimentosDeCartaoAtualizar);
        }

        /// <summary>
        /// Returns the movements that share a deposit with at least one other movement. If an input
        /// group already has more than one movement, the input instances are returned without a
        /// query. If a deposit has a single input movement, the store is queried, and every stored
        /// movement of that deposit is returned only when there are two or more. For example,
        /// inputs A and B with deposit 7 and C with deposit 9, where the store has C and D for
        /// deposit 9, give A, B and the stored C and D.
        /// </summary>
        public List<MovimentoDeCartao> ValidaMovimentoComDepositoAgrupado(List<MovimentoDeCartao> movimentos)
        {
            var filtros = new List<IFiltraMovimentoDeCartao> { _filtraMovimentoDeCartaoPorDepositoId };
            var movimentosComDepositoAgrupado = new List<MovimentoDeCartao>();

            var movimentoAgrupadoPorDeposito = movimentos
                .Where(movimento => movimento.DepositoFinanceiroId > 0)
                .GroupBy(movimento => movimento.DepositoFinanceiroId)
                .Select(grupoDeposito => new
                {
                    Deposito = grupoDeposito.Key,
                    Quantidade = grupoDeposito.Count()
                });

            foreach (var grupoDeposito in movimentoAgrupadoPorDeposito)
            {
                if (grupoDeposito.Quantidade > 1)
                {
                    var movimentoPorDeposito = movimentos.Where(m => m.DepositoFinanceiroId == grupoDeposito.Deposito);
                    movimentoPorDeposito.ToList().ForEach(m =>
                    {
                        movimentosComDepositoAgrupado.Add(m);
                    });

                    continue;
                }

                // The shared filter is reset to this one deposit on each pass, because filtros
                // holds that same instance.
                _filtraMovimentoDeCartaoPorDepositoId.DepositosIds = new List<int> { grupoDeposito.Deposito };

                var todosMovimentosDeCartao = _todosMovimentoDeCartao
                    .ObterPor(filtros.ToArray());

                // Zero or one stored movement means the deposit is not grouped, so nothing is
                // added.
                if (todosMovimentosDeCartao.Count <= 1)
                    continue;

                todosMovimentosDeCartao.ToList().ForEach(m =>
                {
                    movimentosComDepositoAgrupado.Add(m);
                });
            }
            return movimentosComDepositoAgrupado;
        }

        /// <summary>
        /// Works the same way as ValidaMovimentoComDepositoAgrupado but groups by
        /// LancamentoContabilId. Input groups larger than one are returned directly. A single
        /// movement triggers a store lookup, and its result is kept only if it has more than one
        /// movement.
        /// </summary>
        public List<MovimentoDeCartao> ValidaMovimentoComLancamentoContabilAgrupado(List<MovimentoDeCartao> movimentos)
        {
            var filtros = new List<IFiltraMovimentoDeCartao> { _filtraMovimentoDeCartaoPorLancamentoContabilId };
            var movimentosComLancamentoContabilAgrupado = new List<MovimentoDeCartao>();

            var movimentoAgrupadoPorLancamentoContabil = movimentos
                .Where(movimento => movimento.LancamentoContabilId > 0)
                .GroupBy(movimento => movimento.LancamentoContabilId)
                .Select(grupoLancamento => new
                {
                    LancamentoId = grupoLancamento.Key,
                    Quantidade = grupoLancamento.Count()
                });

            foreach (var grupoLancamento in movimentoAgrupadoPorLancamentoContabil)
            {
                if (grupoLancamento.Quantidade > 1)
                {
                    var movimentoPorLancamento = movimentos.Where(m => m.LancamentoContabilId == grupoLancamento.LancamentoId);

                    movimentoPorLancamento.ToList().ForEach(m =>
                    {
                        movimentosComLancamentoContabilAgrupado.Add(m);
                    });

                    continue;
                }

                _filtraMovimentoDeCartaoPorLancamentoContabilId.LancamentoContabilIds = new List<int> { grupoLancamento.LancamentoId };

                var todosMovimentosDeCartao = _todosMovimentoDeCartao
                    .ObterPor(filtros.ToArray());

                if (todosMovimentosDeCartao.Count <= 1)
                    continue;

                todosMovimentosDeCartao.ToList().ForEach(m =>
                {
                    movimentosComLancamentoContabilAgrupado.Add(m);
                });
            }
            return movimentosComLancamentoContabilAgrupado;
        }

        /// <summary>
        /// Picks the movements that automatic payment reconciliation will identify. Partial
        /// cancellations are excluded, the rest are grouped by AgrupadorNaBaixa, and each group
        /// goes to the matching lookup, which appends its results to one shared list.
        /// </summary>
        public List<MovimentoDeCartao> ValidaConciliacaoAutomaticaDePagamento(List<MovimentoDeCartao> movimentos, int filialFiltro = 0)
        {
            var movimentosQueSeraoIdentificadosAutomaticamente = new List<MovimentoDeCartao>();

            // Groups are taken in ascending key order, so the lookups always run in the same
            // order.
            foreach (var agruparMovimentoDeCartao in movimentos.Where(c => !(c.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.CancelamentoParcial)).GroupBy(m => m.AgrupadorNaBaixa).OrderBy(x => x.Key))
            {
                // A group whose key matches no case below is skipped and contributes nothing.
                switch (agruparMovimentoDeCartao.Key)
                {
                    case TipoAgrupadorNaBaixaEnum.ComprovanteLote:
                        ObterMovimentosIdentificadosPorComprovante(agruparMovimentoDeCartao.ToList(), movimentosQueSeraoIdentificadosAutomaticamente, filialFiltro);
                        break;
                    case TipoAgrupadorNaBaixaEnum.DocumentoNsu:
                        ObterMovimentosIdentificadosPorDocumentoNsu(agruparMovimentoDeCartao.ToList(), movimentosQueSeraoIdentificadosAutomaticamente, filialFiltro);
                        break;
                    // Unlike the other two lookups, the sale-summary lookup is not given
                    // filialFiltro.
                    case TipoAgrupadorNaBaixaEnum.ResumoVenda:
                        ObterMovimentosIdentificadosPorResumoDeVenda(agruparMovimentoDeCartao.ToList(), movimentosQueSeraoIdentificadosAutomaticamente);
                        break;
                }
            }

            return movimentosQueSeraoIdentificadosAutomaticamente;
        }
    }
}
