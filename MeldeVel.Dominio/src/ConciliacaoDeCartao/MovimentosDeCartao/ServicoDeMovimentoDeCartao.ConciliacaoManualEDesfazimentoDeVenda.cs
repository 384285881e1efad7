/*
 * Records card-sale reconciliations and undoes them. GerarDepositoPorCancelamento groups SAP
 * receipts by cancellation account, cancellation date and branch. For each group it writes one
 * deposit, stamps that deposit's id on the group's receipts, then updates or inserts the matching
 * local receipt records and can log each one. ProcessarConciliacaoDeVendaManual checks one
 * movement against one receipt on date and value, using contract and consolidator settings, and
 * then passes it to ProcessarConciliacaoDeVenda. DesfazerConciliacaoDeVenda runs inside one
 * transaction and sends movements, by type, to helpers that cancel the deposits or accounting
 * entries they generated and reset the movements to open.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Depositos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// The GroupBy/Select yields objects that hold only the three key values, with every other
        /// field left at its default, so they serve only as group keys. For example, three receipts
        /// sharing account, date and branch produce one deposit with three lines.
        /// </summary>
        private void GerarDepositoPorCancelamento(List<ComprovanteDeCartaoSap> comprovantesDeCartaoDoSap, List<ComprovanteDeCartao> comprovantesDeCartao, bool geraLog = false, TipoDeConciliacao tipoDeConciliacao = TipoDeConciliacao.Ajustes)
        {
            // Agrupar os comprovantes por ContaContabilCancelamento, DataDoCancelamento e FilialId
            foreach (var comprovanteDeCartaoGrupo in comprovantesDeCartaoDoSap
                .GroupBy(x => new { x.ContaContabilCancelamento, x.DataDoCancelamento, x.FilialId })
                .Select(grupo => new ComprovanteDeCartaoSap
                {
                    DataDoCancelamento = grupo.Key.DataDoCancelamento,
                    ContaContabilCancelamento = grupo.Key.ContaContabilCancelamento,
                    FilialId = grupo.Key.FilialId
                }))
            {
                // The transaction is created and completed inside the loop, so each group is
                // completed on its own. An exception in a later group does not reach Complete for
                // that group, but groups already processed have called Complete.
                using var transacao = _controleDeTransacao.Crie();
                var deposito = new DepositoSap();
                // The branch is copied only when it is above zero. Otherwise the deposit keeps
                // whatever default DepositoSap gives FilialId.
                if ((decimal)comprovanteDeCartaoGrupo.FilialId > 0) deposito.FilialId = Convert.ToInt32(comprovanteDeCartaoGrupo.FilialId);
                deposito.ContaContabilBanco = comprovanteDeCartaoGrupo.ContaContabilCancelamento;
                deposito.ContaContabilBanco = comprovanteDeCartaoGrupo.ContaContabilCancelamento;
                deposito.Historico = "Cancelamento de Cartão de Credito";
                deposito.Data = comprovanteDeCartaoGrupo.DataDoCancelamento;

                var depositoCartoes = new List<DepositoCartaoSap>();

                // The full receipts are picked out again from the input list using the same three
                // keys, because the grouped objects carry nothing but those keys.
                var comprovantesDoGrupo = comprovantesDeCartaoDoSap.Where(
                                 x => x.ContaContabilCancelamento == comprovanteDeCartaoGrupo.ContaContabilCancelamento
                                     && x.DataDoCancelamento == comprovanteDeCartaoGrupo.DataDoCancelamento
                                     && x.FilialId == comprovanteDeCartaoGrupo.FilialId).ToList();

                foreach (var comprovanteDoSap in comprovantesDoGrupo)
                {
                    // Each deposit line refers to its receipt only by the SAP receipt Id.
                    var depositoLinha = new DepositoCartaoSap { ComprovanteId = comprovanteDoSap.Id };

                    depositoCartoes.Add(depositoLinha);
                }

                deposito.DepositoCartoes = depositoCartoes;
                // Incluir o novo depósito
                int depositoId = _todosOsDepositoSap.Incluir(deposito);

                // DocBaixa is set on the SAP receipts before the conversion and the logging, so
                // both the converted local records and each log's DepositoId carry the new deposit
                // id.
                comprovantesDoGrupo.ForEach(c => c.DocBaixa = depositoId);

                var comprovantesDeCartaoAlterados = ConverterParaComprovanteDeCartao(comprovantesDoGrupo, comprovantesDeCartao);

                // Ids of the receipts already held locally decide between update and insert. For
                // example, local ids {10, 11} and converted ids {10, 12} cause 10 to be updated
                // and 12 to be inserted.
                List<int> idDosComprovantesDoBanco = comprovantesDeCartao.Select(x => x.ComprovanteId).ToList();

                var comprovantesDeCartaoParaAtualizar = comprovantesDeCartaoAlterados.Where(x => idDosComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();
                var comprovantesDeCartaoParaIncluir = comprovantesDeCartaoAlterados.Where(x => !idDosComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();

                _todosComprovanteDeCartao.Atualizar(comprovantesDeCartaoParaAtualizar);
                _todosComprovanteDeCartao.Incluir(comprovantesDeCartaoParaIncluir);

                // One log entry is written per receipt in the group. Origem holds the integer
                // value of tipoDeConciliacao, which defaults to Ajustes.
                if (geraLog)
                {
                    var listaDeLogs = new List<ComprovanteDeCartaoLog>();
                    foreach (var comprovanteDeCartaoSap in comprovantesDoGrupo)
                    {
                        var log = new ComprovanteDeCartaoLog
                        {
                            ComprovanteId = comprovanteDeCartaoSap.Id,
                            DepositoId = comprovanteDeCartaoSap.DocBaixa,
                            MensagemLog = "Baixado por cancelamento",
                            Origem = Convert.ToInt32(tipoDeConciliacao),
                            DataDeCricao = DateTime.Today,
                            Usuario = _usuarioConectado.UserName
                        };

                        listaDeLogs.Add(log);
                    }

                    _todosComprovanteDeCartaoLog.Incluir(listaDeLogs);
                }

                transacao.Complete();
            }
        }

        public void ProcessarConciliacaoDeVendaManual(MovimentoDeCartao movimento, ComprovanteDeCartaoSap comprovantesDeCartao)
        {
            // Movements of these two types skip the date check, the value check and the receipt
            // linking below. AjusteDebito is not in this list, so it is still validated.
            var ajustes = new List<TipoDeMovimentoCartaoEnum>() { TipoDeMovimentoCartaoEnum.AjusteCredito, TipoDeMovimentoCartaoEnum.AjusteAluguel };
            var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPor(movimento.ContratoCodigo);
            var consolidador = _todosConsolidadorDeCartao.ObterPor(movimento.ConsolidadorCodigo);
            // A contract flag chooses which receipt date is compared: the card transaction date or
            // the document date.
            var dataDoComprovante = contrato.UsarDataTransacaoCartao ? comprovantesDeCartao.DataTransacaoCartao : comprovantesDeCartao.DataDoDocumento;
            // A consolidator setting can switch off the date check completely. When the check
            // runs, comparing .Date ignores the time of day.
            if (!consolidador.NaoValidarDataNaConciliacao)
                if (movimento.DataDaTransacao.Date != dataDoComprovante.Date && !ajustes.Contains(movimento.TipoDeMovimentoEnum))
                    throw new Exception(String.Format("As datas não conferem!\nData do comprovante [{0:d}] \nData do extrato da adquirentre [{1:d}]", dataDoComprovante, movimento.DataDaTransacao));

            // The expected value is the adjustment value for AjusteDebito, or the installment
            // value for any other type, plus the administration fee, rounded to two places. For
            // example, an installment of 100.00 with a fee of 2.50 gives 102.50.
            var valorDoMovimento = Math.Round(movimento.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.AjusteDebito
                                              ? movimento.ValorDoAjuste + movimento.TaxaDeAdministracao

                                              : movimento.ValorDaParcela + movimento.TaxaDeAdministracao, 2);

            // The assignment also writes the rounded value back into the caller's receipt. For
            // example, 102.504 becomes 102.50, so against 102.50 the variation is 0.
            var variacao = ((comprovantesDeCartao.ValorDaParcela = Math.Round(comprovantesDeCartao.ValorDaParcela, 2)) - valorDoMovimento);

            // Both sides are taken as absolute values, so the sign of the configured tolerance has
            // no effect. For example, with a tolerance of 0.05 and a variation of -0.10, the check
            // throws.
            if (Math.Abs(variacao) > Math.Abs(contrato.VariacaoParaConciliacaoManual) && !ajustes.Contains(movimento.TipoDeMovimentoEnum))
                throw new Exception(String.Format("Os valores não conferem!\nValor do comprovante [{0}] \nValor do extrato da adquirentre [{1}]", comprovantesDeCartao.ValorDaParcela, valorDoMovimento));

            // Convert.ToInt32(true) stores 1, which is the integer flag used for marking the
            // movement as manually reconciled.
            movimento.ConciliadoManual = Convert.ToInt32(true);

            // Only movements that are not adjustments are linked to the receipt and its partner.
            // Adjustments are just flagged as manual.
            if (!ajustes.Contains(movimento.TipoDeMovimentoEnum))
            {
                movimento.ComprovanteDeCartaoCodigo = comprovantesDeCartao.DocNumero;
                movimento.ComprovanteDeCartaoLinhaId = comprovantesDeCartao.Id;
                movimento.Identificado = Convert.ToInt32(true);
                movimento.CodigoDoParceiro = comprovantesDeCartao.CodigoDoParceiro;
                movimento.NomeDoParceiro = comprovantesDeCartao.NomeDoParceiro;
            }

            var movimentos = new List<MovimentoDeCartao>() { movimento };

            ProcessarConciliacaoDeVenda(movimentos, null);
        }

        /// <summary>
        /// Desfazer a conciliação de venda
        /// </summary>
        /// <param name="movimentos"></param>
        public void DesfazerConciliacaoDeVenda(List<MovimentoDeCartao> movimentos)
        {
            // A single transaction covers every type group. If any helper throws, Complete is
            // never reached for the whole undo.
            using var transacao = _controleDeTransacao.Crie();

            // Agrupar os movimentos por tipo de movimento
            foreach (var grupoDeTipoDeMovimento in movimentos.GroupBy(x => x.TipoDeMovimentoEnum))
            {
                // Desfazer a conciliação de cada tipo de movimento
                switch (grupoDeTipoDeMovimento.Key)
                {
                    case TipoDeMovimentoCartaoEnum.AjusteCredito:
                    case TipoDeMovimentoCartaoEnum.AjusteDebito:
                    case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                        var listaDeMovimentoPorAjustes = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                        RemoverConciliacaoDeAjustesVenda(listaDeMovimentoPorAjustes);
                        break;

                    case TipoDeMovimentoCartaoEnum.Cancelamento:
                    case TipoDeMovimentoCartaoEnum.ChargeBack:
                        var listaDeMovimentoPorCancelamento = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                        RemoverConciliacaoDeCancelamentoDeVenda(listaDeMovimentoPorCancelamento);
                        break;

                    case TipoDeMovimentoCartaoEnum.VendaCredito:
                    case TipoDeMovimentoCartaoEnum.VendaDebito:
                        var listaDeMovimentoPorVenda = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                        RemoverConciliacaoDeVenda(listaDeMovimentoPorVenda);
                        break;

                    default:
                        break;
                }
            }

            transacao.Complete();
        }

        #region Métodos Utilitários

        /// <summary>
        /// Desfazer a conciliação de cancelamento do comprovante
        /// </summary>
        /// <param name="movimentos"></param>
        private void RemoverConciliacaoDeCancelamentoDeVenda(List<MovimentoDeCartao> movimentos)
        {
            // Movements with neither a deposit nor an accounting entry are added directly. The two
            // Preencher calls then receive both the input list and this list to fill.
            var novaListaDeMovimentos = new List<MovimentoDeCartao>();
            //Movimentos sem deposito e sem lancamento contabil
            movimentos.Where(m => m.DepositoFinanceiroId == 0 && m.LancamentoContabilId == 0).ToList().ForEach(m => novaListaDeMovimentos.Add(m));

            PreencherMovimentoDeCartaoPorDepositoAgrupado(movimentos, novaListaDeMovimentos);
            PreencherMovimentoDeCartaoPorLancamentoContabilAgrupado(movimentos, novaListaDeMovimentos);

            // Cancelar os depósitos financeiros
            var novaListaDeMovimentosDepositados = novaListaDeMovimentos.Where(m => m.DepositoFinanceiroId > 0).ToList();
            // This log template carries only the message and an Eletronica origin, and is handed
            // to the cancellation call.
            var log = new ComprovanteDeCartaoLog { MensagemLog = "Remoção da Conciliação de Cancelamento", Origem = Convert.ToInt32(TipoDeConciliacao.Eletronica) };
            CancelarDepositoFinanceiro(novaListaDeMovimentosDepositados, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento, log);
            // The reset happens after the filter and the cancellation. Clearing
            // DepositoFinanceiroId first would leave no movement with an id above zero to select.
            // Each movement returns to Aberto with its partner, receipt link, flags and document
            // ids cleared.
            novaListaDeMovimentos.ForEach(m =>
            {
                m.CodigoDoParceiro = String.Empty;
                m.NomeDoParceiro = String.Empty;
                m.ComprovanteDeCartaoCodigo = Convert.ToInt32(0m);
                m.ComprovanteDeCartaoLinhaId = Convert.ToInt32(0m);
                m.Reconhecido = Convert.ToInt32(0m);
                m.ConciliadoManual = Convert.ToInt32(0m);
                m.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                m.LancamentoContabilId = Convert.ToInt32(0);
                m.DepositoFinanceiroId = Convert.ToInt32(0);
            });

            // The reset movements are saved in one call.
            _todosMovimentoDeCartao.Atualizar(novaListaDeMovimentos);
        }

        /// <summary>
        ///  Desfazer a conciliação de ajustes de venda
        /// </summary>
        /// <param name="movimentos">Do tipo ajuste</param>
        private void RemoverConciliacaoDeAjustesVenda(List<MovimentoDeCartao> movimentos)
        {
            // This builds the list the same way as the cancellation path: movements with no
            // deposit or entry, plus whatever the two Preencher calls add.
            var novaListaDeMovimentos = new List<MovimentoDeCartao>();
            //Movimentos sem deposito e sem lancamento contabil
            movimentos.Where(m => m.DepositoFinanceiroId == 0 && m.LancamentoContabilId == 0).ToList().ForEach(m => novaListaDeMovimentos.Add(m));

            PreencherMovimentoDeCartaoPorDepositoAgrupado(movimentos, novaListaDeMovimentos);
            PreencherMovimentoDeCartaoPorLancamentoContabilAgrupado(movimentos, novaListaDeMovimentos);

            // Work is split by contract. Each contract's movements are cancelled, reset and saved
            // in turn.
            foreach (var grupoDeContrato in novaListaDeMovimentos.GroupBy(c => c.ContratoCodigo))
            {
                List<MovimentoDeCartao> listaDeMovimentoDoContrato = novaListaDeMovimentos.Where(m => m.ContratoCodigo == grupoDeContrato.Key).ToList();

                // This call must come before the reset, because it reads LancamentoContabilId to
                // know which entry to cancel.
                RemoverConciliacaoDeAjusteVenda(listaDeMovimentoDoContrato);

                listaDeMovimentoDoContrato.ForEach(m =>
                {
                    m.CodigoDoParceiro = String.Empty;
                    m.NomeDoParceiro = String.Empty;
                    m.ComprovanteDeCartaoCodigo = Convert.ToInt32(0m);
                    m.ComprovanteDeCartaoLinhaId = Convert.ToInt32(0);
                    m.Reconhecido = Convert.ToInt32(0m);
                    m.ConciliadoManual = Convert.ToInt32(0m);
                    m.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                    m.LancamentoContabilId = Convert.ToInt32(0);
                    m.DepositoFinanceiroId = Convert.ToInt32(0);
                });

                _todosMovimentoDeCartao.Atualizar(listaDeMovimentoDoContrato);
            }
        }

        /// <summary>
        /// Desfazendo a conciliação do tipo Ajuste cancelando o lançamento contábil
        /// ou o depósito financeiro gerado anteriormente.
        /// </summary>
        /// <param name="listaDeMovimentoDoContrato">Do tipo Ajuste</param>
        private void RemoverConciliacaoDeAjusteVenda(List<MovimentoDeCartao> listaDeMovimentoDoContrato)
        {
            // Each movement is handled on its own, with a fresh LancamentoContabil that carries
            // only the transaction id to cancel.
            foreach (var movimento in listaDeMovimentoDoContrato)
            {
                var lancamentoContabil = new LancamentoContabil();

                switch (movimento.TipoDeMovimentoEnum)
                {
                    // For rental and credit adjustments, the accounting entry is cancelled using
                    // the movement's stored transaction id, with no check on that id.
                    case TipoDeMovimentoCartaoEnum.AjusteAluguel:
                        lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                        _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil, null);
                        break;

                    case TipoDeMovimentoCartaoEnum.AjusteCredito:
                        lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                        _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil, null);
                        break;

                    // A debit adjustment is undone through its accounting entry when it has one.
                    // Otherwise it is treated as having produced a deposit, which is cancelled
                    // through a one-item list with its own log that records the current user and
                    // time.
                    case TipoDeMovimentoCartaoEnum.AjusteDebito:
                        if ((decimal)movimento.LancamentoContabilId > 0)
                        {
                            lancamentoContabil.TransacaoId = movimento.LancamentoContabilId;
                            _todosOsLancamentoContabilDoSap.Cancelar(lancamentoContabil, null);
                        }

                        else
                        {
                            var log = new ComprovanteDeCartaoLog() { Usuario = _usuarioConectado.UserName, DataDeCricao = DateTime.Now, MensagemLog = "Remoção da Conciliação de Ajuste", Origem = Convert.ToInt32(TipoDeConciliacao.Eletronica) };
                            CancelarDepositoFinanceiro(new List<MovimentoDeCartao>() { movimento }, TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerCancelamento, log);
                        }

                        break;

                    // Non-adjustment types reaching this method are ignored.
                    default:
                        break;
                }

            }
        }
        #endregion
    }
}
