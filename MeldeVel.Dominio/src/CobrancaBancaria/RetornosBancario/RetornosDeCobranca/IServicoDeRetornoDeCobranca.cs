/*
 * Service contract for bank return files of cobrança. It imports a file for a contract, then
 * validates, processes, cancels validation of or removes a return. It also runs automatic import
 * and processing per EmpresaLocal and contract. Long-running calls take an optional progress
 * callback of two ints and a string, and the automatic paths also take an optional error-log
 * callback of a string and an object.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
	public interface IServicoDeRetornoDeCobranca
	{
		/// <summary>
		/// A settable flag on the service itself. It is separate from the chamadoPeloServico
		/// arguments of ValidarRetorno and ProcessarRetorno, which default to false.
		/// </summary>
		bool ChamadoPeloServico { get; set; }

		Dictionary<string, object> ObterCamposParaObservacaoNoDiario(DocumentoDoSap documentoSap, RetornoCobranca retornoCobranca, BoletoDeCobranca boletoDeCobranca);

		bool EhStatusDoTipoPagamento(StatusDeBoletoEnum statusEnum);

		List<RetornoCobrancaLancamento> ObterLancamentoContabil(int retornoId);

		List<RetornoCobrancaOcorrencia> ObterOcorrencias(int retornoId, bool preencherCombo = false);

		List<RetornoCobranca> ObterPor(FiltroRetornoCobranca filtro);

		void AdicionarRetorno(ContratoBancario contratoBancario, string nomeDoArquivo, ModalidadeDeBoletoEnum modalidade, System.Action<int, int, string> barraDeProgresso = null);

		void Remover(RetornoCobranca retornoCobranca);

		void CancelarValidacao(RetornoCobranca retornoCobranca);

		/// <summary>
		/// dataDeCredito is nullable, so a caller may validate without giving a date.
		/// </summary>
		void ValidarRetorno(RetornoCobranca retornoCobranca, DateTime? dataDeCredito, bool chamadoPeloServico = false, System.Action<int, int, string> barraDeProgresso = null);

		void ProcessarRetorno(RetornoCobranca retornoCobranca, bool chamadoPeloServico = false, System.Action<int, int, string> barraDeProgresso = null);

		RetornoCobranca ObterPor(int retornoId);

		void Atualizar(RetornoCobranca retornoCobranca);

		/// <summary>
		/// Receives the gerarAdiantamento flag together with both the selected and the non-selected
		/// occurrences of one return.
		/// </summary>
		void DefinirAdiantamentoParaCliente(RetornoCobranca retornoCobranca, bool gerarAdiantamento, List<RetornoCobrancaOcorrencia> documentosSelecionados, List<RetornoCobrancaOcorrencia> documentosNaoSelecionados);

		void DefinirCreditoParaCliente(RetornoCobranca retornoCobranca, bool gerarCredito);

		void AtualizarOcorrencias(List<RetornoCobrancaOcorrencia> ocorrencias);

		void ImportacaoRetorno(ContratoBancario contratoBancario, EmpresaLocal empresaLocal, Action<string, object> logDeErroServico = null, System.Action<int, int, string> barraDeProgresso = null);

		void ProcessarAutomatico(EmpresaLocal empresaLocal, ContratoBancario contratoBancario, Action<string, object> logDeErroServico = null);

		void AdicionarTodosRetorno(System.Action<int, int, string> barraDeProgresso = null);

		/// <summary>
		/// Takes the account, the boletos, the occurrence and the contract together;
		/// barraDeProgresso is optional.
		/// </summary>
		void ProcessarBaixaBoleto(IContaCorrenteCobranca conta, List<BoletoDeCobranca> boletoDeCobrancas, OcorrenciaCobranca ocorrenciaCobranca, ContratoBancario contratoBancario, Action<int, int, string> barraDeProgresso = null);
	}
}
