/*
 * Matches bank statement lines that have no posting, or only a journal entry, to SAP journal lines
 * and reconciles them. It also undoes reconciliations for a whole statement file.
 * PrepararReconciliacaoDeExtratosSemLancamentos writes SboTransacaoId and SboTransacaoLinhaId on
 * the lines, and RealizarReconciliacaoSemLancamentos reads them to decide whether to create an
 * external reconciliation. DesfazerConciliacao reloads the lines, runs the undo steps in a fixed
 * order on that shared list, then reloads again to decide whether the statement can be processed
 * again. Each line is saved in its own transaction, and failed lines are collected and saved in
 * one batch at the end. Progress goes to an optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Dominio.Sbo.ReconciliacoesExternas;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
	public partial class ServicoDeProcessamentoDeExtrato : IServicoDeProcessamentoDeExtrato
	{
		/// <summary>
		/// Realiza a reconciliação de extratos que não possui lançamentos
		/// </summary>
		private void RealizarReconciliacaoSemLancamentos(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
		{
			// Only lines with no posting type or with a journal entry type are reconciled here;
			// other types are left to the other reconciliation steps.
			var listaTiposLancamentos = new List<ExtratoTipoLancamentoEnum>
			{
				ExtratoTipoLancamentoEnum.Nenhum,
				ExtratoTipoLancamentoEnum.LancamentoContabil
			};

			// Holds copies of lines that failed, so they can be saved with their error after their
			// own transactions were rolled back.
			var extratoProcessamentoErros = new List<ExtratoProcessamentoLinha>();

			// Skips lines without a SAP statement code and lines already marked reconciled or
			// carrying a reconciliation id, so running this again does not touch lines reconciled
			// earlier.
			var extratoProcessamentoLinhas = extratoProcessamento.Linhas.Where(x => listaTiposLancamentos.Contains(x.TipoDeLancamentoEnum) &&
																					 x.CodigoDoExtratoNoSap > 0 &&
																					 !x.Conciliado &&
																					 x.ConciliacaoId <= 0).ToList();

			//Importante! Preenche as listas para getornar no método abaixo todos os extratos e contas contabeis que possuem registros pois a consulta por segmentos sem utilizar o "list"
			//	faz com que muitas consultas no banco de dados sejam executadas, causando lentidão. As variaveis foram criadas em um primeiro momento como "IEnumerable"
			var contasContabeis = extratoProcessamentoLinhas.Select(x => x.ContaContabil).ToList();
			var codigosDosExtratos = extratoProcessamentoLinhas.Select(x => x.CodigoDoExtratoNoSap).ToList();

			// Bank statement records are fetched in one call; each line is then matched in memory
			// by sequence and account code.
			var extratoBancarios = _todosOsSboExtratoBancario.ObterPor(codigosDosExtratos, contasContabeis);

			var preenchidos = 0;
			var totalParaPreencher = extratoProcessamentoLinhas.Count;
			var mensagem = $"Reconciliando os extratos sem lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] ";

			barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);

			// Progress step: 500 lines in a 64-bit process, 100 otherwise. With 1200 lines in
			// 64-bit, the callback fires at 500 and 1000. With 80 lines, or exactly 500, the
			// strict ">" sends one message per line instead.
			var segmentoParaMostrarReconciliadosConferidos = Environment.Is64BitProcess ? 500 : 100;

			foreach (var linha in extratoProcessamentoLinhas)
			{
				preenchidos++;

				if (totalParaPreencher > segmentoParaMostrarReconciliadosConferidos)
				{
					if (preenchidos % segmentoParaMostrarReconciliadosConferidos == 0)
					{
						mensagem = $"Extrados Reconciliados {preenchidos} de {totalParaPreencher}";
						barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);
					}
				}
				else
				{
					mensagem = $"Reconciliando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
					barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);
				}

				// If several records share the same sequence and account, the first one wins.
				var extratoBancario = extratoBancarios.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap &&
																			x.ContaCodigo == linha.ContaContabil);

				// PRECISA SER NULL
				if (extratoBancario == null)
				{
					// A line with no matching SAP statement record is left unchanged and is not
					// recorded as an error.
					continue;
				}

				// One transaction per line, so a failure rolls back only that line's work and
				// earlier lines stay committed.
				using var transacao = _controleDeTransacao.Crie();
				try
				{
					// The statement is already reconciled in SAP, so its code is copied to the
					// line and any earlier error is cleared.
					if (extratoBancario.ConciliacaoCodigo > 0)
					{
						linha.ConciliacaoId = extratoBancario.ConciliacaoCodigo;
						linha.Conciliado = true;
						linha.LogDoErro = string.Empty;
						linha.ErroNaConciliacao = false;
					}
					else
					{
						// A transaction id of zero or less means no journal line was assigned to
						// this line in the preparation step.
						var semTransacao = linha.SboTransacaoId <= 0;

						// For lines with no posting type, the message is stored only as
						// information: ErroNaConciliacao stays false, so the line is not treated
						// as an error.
						if (semTransacao && linha.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.Nenhum)
						{
							linha.LogDoErro = "Nenhum lançamento contábil encontrado para a reconciliação desse extrato!";
							linha.ErroNaConciliacao = false;
						}
						else if (semTransacao && linha.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LancamentoContabil)
						{
							linha.LogDoErro = string.Empty;
							linha.ErroNaConciliacao = false;
						}
						else
						{
							var conciliacaoId = extratoBancario.ConciliacaoCodigo;

							if (conciliacaoId <= 0)
							{
								// Builds a reconciliation by GL account with a single line that
								// links the statement sequence to the chosen journal transaction
								// and line.
								var reconciliacaoExterna = new ReconciliacaoExternaSap
								{
									TipoEnum = TipoReconcilicaoExternaEnum.PorContaContabil,
								};

								var reconciliacaoExternaLinha = new ReconciliacaoExternaLinhaSap
								{
									ContaContabil = linha.ContaContabil,
									SequenciaExtrato = linha.CodigoDoExtratoNoSap,
									TransacaoId = linha.SboTransacaoId,
									TransacaoLinhaId = linha.SboTransacaoLinhaId
								};

								// Whether the document number is sent as the reference depends on
								// the bank's statement configuration.
								var extratoConfig = _todosOsExtratoConfiguracao.ObterPor(linha.Banco);

								if (extratoConfig.PreencheRef1NumDocumento)
								{
									reconciliacaoExternaLinha.Referencia = linha.Documento;
								}
								
								reconciliacaoExterna.Linha = reconciliacaoExternaLinha;
								reconciliacaoExterna.ContaContabil = linha.ContaContabil;

								// Incluir returns the id of the new reconciliation, which is
								// stored on the line together with the reconciled flag.
								conciliacaoId = _todasAsReconciliacaoExternaSap.Incluir(reconciliacaoExterna);

								linha.Conciliado = true;
								linha.ConciliacaoId = conciliacaoId;
							}
						}
					}

					// TransacaoId and LinhaId are cleared on every path that reaches here;
					// SboTransacaoId and SboTransacaoLinhaId keep the matched journal line.
					linha.TransacaoId = 0;
					linha.LinhaId = 0;
					_todosOsExtratoProcessamentoLinha.Atualizar(linha);
					// Only reached if nothing above threw, so the line update is committed only
					// after a successful reconciliation.
					transacao.Complete();
				}
				catch (Exception e)
				{
					var mensagemErro = $"Erro [{e.Message}], ao realizar a reconciliação da Conta {linha.ContaContabil} Extrato Nº {linha.CodigoDoExtratoNoSap} Transação Id {linha.SboTransacaoId} Linha Nº {linha.SboTransacaoLinhaId}";
					// The error record is built from linha.Copy(), with the reconciliation fields
					// reset and the exception text in LogDoErro, while the line in the loop keeps
					// whatever was set before the exception.
					var extratoProcessamentoErro = linha.Copy();
					extratoProcessamentoErro.Conciliado = false;
					extratoProcessamentoErro.ConciliacaoId = 0;
					extratoProcessamentoErro.TransacaoId = 0;
					extratoProcessamentoErro.LinhaId = 0;
					extratoProcessamentoErro.ErroNaConciliacao = true;
					extratoProcessamentoErro.LogDoErro = mensagemErro;
					extratoProcessamentoErros.Add(extratoProcessamentoErro);

					// Discards the work done under this line's transaction; the error copy is
					// saved later in a separate transaction.
					transacao.RollBack();
				}
			}

			// When every line succeeded, nothing more is written.
			if (!extratoProcessamentoErros.Any())
			{
				return;
			}

			// All failed lines are saved in one batch, in a new transaction opened after the loop.
			using (var transacao = _controleDeTransacao.Crie())
			{
				_todosOsExtratoProcessamentoLinha.Atualizar(extratoProcessamentoErros.ToArray());
				transacao.Complete();
			}
		}

		/// <summary>
		/// Marks every statement in the list with the given status, sets the processing error flag
		/// and adds one to the attempt counter. Each statement is saved separately, with no
		/// transaction created here. An empty list does nothing.
		/// </summary>
		public void AtualizarStatusExtratoComoErroNoProcessamento(List<ExtratoProcessamento> retornos, ExtratoProcessamentoStatusEnum status)
		{
			retornos.ForEach(r =>
			{
				r.StatusEnum = status;
				r.ErroDeProcessamento = true;
				r.NrTentativaProcessamento++;

				_todosOsExtratoProcessamento.Atualizar(r);
			});
		}

		/// <summary>
		/// Prepara a reconciliação dos extratos sem lançamentos
		/// </summary>
		private void PrepararReconciliacaoDeExtratosSemLancamentos(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
		{
			// Uses the same type filter as the reconciliation step but does not skip lines already
			// reconciled, so their journal line can be chosen again.
			var listaTiposLancamentos = new List<ExtratoTipoLancamentoEnum>
			{
				ExtratoTipoLancamentoEnum.Nenhum,
				ExtratoTipoLancamentoEnum.LancamentoContabil
			};

			// Não possui lançamentos que devem ser conferidos no SAP B1
			var tipoPesquisa = "D";

			var extratoProcessamentoLinhas = extratoProcessamento.Linhas.Where(x => listaTiposLancamentos.Contains(x.TipoDeLancamentoEnum) &&
																					x.CodigoDoExtratoNoSap > 0).ToList();

			//Importante! Preenche as listas para getornar no método abaixo todos os extratos e contas contabeis que possuem registros pois a consulta por segmentos sem utilizar o "list"
			//	faz com que muitas consultas no banco de dados sejam executadas, causando lentidão. As variaveis foram criadas em um primeiro momento como "IEnumerable"
			var contasContabeis = extratoProcessamentoLinhas.Select(x => x.ContaContabil).ToList();
			var codigosDosExtratos = extratoProcessamentoLinhas.Select(x => x.CodigoDoExtratoNoSap).ToList();

			// One query for all statement records, matched in memory inside the loop as in the
			// reconciliation step.
			var extratoBancarios = _todosOsSboExtratoBancario.ObterPor(codigosDosExtratos, contasContabeis);

			var preenchidos = 0;
			var totalParaPreencher = extratoProcessamentoLinhas.Count;
			var mensagem = $"Preparando os extratos sem lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";

			barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);

			// Same progress rule as above: every 500 or 100 lines for large files, one message per
			// line otherwise.
			var segmentoParaMostrarLancamentos = Environment.Is64BitProcess ? 500 : 100;

			foreach (var linha in extratoProcessamentoLinhas)
			{
				preenchidos++;

				if (totalParaPreencher > segmentoParaMostrarLancamentos)
				{
					if (preenchidos % segmentoParaMostrarLancamentos == 0)
					{
						mensagem = $"Extrados preparados {preenchidos} de {totalParaPreencher}";
						barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);
					}
				}
				else
				{
					mensagem = $"Preparando o extrato da conta origem [{linha.ContaOrigem}], valor [{linha.ValorLancamento}] de histórico [{linha.Historico}]";
					barraProgresso?.Invoke(preenchidos, totalParaPreencher, mensagem);
				}

				var extratoBancario = extratoBancarios.FirstOrDefault(x => x.Sequencia == linha.CodigoDoExtratoNoSap &&
																			x.ContaCodigo == linha.ContaContabil);

				// PRECISA SER NULL
				if (extratoBancario == null)
				{
					// Without a SAP statement record the line is not prepared and keeps its
					// current transaction ids.
					continue;
				}

				// With the date and document number criterion, journal lines are looked up by
				// account, posting date and document number. With any other criterion they are
				// looked up by account and posting date only.
				var contasContabeisLinhas = linha.CriterioDaConciliacaoEnum == ExtratoCriterioConciliacaoEnum.DataENumeroDocumento
					? _todosOsLancamentoContabilLinhaDoSap.ObterPor(linha.ContaContabil, new List<DateTime> { linha.DataContabil }, new[] { linha.Documento }, true)
					: _todosOsLancamentoContabilLinhaDoSap.ObterPor(linha.ContaContabil, new List<DateTime> { linha.DataContabil }, true);

				if (!contasContabeisLinhas.Any())
				{
					// No candidate journal lines: the line keeps whatever transaction ids it
					// already had.
					continue;
				}

				foreach (var contabilLinha in contasContabeisLinhas)
				{
					// Skips a journal line already assigned to any line of this file. This
					// includes assignments made earlier in this same loop, since they are written
					// onto the same list objects, so one journal line is not given to two
					// statement lines.
					var temOContabilSelecionado = extratoProcessamentoLinhas.Count(l => l.SboTransacaoId == contabilLinha.TransacaoId && l.SboTransacaoLinhaId == contabilLinha.LinhaId) > 0;
					if (temOContabilSelecionado)
					{
						continue;
					}

					// A journal line whose Natureza equals the search code is treated as a
					// statement credit and compared by its debit value; any other is a debit
					// compared by its credit value. Example: a statement credit of 150.00 matches
					// a journal line of that nature with ValorDebito 150.00.
					var tipoOperacao = contabilLinha.Natureza == tipoPesquisa
						? ExtratoTipoOperacaoEnum.Credito
						: ExtratoTipoOperacaoEnum.Debito;

					var valorLancamento = tipoOperacao == ExtratoTipoOperacaoEnum.Credito
						? contabilLinha.ValorDebito
						: contabilLinha.ValorCredito;

					// Both the operation type and the exact value must match; otherwise the next
					// candidate is tried.
					if (tipoOperacao != linha.TipoDeOperacaoEnum || !valorLancamento.Equals(linha.ValorLancamento))
					{
						continue;
					}

					// The first matching candidate is taken and the search stops.
					if (linha.CriterioDaConciliacaoEnum == ExtratoCriterioConciliacaoEnum.DataENumeroDocumento)
					{
						linha.SboTransacaoId = contabilLinha.TransacaoId;
						linha.SboTransacaoLinhaId = contabilLinha.LinhaId;
						break;
					}

					// Assigns the same way as the criterion above. With any other criterion the
					// loop ends without assigning anything.
					if (linha.CriterioDaConciliacaoEnum == ExtratoCriterioConciliacaoEnum.DataEValor)
					{
						linha.SboTransacaoId = contabilLinha.TransacaoId;
						linha.SboTransacaoLinhaId = contabilLinha.LinhaId;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Undo steps run in a fixed order on the same Linhas list. Any exception is replaced by a
		/// new one whose text holds the file id and the original message.
		/// </summary>
		private void DesfazerConciliacao(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso = null)
		{
			try
			{
				// Lines are reloaded from storage so the undo works on saved state rather than on
				// the caller's in-memory lines.
				extratoProcessamento.Linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);

				// Robo de conciliacao
				DesfazerReconciliacaoSemLancamentos(extratoProcessamento, barraProgresso);

				DesfazerReconciliacaoComLancamentos(extratoProcessamento, barraProgresso);

				DesfazerReconciliacaoComContasAReceber(extratoProcessamento, barraProgresso);

				DesfazerReconciliacaoComContasAPagar(extratoProcessamento, barraProgresso);

				DesfazerPreLancamentos(extratoProcessamento, barraProgresso);

				// Reobtém os dados atualizados pelos métodos acima
				var linhas = _todosOsExtratoProcessamentoLinha.ObterTodosPor(extratoProcessamento.Id);
				// A line still counts as reconciled when it has a SAP statement code, no error
				// flag, and either a reconciliation id or a pre-posting. Lines whose undo failed
				// carry the error flag, so they are not counted here.
				var linhasConciliadas = linhas.Count(c => c.CodigoDoExtratoNoSap > 0 && !c.ErroNaConciliacao && (c.ConciliacaoId > 0 || c.PreLancamento > 0));
				if (linhasConciliadas > 0)
					return;

				// Caso todas as linhasConciliadas foram canceladas sem erro, deixa o extrato disponível para conciliar novamente
				extratoProcessamento.StatusEnum = ExtratoProcessamentoStatusEnum.Processado;
				extratoProcessamento.UsuarioProcesso = ObterUsuarioDoProcesso();
				extratoProcessamento.DataDeCriacao = _dataDoServidor.DataAgora();
				_todosOsExtratoProcessamento.Atualizar(extratoProcessamento);
			}
			catch (Exception e)
			{
				throw new Exception($"Não foi possivel Desfazer a conciliação do arquivo Nº {extratoProcessamento.Id}" + "\nDetalhe: " + e.Message);
			}
		}

		/// <summary>
		/// Realiza o desfazimento da conciliação
		/// </summary>
		private void DesfazerPreLancamentos(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
		{
			// Only manual and journal pre-postings are undone here.
			var tiposDePreLancamento = new List<ExtratoTipoLancamentoEnum>
			{
				ExtratoTipoLancamentoEnum.PreLancamentoContabil,
				ExtratoTipoLancamentoEnum.PreLancamentoManual
			};

			// Lines without a pre-posting number are skipped.
			var extratoProcessamentoLinhas = extratoProcessamento.Linhas.Where(x => tiposDePreLancamento.Contains(x.TipoDeLancamentoEnum) &&
																					 x.PreLancamento > 0).ToList();

			var cancelados = 0;
			var totalParaCancelar = extratoProcessamentoLinhas.Count();
			var mensagem = $"Cancelando as conciliações com pre-lançamento do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";

			barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);

			// Same progress rule: every 500 or 100 lines for large files, one message per line
			// otherwise.
			var totalParaMostrarCancelados = Environment.Is64BitProcess ? 500 : 100;

			var erros = new List<ExtratoProcessamentoLinha>();

			foreach (var linha in extratoProcessamentoLinhas)
			{
				cancelados++;

				if (totalParaCancelar > totalParaMostrarCancelados)
				{
					if (cancelados % totalParaMostrarCancelados == 0)
					{
						mensagem = $"Conciliações canceladas {cancelados} de {totalParaCancelar}";
						barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
					}
				}
				else
				{
					mensagem = $"Cancelando a conciliação [{linha.ConciliacaoId}] da conta contábil [{linha.ContaContabil}]";
					barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
				}

				using var transacao = _controleDeTransacao.Crie();
				try
				{
					// Clears the pre-posting, the contra account and the reconciliation fields on
					// the line; no SAP record is changed in this step.
					linha.ContaContabilContraPartida = null;
					linha.PreLancamento = 0;
					linha.TransacaoId = 0;
					linha.LinhaId = 0;
					linha.Conciliado = false;
					linha.ConciliacaoId = 0;
					erros.Add(linha);

					_todosOsExtratoProcessamentoLinha.Atualizar(linha);
					transacao.Complete();
				}
				catch (Exception e)
				{
					// On failure the line gets the error flag and message, and its transaction is
					// rolled back.
					linha.LogDoErro = $"Erro [{e.Message}] ao desfazer a conciliação [{linha.ConciliacaoId}]";
					linha.ErroNaConciliacao = true;
					erros.Add(linha);
					transacao.RollBack();
				}
			}

			// Lines in this list are written again in one batch, outside any transaction created
			// in this method.
			if (erros.Any())
				_todosOsExtratoProcessamentoLinha.Atualizar(erros.ToArray());
		}

		/// <summary>
		/// Realiza o desfazimento da conciliação
		/// </summary>
		private void DesfazerReconciliacaoComContasAPagar(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
		{
			// Only payables lines that are marked reconciled and have a reconciliation id are
			// undone.
			var extratoProcessamentoLinhas = extratoProcessamento.Linhas.Where(c => c.Conciliado && c.ConciliacaoId > 0 && c.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.GerarContasAPagar).ToList();

			// External reconciliations for all selected ids and accounts are fetched once and
			// passed to each per-line undo call.
			var itens = _todasAsReconciliacaoExternaSap.ObterPor(extratoProcessamentoLinhas.Select(x => x.ConciliacaoId).ToList(), extratoProcessamentoLinhas.Select(x => x.ContaContabil).ToList());

			var cancelados = 0;
			var totalParaCancelar = extratoProcessamentoLinhas.Count;
			var mensagem = $"Cancelando as conciliações com contas a pagar do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";

			barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);

			// Same progress rule as the other steps.
			var totalParaMostrarCancelados = Environment.Is64BitProcess ? 500 : 100;

			var erros = new List<ExtratoProcessamentoLinha>();

			foreach (var extratoProcessamentoLinha in extratoProcessamentoLinhas)
			{
				cancelados++;

				if (totalParaCancelar > totalParaMostrarCancelados)
				{
					if (cancelados % totalParaMostrarCancelados == 0)
					{
						mensagem = $"Conciliações canceladas {cancelados} de {totalParaCancelar}";
						barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
					}
				}
				else
				{
					mensagem = $"Cancelando a conciliação [{extratoProcessamentoLinha.ConciliacaoId}] da conta contábil [{extratoProcessamentoLinha.ContaContabil}]";
					barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
				}

				// The original values are kept so the catch block can put the line back in its
				// reconciled state.
				var conciliacaoIdOriginal = extratoProcessamentoLinha.ConciliacaoId;
				var codigoContaAPagarOriginal = extratoProcessamentoLinha.CodigoContaAPagar;
				var transacaoIdOriginal = extratoProcessamentoLinha.TransacaoId;
				using var transacao = _controleDeTransacao.Crie();
				try
				{
					// The SAP reconciliation is undone first; if this throws, the line fields
					// below are not cleared.
					DesfazerConciliacaoPorLinhaExtratoProcessamento(extratoProcessamentoLinha, itens);

					extratoProcessamentoLinha.Conciliado = false;
					extratoProcessamentoLinha.ConciliacaoId = 0;
					extratoProcessamentoLinha.CodigoContaAPagar = 0;
					extratoProcessamentoLinha.TransacaoId = 0;
					extratoProcessamentoLinha.LogDoErro = string.Empty;
					extratoProcessamentoLinha.ErroNaConciliacao = false;

					_todosOsExtratoProcessamentoLinha.Atualizar(extratoProcessamentoLinha);
					transacao.Complete();
				}
				catch (Exception e)
				{
					// Restores the line to reconciled with its original ids, so it still matches
					// what is in SAP, and adds the error flag and message.
					extratoProcessamentoLinha.Conciliado = true;
					extratoProcessamentoLinha.ConciliacaoId = conciliacaoIdOriginal;
					extratoProcessamentoLinha.CodigoContaAPagar = codigoContaAPagarOriginal;
					extratoProcessamentoLinha.TransacaoId = transacaoIdOriginal;
					extratoProcessamentoLinha.LogDoErro = $"Erro [{e.Message}] ao desfazer a conciliação [{extratoProcessamentoLinha.ConciliacaoId}]";
					extratoProcessamentoLinha.ErroNaConciliacao = true;
					erros.Add(extratoProcessamentoLinha);
					transacao.RollBack();
				}
			}

			// Failed lines are saved after their transactions were rolled back, so their error
			// flag and message are kept.
			if (erros.Any())
				_todosOsExtratoProcessamentoLinha.Atualizar(erros.ToArray());
		}

		/// <summary>
		/// Realiza o desfazimento da conciliação com Contas a receber
		/// </summary>
		private void DesfazerReconciliacaoComContasAReceber(ExtratoProcessamento extratoProcessamento, Action<int, int, string> barraProgresso)
		{
			// Covers lines that settle receivables and lines that generate them, when marked
			// reconciled with an id.
			var extratoProcessamentoLinhas = extratoProcessamento.Linhas.Where(c =>
				c.Conciliado &&
				c.ConciliacaoId > 0 &&
				(c.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.LiquidarContasAReceber ||
				 c.TipoDeLancamentoEnum == ExtratoTipoLancamentoEnum.GerarContasAReceber)).ToList();

			// One lookup of external reconciliations for all selected lines, used by each per-line
			// undo.
			var itens = _todasAsReconciliacaoExternaSap.ObterPor(extratoProcessamentoLinhas.Select(x => x.ConciliacaoId).ToList(), extratoProcessamentoLinhas.Select(x => x.ContaContabil).ToList());

			var cancelados = 0;
			var totalParaCancelar = extratoProcessamentoLinhas.Count;
			var mensagem = $"Cancelando as conciliações com contas a receber do arquivo [{extratoProcessamento.Id} - {extratoProcessamento.Descricao}] para reconciliação";

			barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);

			// Same progress rule as the other steps.
			var totalParaMostrarCancelados = Environment.Is64BitProcess ? 500 : 100;

			var erros = new List<ExtratoProcessamentoLinha>();

			foreach (var extratoProcessamentoLinha in extratoProcessamentoLinhas)
			{
				cancelados++;

				if (totalParaCancelar > totalParaMostrarCancelados)
				{
					if (cancelados % totalParaMostrarCancelados == 0)
					{
						mensagem = $"Conciliações canceladas {cancelados} de {totalParaCancelar}";
						barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
					}
				}
				else
				{
					mensagem = $"Cancelando a conciliação [{extratoProcessamentoLinha.ConciliacaoId}] da conta contábil [{extratoProcessamentoLinha.ContaContabil}]";
					barraProgresso?.Invoke(cancelados, totalParaCancelar, mensagem);
				}

				// Keeps the original reconciliation id, receivable code and transaction id so a
				// failed undo can restore them.
				var conciliacaoIdOriginal = extratoProcessamentoLinha.ConciliacaoId;
				var codigoContaAReceberOriginal = extratoProcessamentoLinha.CodigoContaAReceber;
				var transacaoIdOriginal = extratoProcessamentoLinha.TransacaoId;
				using var transacao = _controleDeTransacao.Crie();
				try
				{
					// If undoing the SAP reconciliation throws, the receivable fields are left
					// untouched and the catch restores the snapshot.
					DesfazerConciliacaoPorLinhaExtratoProcessamento(extratoProcessamentoLinha, itens);

					extratoProcessamentoLinha.Conciliado = false;
					extratoProcessamentoLinha.ConciliacaoId = 0;
					extratoProcessamentoLinha.CodigoContaAReceber = 0;
					extratoProcessamentoLinha.TransacaoId = 0;
					extratoProcessamentoLinha.LogDoErro = string.Empty;
					extratoProcessamentoLinha.ErroNaConciliacao = false;

					_todosOsExtratoProcessamentoLinha.Atualizar(extratoProcessamentoLinha);
					transacao.Complete();
				}
				catch (Exception e)
				{
					// The restored line still shows as reconciled, with the error flag and message
					// added, so the failed undo can be seen.
					extratoProcessamentoLinha.Conciliado = true;
					extratoProcessamentoLinha.ConciliacaoId = conciliacaoIdOriginal;
					extratoProcessamentoLinha.CodigoContaAReceber = codigoContaAReceberOriginal;
					extratoProcessamentoLinha.TransacaoId = transacaoIdOriginal;
					extratoProcessamentoLinha.LogDoErro = $"Erro [{e.Message}] ao desfazer a conciliação [{extratoProcessamentoLinha.ConciliacaoId}]";
					extratoProcessamentoLinha.ErroNaConciliacao = true;
					erros.Add(extratoProcessamentoLinha);
					transacao.RollBack();
				}
			}

			// Failed receivable lines are saved in one batch after the loop, outside the per-line
			// transactions.
			if (erros.Any())
				_todosOsExtratoProcessamentoLinha.Atualizar(erros.ToArray());
		}
	}
}
