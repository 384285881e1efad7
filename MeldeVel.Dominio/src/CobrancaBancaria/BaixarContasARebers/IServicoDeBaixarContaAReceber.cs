/*
 * Service contract around BaixarContaAReceberParcela: select parcelas by FiltroParcelaParaBaixa,
 * run Baixar for an EmpresaLocal, derive field maps, observation text and subjects from a parcela,
 * send e-mails with a TemplateEmail, and fill cheques from a barcode string.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Sbo.ContasContabils;

namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers
{
	public interface IServicoDeBaixarContaAReceber
	{
		List<BaixarContaAReceberParcela> ObterParcelasParaBaixar(FiltroParcelaParaBaixa filtroParcelaParaBaixa);
		void PreencherCombos(List<BaixarContaAReceberParcela> parcelas, bool preencher);
		List<BaixarContaAReceberParcela> Baixar(BaixarContaAReceber baixarContasAReceber, EmpresaLocal empresaLocal);
		/// <summary>
		/// Column names here and in CalcularEncagos are plain strings, so a misspelled name still
		/// compiles.
		/// </summary>
		BaixarContaAReceberParcela ObtemNovaParcelaPeloCampo(BaixarContaAReceberParcela baixarContaAReceberParcela, string nomaDaColuna);
		void CalcularEncagos(BaixarContaAReceber baixarContasAReceber, string nomeDaColuna);
		/// <summary>
		/// Values are typed object, so callers cast each one.
		/// </summary>
		Dictionary<string, object> ObterCamposParaObservacaoNoDiario(BaixarContaAReceberParcela parcela);
        /// <summary>
        /// Unlike the dictionaries beside it, a list of pairs keeps its order and allows repeated
        /// keys.
        /// </summary>
        List<KeyValuePair<string, string>> ObterCampos(BaixarContaAReceberParcela parcela);
		BaixarContaAReceberParcela ObterParcelaParaTeste(EmpresaLocal empresaLocal);
		Dictionary<string, object> ObterCamposDaParcelaEValor(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal);
		string ObterObservacaoDiario(BaixarContaAReceberParcela parcela, string template);
		void ValidarBaixairContaAReceber(BaixarContaAReceber baixarContaAReceber);
		string ObterAssunto(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal, bool ehTeste);
		/// <summary>
		/// progressoArgs may be omitted, since it defaults to null; it takes an int and a string.
		/// </summary>
		List<BaixarContaAReceberParcela> EnviarEmail(List<BaixarContaAReceberParcela> parcelas, TemplateEmail templateEmail, EmpresaLocal empresaLocal, System.Action<int,string> progressoArgs = null);
		void PrencherDadosChequeComCodigoDeBarra(BaixarContaAReceberCheque cheque, string codigoDeBarraCheque);
		ContaContabilDoSap ObterContaContabilChequePadrao();
	}
}
