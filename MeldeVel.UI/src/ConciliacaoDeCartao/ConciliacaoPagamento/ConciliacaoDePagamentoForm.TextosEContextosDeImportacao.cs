/*
 * Builds the display strings for statement types, branches, contracts and card operators, and
 * holds the state that background import jobs share with the form. Each context's DoWork handler
 * calls the form's import service with the manual provisioning type and sends its progress to the
 * worker's StepProgress. Any exception is stored in a field rather than escaping the worker
 * thread, and it is left there for reading once the job ends.
 */
#region

using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.UI.Comum.BarrasDeProgesso;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace MeldeVel.UI.ConciliacaoDeCartao.ConciliacaoPagamento;

public partial class ConciliacaoDePagamentoForm : Form
{
	internal static string FormatarTipoDeExtrato(TipoDeExtratoDoContrato tipoDeExtratoDoContrato)
	{
		// Both parts are bracketed and a trailing space follows, so code 7 with description Débito
		// gives "[7] [Débito] ".
		return $"[{tipoDeExtratoDoContrato.Codigo}] [{tipoDeExtratoDoContrato.Descricao}] ";
	}

	internal static string FormatarFilial(Filial e)
	{
		// Left-aligns the code in a 15-character column so names line up: code "12" becomes "12"
		// plus 13 spaces, then " - " and the company name.
		return $"{e.Codigo,-15} - {e.NomeDaEmpresa}";
	}

	internal static string FormatarContrato(ContratoDeCartaoDeCredito operadoraDeCartao)
	{
		return $"{operadoraDeCartao.Codigo} - {operadoraDeCartao.Descricao} ";
	}

	internal static string FormatarOperadora(OperadoraDeCartao operadoraDeCartao)
	{
		return operadoraDeCartao.Codigo + " - " + operadoraDeCartao.Nome + " ";
	}

	/// <summary>
	/// worker and form must be set before ImportarOrigens runs, since the handler dereferences form
	/// and the progress callback uses worker.
	/// </summary>
	private sealed class ContextoDeImportacao
	{
		public BackgroundWorker worker;

		public Exception excessao;

		public List<OrigemDeImportacaoDeCartao> origemDaImportacao;

		public ConciliacaoDePagamentoForm form;

		public Action<int, int, string> progressoDoRetorno;

		public Action<int, int, string> progressoDaOrigem;

		public ContextoDeImportacao()
		{
		}

		internal void ImportarOrigens(object workSender, DoWorkEventArgs workEvent)
		{
			try
			{
				// Origins are imported with an empty path; the progress callback is created on
				// first use and cached in progressoDaOrigem.
				form._servicoDeImportacaoDeMovimentoDeCartao.Aberto(string.Empty, TipoDeConciliacao.AprovisionamentoManual, origemDaImportacao, progressoDaOrigem ?? (progressoDaOrigem = AtualizarProgresso));
			}
			catch (Exception excessao)
			{
				// The failure is kept for the caller to inspect; nothing is rethrown from the
				// worker thread.
				this.excessao = excessao;
			}
		}

		internal void AtualizarProgresso(int progresso, int total, string mensagem)
		{
			worker.StepProgress(progresso, total, mensagem);
		}
	}

	private sealed class ContextoDeImportacaoDeRetorno
	{
		public string caminhoRetorno;

		/// <summary>
		/// The return-file import reuses this context's form, worker, exception slot and cached
		/// progressoDoRetorno.
		/// </summary>
		public ContextoDeImportacao contexto;

		public ContextoDeImportacaoDeRetorno()
		{
		}

		internal void ImportarRetorno(object workSender, DoWorkEventArgs workEvent)
		{
			try
			{
				// Passes the return file path with null origins, the reverse of ImportarOrigens.
				contexto.form._servicoDeImportacaoDeMovimentoDeCartao.Aberto(caminhoRetorno, TipoDeConciliacao.AprovisionamentoManual, null, contexto.progressoDoRetorno ?? (contexto.progressoDoRetorno = delegate(int progresso, int total, string mensagem)
				{
					contexto.worker.StepProgress(progresso, total, mensagem);
				}));
			}
			catch (Exception excessao)
			{
				contexto.excessao = excessao;
			}
		}
	}
}
