/*
 * Application-level contract for renegotiations. It covers lookup, saving, the approval workflow,
 * value calculations, report generation and e-mailing. Several getters take preencherCombos, which
 * defaults to false. PreencherCombos and PreencherCombosParcelaRenegociada take the same flag
 * again for lists that are already loaded. The calculation methods return void and receive the
 * Renegociacao or RenegociacaoParcela they work on.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
	public interface IServicoRenegociacao
	{
		/// <summary>
		/// Overloaded with the filter version below. An int selects this single-result form, and a
		/// FiltroRenegociacao selects the list form.
		/// </summary>
		Renegociacao ObterRenegociacaoPor(int renegociacaoId, bool preencherCombos = false);

		List<Renegociacao> ObterRenegociacaoPor(FiltroRenegociacao filtroRenegociacao);

		void Salvar(Renegociacao renegociacao);

		void AtualizarRenegociacao(Renegociacao renegociacao);

		List<RenegociacaoParcela> ObterParcelaRenegociadaPor(int renegociacaoId, bool preencherCombos = false);
		void PreencherCombosParcelaRenegociada(List<RenegociacaoParcela> parcelas, bool preencherCombos);

		List<RenegociacaoProposta> ObterPropostasPor(int renegociacaoId, bool preencherCombos = false);

		List<RenegociacaoParcela> ObterParcelaParaRenegociarPor(EmpresaLocal empresaLocal, FiltroRenegociacaoParcela filtroParcelaRenegociacao);

		List<RenegociacaoHistorico> ObterRenegociacaoHistoricos(int renegociacaoId, bool preencherCombos = false);

		/// <summary>
		/// Reprovar and Aprovar both take an EmpresaLocal and a list. The reprovation reason must
		/// be given, while the approval motivo defaults to an empty string. CancelarRenegociacao
		/// takes no EmpresaLocal.
		/// </summary>
		void ReprovarRenegociacao(EmpresaLocal empresaLocal, List<Renegociacao> renegociacoes, string motivoReprovacao);

		void AprovarRenegociacao(EmpresaLocal empresaLocal, List<Renegociacao> renegociacoes, string motivo = "");

		void CancelarRenegociacao(List<Renegociacao> renegociacoes, string motivoCancelameto);

		void CalcularValoresEncargos(Renegociacao renegociacao);

		void CalcularValoresRenegociados(Renegociacao renegociacao);

		/// <summary>
		/// validaParcelaVencida defaults to true, so a caller must pass false explicitly to change
		/// that behaviour.
		/// </summary>
		void CalcularValoresEncargosParcela(RenegociacaoParcela parcela, bool validaParcelaVencida = true);

		void CalcularPercentuaisEncargosParcela(RenegociacaoParcela parcela);

		void CalcularValoresParcela(RenegociacaoParcela parcela, bool calcularValor = false);

		/// <summary>
		/// Receives the new parcels, the existing parcels and the owning renegotiation, so the
		/// returned list can be built against all three.
		/// </summary>
		List<RenegociacaoParcela> ObterParcelasSemDuplicar(List<RenegociacaoParcela> parcelasAdicionar, List<RenegociacaoParcela> antigasParcelas, Renegociacao renegociacao);

		void GerarPropostar(Renegociacao renegociacao);

		/// <summary>
		/// diretorioOuNomeDoArquivo accepts either a directory or a file name and may be left null.
		/// GerarESalvaRelatorio returns the report entries, while VisualiarRelatorio below returns
		/// nothing.
		/// </summary>
		List<RenegociacaoRelatorio> GerarESalvaRelatorio(List<Renegociacao> renegociacoes, string diretorioOuNomeDoArquivo = null);

		void VisualiarRelatorio(List<Renegociacao> renegociacoes, string diretorioOuNomeDoArquivo = null);

		/// <summary>
		/// Returns a list of IParceiroEmail. barraProgresso is an optional callback taking two ints
		/// and a string, and it is null when not supplied.
		/// </summary>
		List<IParceiroEmail> EnviarEmailRelatorio(List<Renegociacao> renegociacoes, System.Action<int, int, string> barraProgresso = null);

		Renegociacao ObterRenegociacaoParaTeste(EmpresaLocal empresaLocal);

		string ObterAssunto(EmpresaLocal empresaLocal, Renegociacao renegociacao, string template, bool ehTeste = false);

		/// <summary>
		/// Same signature as ITodasAsRenegociacao.ObterCamposDaRenegociacaoEValor: it maps field
		/// names to values, and somenteRenegociacao defaults to false.
		/// </summary>
		Dictionary<string, object> ObterCamposDaRenegociacaoEValor(Renegociacao renegociacao, EmpresaLocal empresaLocal, bool somenteRenegociacao = false);

		void RemoverParcelasPor(List<RenegociacaoParcela> parcelaRenegociadas);

		void RemoverPor(Renegociacao renegociacao);

		/// <summary>
		/// Returns a list of int/string pairs rather than a dictionary, so order is kept and
		/// nothing stops a key from repeating.
		/// </summary>
		List<KeyValuePair<int, string>> ObterTiposDocumento();

		void AtualizarDadosPropostaCasoNecessario(List<RenegociacaoProposta> propostasRequisicao, Renegociacao renegociacaoRequisicao);

		void PreencherCombos(List<Renegociacao> renegociacoes, bool preencherCombos);
	}
}
