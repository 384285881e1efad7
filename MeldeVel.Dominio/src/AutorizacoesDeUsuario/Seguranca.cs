/*
 * Builds this product's permission codes and a matching display tree of ArvoreAutorizacaoDeUsuario
 * nodes. Static fields compute each code once, when the type is initialized, by joining a parent
 * code and a short suffix. ObterArvoreDeAutorizacao creates a root node and passes it to one
 * builder per module. Each builder creates group and action nodes, takes their Id from those
 * static fields, and appends them to RamosFilhos lists, so the order of the Add calls sets the
 * display order. Every call creates fresh nodes, and the only shared state is the static codes.
 * Where a node's tree position and its code prefix differ, the builder decides the position.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
	/// <summary>
	/// The class declares no instance fields, only static codes and builder methods. Any instance
	/// therefore builds the same tree, and the instance is needed only because
	/// ObterArvoreDeAutorizacao and some builders are not static.
	/// </summary>
	public class Seguranca
	{
		/// <summary>
		/// Every code in this class is built by joining a parent code and a suffix with an
		/// underscore, so a node's code always starts with its parent's code. For example, "IB2"
		/// and "CBE" give "IB2_CBE".
		/// </summary>
		private const string Template = "{0}_{1}";
		/// <summary>
		/// This is the root of every code. Changing it renames every permission code derived from
		/// it.
		/// </summary>
		public static readonly string ProdutoCodigo = "IB2";
		/// <summary>
		/// ObterArvoreDeAutorizacao sets the root node's Nome from its own literal. Changing this
		/// value does not change the label shown at the top of the tree.
		/// </summary>
		public static readonly string ProdutoNome = "IntegrationBank";

		/// <summary>
		/// Static readonly initializers run in the order they appear in the file. A field can only
		/// build on fields declared above it; a parent declared below would still be null when this
		/// runs.
		/// </summary>
		public static readonly string CobrancaEletronica = string.Format(
			Template,
			ProdutoCodigo,
			"CBE");

		/// <summary>
		/// "IB2_CBE" joined with "CI" gives "IB2_CBE_CI".
		/// </summary>
		public static readonly string CentroImpressao = string.Format(
			Template,
			CobrancaEletronica,
			"CI");

		/// <summary>
		/// The third level gives "IB2_CBE_CI_EX". Each action adds one more "_suffix" to its
		/// group's code.
		/// </summary>
		public static readonly string CentroImpressaoExportar = string.Format(
			Template,
			CentroImpressao,
			"EX");

		/// <summary>
		/// Gives IB2_CBE_CI_EN. The title group also uses EN, as IB2_CBE_TI_EN, but the two codes
		/// stay distinct because the segment before the suffix differs.
		/// </summary>
		public static readonly string CentroImpressaoEnviar = string.Format(
			Template,
			CentroImpressao,
			"EN");

		/// <summary>
		/// Gives IB2_CBE_CI_IM. In the print center builder this is the third leaf, after export
		/// and send, because that is the order of the Add calls.
		/// </summary>
		public static readonly string CentroImpressaoImprimir = string.Format(
			Template,
			CentroImpressao,
			"IM");

		/// <summary>
		/// Gives IB2_CBE_CI_VI. Like the other action leaves of the print center, its node sets
		/// EhItem to "Y".
		/// </summary>
		public static readonly string CentroImpressaoVisualizar = string.Format(
			Template,
			CentroImpressao,
			"VI");

		/// <summary>
		/// Gives IB2_CBE_CI_RE. Renegotiation uses the same two letters one level higher, as
		/// IB2_CBE_RE, so only the full string tells these codes apart.
		/// </summary>
		public static readonly string CentroImpressaoRegistrar = string.Format(
			Template,
			CentroImpressao,
			"RE");

		/// <summary>
		/// Gives IB2_CBE_CI_GE. In the tree, the print-parameters subgroup is inserted right after
		/// this leaf.
		/// </summary>
		public static readonly string CentroImpressaoGerarBoleto = string.Format(
			Template,
			CentroImpressao,
			"GE");

		/// <summary>
		/// Gives IB2_CBE_CI_BP. The migration wizard also has a BP code, IB2_CBE_IN_AM_BP, but its
		/// prefix is different.
		/// </summary>
		public static readonly string CentroImpressaoAlterarFormaPagto = string.Format(
			Template,
			CentroImpressao,
			"BP");

		/// <summary>
		/// Gives IB2_CBE_CI_DS, the first of three manual-value permissions (discount, interest and
		/// due date). These close the print center's child list.
		/// </summary>
		public static readonly string CentroImpressaoDescontoManual = string.Format(
			Template,
			CentroImpressao,
			"DS");

		/// <summary>
		/// Gives IB2_CBE_CI_JU. It is built on CentroImpressao like its siblings, so renaming that
		/// parent renames this code too.
		/// </summary>
		public static readonly string CentroImpressaoJurosManual = string.Format(
			Template,
			CentroImpressao,
			"JU");

		/// <summary>
		/// Gives IB2_CBE_CI_VE. Titles have their own due-date permission, IB2_CBE_TI_AL_V, which
		/// sits one level deeper under the update action.
		/// </summary>
		public static readonly string CentroImpressaoVencimentoManual = string.Format(
			Template,
			CentroImpressao,
			"VE");

		/// <summary>
		/// The print-parameters group is itself a parent. Its actions below get four-level codes
		/// such as "IB2_CBE_CI_PA_I".
		/// </summary>
		public static readonly string CentroImpressaoParam = string.Format(
			Template,
			CentroImpressao,
			"PA");

		/// <summary>
		/// Gives IB2_CBE_CI_PA_I. If CentroImpressaoParam were declared below this line, it would
		/// still be null here. string.Format writes a null argument as an empty string, so the
		/// result would be "_I" and no error would be raised.
		/// </summary>
		public static readonly string CentroImpressaoParamNovo = string.Format(
			Template,
			CentroImpressaoParam,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CI_PA_A. The three parameter actions differ only in their last segment: I,
		/// A and D.
		/// </summary>
		public static readonly string CentroImpressaoParamAlterar = string.Format(
			Template,
			CentroImpressaoParam,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CI_PA_D. The print center builder labels this code "Remover".
		/// </summary>
		public static readonly string CentroImpressaoParamRemover = string.Format(
			Template,
			CentroImpressaoParam,
			"D");

		/// <summary>
		/// "IB2_CBE_TI" is the parent of the title actions below.
		/// </summary>
		public static readonly string TituloBan = string.Format(
			Template,
			CobrancaEletronica,
			"TI");

		/// <summary>
		/// Gives IB2_CBE_TI_EN. It is declared before TituloExportar, but the title builder adds
		/// export first, so the tree shows export above send.
		/// </summary>
		public static readonly string TituloEnviar = string.Format(
			Template,
			TituloBan,
			"EN");

		/// <summary>
		/// Gives IB2_CBE_TI_EX. This is the first leaf under the title group in the tree.
		/// </summary>
		public static readonly string TituloExportar = string.Format(
			Template,
			TituloBan,
			"EX");

		/// <summary>
		/// Gives IB2_CBE_TI_RE.
		/// </summary>
		public static readonly string TituloRegistrar = string.Format(
			Template,
			TituloBan,
			"RE");

		/// <summary>
		/// Gives IB2_CBE_TI_VI.
		/// </summary>
		public static readonly string TituloVisualizar = string.Format(
			Template,
			TituloBan,
			"VI");

		/// <summary>
		/// Gives IB2_CBE_TI_CA. Cancel is a plain leaf, unlike TituloAlterar, which also has
		/// children.
		/// </summary>
		public static readonly string TituloCancelar = string.Format(
			Template,
			TituloBan,
			"CA");

		/// <summary>
		/// The update group is also an action. The specific update permissions below hang one level
		/// deeper, for example "IB2_CBE_TI_AL_M".
		/// </summary>
		public static readonly string TituloAlterar = string.Format(
			Template,
			TituloBan,
			"AL");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_M. The six update permissions use one-letter suffixes, so each
		/// letter must be unique within IB2_CBE_TI_AL: M, S, T, C, R and V.
		/// </summary>
		public static readonly string TituloAlterarModalidade = string.Format(
			Template,
			TituloAlterar,
			"M");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_S.
		/// </summary>
		public static readonly string TituloAlterarStatus = string.Format(
			Template,
			TituloAlterar,
			"S");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_T. The T keeps this sibling apart from the status code, which ends
		/// in S.
		/// </summary>
		public static readonly string TituloAlterarSituacao = string.Format(
			Template,
			TituloAlterar,
			"T");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_C.
		/// </summary>
		public static readonly string TituloAlterarContrato = string.Format(
			Template,
			TituloAlterar,
			"C");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_R.
		/// </summary>
		public static readonly string TituloAlterarRecalcular = string.Format(
			Template,
			TituloAlterar,
			"R");

		/// <summary>
		/// Gives IB2_CBE_TI_AL_V, the last child of the update action in the tree.
		/// </summary>
		public static readonly string TituloAlterarVencimento = string.Format(
			Template,
			TituloAlterar,
			"V");

		/// <summary>
		/// Gives IB2_CBE_BC, the receivables group node.
		/// </summary>
		public static readonly string BaixarContaAReceber = string.Format(
			Template,
			CobrancaEletronica,
			"BC");

		/// <summary>
		/// The parent here is CobrancaEletronica, not BaixarContaAReceber, so the value is
		/// IB2_CBE_I. By its code this is a direct child of billing, but the receivables builder
		/// places the node under IB2_CBE_BC.
		/// </summary>
		public static readonly string BaixarContaAReceberIncluir = string.Format(
			Template,
			CobrancaEletronica,
			"I");

		public static readonly string BaixarContaAReceberEnviarEmail = string.Format(
			Template,
			CobrancaEletronica,
			"E");

		/// <summary>
		/// "IB2_CBE_CH" is the cheque custody branch. Its administration, remittance and return
		/// groups take suffixes longer than one letter so they stay apart from the action codes.
		/// </summary>
		public static readonly string CustodiaDeCheque = string.Format(
			Template,
			CobrancaEletronica,
			"CH");

		/// <summary>
		/// Gives IB2_CBE_CH_CHAD. The four-letter suffix keeps it apart from the one-letter action
		/// codes.
		/// </summary>
		public static readonly string CustodiaDeChequeAdministracao = string.Format(
			Template,
			CustodiaDeCheque,
			"CHAD");

		/// <summary>
		/// Gives IB2_CBE_CH_CHAD_S, the only action under cheque administration.
		/// </summary>
		public static readonly string CustodiaDeChequeAlterarStatus = string.Format(
			Template,
			CustodiaDeChequeAdministracao,
			"S");

		/// <summary>
		/// "IB2_CBE_CH_CHR" is the parent of the remittance actions below.
		/// </summary>
		public static readonly string ChequeRem = string.Format(
			Template,
			CustodiaDeCheque,
			"CHR");

		/// <summary>
		/// Gives IB2_CBE_CH_CHR_A.
		/// </summary>
		public static readonly string ChequeRemAdd = string.Format(
			Template,
			ChequeRem,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CH_CHR_D. The single-line call produces the same result as the multi-line
		/// calls around it.
		/// </summary>
		public static readonly string ChequeRemDelete = string.Format(Template, ChequeRem, "D");

		/// <summary>
		/// Gives IB2_CBE_CH_CHR_P.
		/// </summary>
		public static readonly string ChequeRemProcess = string.Format(
			Template,
			ChequeRem,
			"P");

		/// <summary>
		/// Gives IB2_CBE_CH_CHR_C.
		/// </summary>
		public static readonly string ChequeRemCancel = string.Format(Template, ChequeRem, "C");

		/// <summary>
		/// Gives IB2_CBE_CH_CHR_S, the fifth and last cheque remittance action.
		/// </summary>
		public static readonly string ChequeRemSaveFile = string.Format(
			Template,
			ChequeRem,
			"S");

		/// <summary>
		/// "IB2_CBE_CH_CHRT" is the parent of the return actions below.
		/// </summary>
		public static readonly string ChequeRet = string.Format(
			Template,
			CustodiaDeCheque,
			"CHRT");

		/// <summary>
		/// Gives IB2_CBE_CH_CHRT_A. As raw text, IB2_CBE_CH_CHR is a prefix of IB2_CBE_CH_CHRT. A
		/// comparison must include the trailing underscore to keep the remittance and return
		/// branches apart.
		/// </summary>
		public static readonly string ChequeRetAdd = string.Format(
			Template,
			ChequeRet,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CH_CHRT_D.
		/// </summary>
		public static readonly string ChequeRetDelete = string.Format(Template, ChequeRet, "D");

		/// <summary>
		/// Gives IB2_CBE_CH_CHRT_V.
		/// </summary>
		public static readonly string ChequeRetValidate = string.Format(
			Template,
			ChequeRet,
			"V");

		/// <summary>
		/// Gives IB2_CBE_CH_CHRT_VC. IB2_CBE_CH_CHRT_V is a raw-text prefix of this code as well,
		/// so the same care applies when matching.
		/// </summary>
		public static readonly string ChequeRetValidateCancel = string.Format(
			Template,
			ChequeRet,
			"VC");

		/// <summary>
		/// Gives IB2_CBE_CH_CHRT_P.
		/// </summary>
		public static readonly string ChequeRetProcess = string.Format(
			Template,
			ChequeRet,
			"P");

		/// <summary>
		/// Gives IB2_CBE_RE. The process node and all renegotiation actions start with this prefix.
		/// </summary>
		public static readonly string Renegociacao = string.Format(
			Template,
			CobrancaEletronica,
			"RE");

		/// <summary>
		/// Gives IB2_CBE_RE_PR. The process codes below are built on Renegociacao, not on this
		/// field. They are siblings of it, so the include code is IB2_CBE_RE_I, not
		/// IB2_CBE_RE_PR_I.
		/// </summary>
		public static readonly string ProcessoRenegociacao = string.Format(
			Template,
			Renegociacao,
			"PR");

		/// <summary>
		/// Gives IB2_CBE_RE_I. It matches the shape of BaixarContaAReceberIncluir, IB2_CBE_I, only
		/// up to the middle segment.
		/// </summary>
		public static readonly string ProcessoRenegociacaoIncluir = string.Format(
			Template,
			Renegociacao,
			"I");

		/// <summary>
		/// Gives IB2_CBE_RE_A.
		/// </summary>
		public static readonly string ProcessoRenegociacaoAtualizar = string.Format(
			Template,
			Renegociacao,
			"A");

		/// <summary>
		/// Gives IB2_CBE_RE_V.
		/// </summary>
		public static readonly string ProcessoRenegociacaoVisualizar = string.Format(
			Template,
			Renegociacao,
			"V");

		/// <summary>
		/// Gives IB2_CBE_RE_AP.
		/// </summary>
		public static readonly string ProcessoRenegociacaoAprovar = string.Format(
			Template,
			Renegociacao,
			"AP");

		/// <summary>
		/// Gives IB2_CBE_RE_RE. The suffix repeats the group's own last segment, but the result is
		/// still a new code one level deeper.
		/// </summary>
		public static readonly string ProcessoRenegociacaoReprovar = string.Format(
			Template,
			Renegociacao,
			"RE");

		/// <summary>
		/// Gives IB2_CBE_RE_C.
		/// </summary>
		public static readonly string ProcessoRenegociacaoCancelar = string.Format(
			Template,
			Renegociacao,
			"C");

		/// <summary>
		/// This is written with an inline format string instead of Template. The format is the
		/// same, so the result is "IB2_RM", directly under the product root rather than under
		/// billing.
		/// </summary>
		public static readonly string Rem = string.Format("{0}_{1}", ProdutoCodigo, "RM");

		/// <summary>
		/// Gives IB2_RM_A. The inline format string has the same shape as Template, so all
		/// remittance codes follow the usual parent_suffix pattern.
		/// </summary>
		public static readonly string RemAdd = string.Format("{0}_{1}", Rem, "A");

		/// <summary>
		/// Gives IB2_RM_D.
		/// </summary>
		public static readonly string RemDelete = string.Format("{0}_{1}", Rem, "D");

		/// <summary>
		/// Gives IB2_RM_P.
		/// </summary>
		public static readonly string RemProcess = string.Format("{0}_{1}", Rem, "P");

		/// <summary>
		/// Gives IB2_RM_C.
		/// </summary>
		public static readonly string RemCancel = string.Format("{0}_{1}", Rem, "C");

		/// <summary>
		/// Gives IB2_RM_S. The cheque remittance codes reuse the same five suffixes under
		/// IB2_CBE_CH_CHR.
		/// </summary>
		public static readonly string RemSaveFile = string.Format("{0}_{1}", Rem, "S");
		/// <summary>
		/// "IB2_RT" sits at product level, like the remittance codes above.
		/// </summary>
		public static readonly string Ret = string.Format("{0}_{1}", ProdutoCodigo, "RT");

		/// <summary>
		/// Gives IB2_RT_A.
		/// </summary>
		public static readonly string RetAdd = string.Format("{0}_{1}", Ret, "A");

		/// <summary>
		/// Gives IB2_RT_D.
		/// </summary>
		public static readonly string RetDelete = string.Format("{0}_{1}", Ret, "D");

		/// <summary>
		/// Gives IB2_RT_V. As raw text it is a prefix of IB2_RT_VC.
		/// </summary>
		public static readonly string RetValidate = string.Format("{0}_{1}", Ret, "V");

		/// <summary>
		/// Gives IB2_RT_VC.
		/// </summary>
		public static readonly string RetValidateCancel = string.Format("{0}_{1}", Ret, "VC");

		/// <summary>
		/// Gives IB2_RT_P.
		/// </summary>
		public static readonly string RetProcess = string.Format("{0}_{1}", Ret, "P");
		/// <summary>
		/// "IB2_RT_DO" is the permission to change occurrences in return files.
		/// </summary>
		public static readonly string RetOcorrence = string.Format("{0}_{1}", Ret, "DO");
		/// <summary>
		/// "IB2_RD" sits at product level, as a sibling of "IB2_RT". In the tree, however, it is
		/// shown under billing.
		/// </summary>
		public static readonly string RetDebitoCc = string.Format("{0}_{1}", ProdutoCodigo, "RD");

		/// <summary>
		/// Gives IB2_RD_A. Every automatic debit return action extends IB2_RD, even though the
		/// group node sits under billing in the tree.
		/// </summary>
		public static readonly string RetDebitoCcAdd = string.Format("{0}_{1}", RetDebitoCc, "A");

		/// <summary>
		/// Gives IB2_RD_D.
		/// </summary>
		public static readonly string RetDebitoCcDelete = string.Format(
			"{0}_{1}",
			RetDebitoCc,
			"D");

		/// <summary>
		/// Gives IB2_RD_V.
		/// </summary>
		public static readonly string RetDebitoCcValidate = string.Format(
			"{0}_{1}",
			RetDebitoCc,
			"V");

		/// <summary>
		/// Gives IB2_RD_VC.
		/// </summary>
		public static readonly string RetDebitoCcValidateCancel = string.Format(
			"{0}_{1}",
			RetDebitoCc,
			"VC");

		/// <summary>
		/// Gives IB2_RD_P. Unlike the return file group IB2_RT, this group has no DO occurrence
		/// code.
		/// </summary>
		public static readonly string RetDebitoCcProcess = string.Format(
			"{0}_{1}",
			RetDebitoCc,
			"P");

		/// <summary>
		/// "IB2_CBE_IN" is the integration group under billing.
		/// </summary>
		public static readonly string CobrancaIntegracao = string.Format(
			"{0}_{1}",
			CobrancaEletronica,
			"IN");

		/// <summary>
		/// Gives IB2_CBE_IN_AI. The integration builder makes this a leaf with EhItem "Y".
		/// </summary>
		public static readonly string AssistenteImportacao = string.Format(
			"{0}_{1}",
			CobrancaIntegracao,
			"AI");

		/// <summary>
		/// Gives IB2_CBE_IN_AM, the migration wizard. It is the parent of the codes below,
		/// including three that the stand-alone boleto group uses.
		/// </summary>
		public static readonly string AssistenteMigracao = string.Format(
			"{0}_{1}",
			CobrancaIntegracao,
			"AM");

		/// <summary>
		/// Gives IB2_CBE_IN_AM_U.
		/// </summary>
		public static readonly string AssistenteMigracaoUpdate = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"U");

		/// <summary>
		/// Gives IB2_CBE_IN_AM_X.
		/// </summary>
		public static readonly string AssistenteMigracaoExec = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"X");

		/// <summary>
		/// Gives IB2_CBE_IN_AM_P.
		/// </summary>
		public static readonly string AssistenteMigracaoProc = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"P");

		/// <summary>
		/// Gives IB2_CBE_BA. This is the only stand-alone boleto code built on billing itself.
		/// </summary>
		public static readonly string BoletoAvulso = string.Format(
			"{0}_{1}",
			CobrancaEletronica,
			"BA");

		/// <summary>
		/// Built on CobrancaIntegracao, giving IB2_CBE_IN_N. The builder still attaches the node
		/// under IB2_CBE_BA.
		/// </summary>
		public static readonly string BoletoAvulsoNovo = string.Format(
			"{0}_{1}",
			CobrancaIntegracao,
			"N");

		/// <summary>
		/// Also built on CobrancaIntegracao, giving IB2_CBE_IN_E.
		/// </summary>
		public static readonly string BoletoAvulsoEditar = string.Format(
			"{0}_{1}",
			CobrancaIntegracao,
			"E");

		/// <summary>
		/// Built on AssistenteMigracao, giving IB2_CBE_IN_AM_I. It does not collide with the
		/// wizard's U, X and P suffixes.
		/// </summary>
		public static readonly string BoletoAvulsoImportar = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"I");

		/// <summary>
		/// Gives IB2_CBE_IN_AM_R.
		/// </summary>
		public static readonly string BoletoAvulsoRemover = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"R");

		/// <summary>
		/// Gives IB2_CBE_IN_AM_BP. The print center also has a BP code, IB2_CBE_CI_BP, but under a
		/// different prefix.
		/// </summary>
		public static readonly string BoletoAvulsoProcessar = string.Format(
			"{0}_{1}",
			AssistenteMigracao,
			"BP");

		/// <summary>
		/// "IB2_CBE_CF" is the billing settings branch. Every settings group below builds on it,
		/// for example "IB2_CBE_CF_CT" for contracts.
		/// </summary>
		public static readonly string CobrancaConfiguracao = string.Format(
			"{0}_{1}",
			CobrancaEletronica,
			"CF");

		/// <summary>
		/// Gives IB2_CBE_CF_SC, the companies settings group.
		/// </summary>
		public static readonly string CobrancaConfiguracaoEmpresa = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"SC");

		/// <summary>
		/// Gives IB2_CBE_CF_SC_A, the only companies action.
		/// </summary>
		public static readonly string CobrancaConfiguracaoEmpresaAtualizar = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoEmpresa,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_CT. The payment module has its own contract group, IB2_PE_CF_CT, under
		/// a different prefix.
		/// </summary>
		public static readonly string CobrancaContrato = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"CT");

		/// <summary>
		/// Gives IB2_CBE_CF_CT_I.
		/// </summary>
		public static readonly string CobrancaContratoNovo = string.Format(
			"{0}_{1}",
			CobrancaContrato,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CF_CT_A.
		/// </summary>
		public static readonly string CobrancaContratoAlterar = string.Format(
			"{0}_{1}",
			CobrancaContrato,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_CT_R.
		/// </summary>
		public static readonly string CobrancaContratoRemover = string.Format(
			"{0}_{1}",
			CobrancaContrato,
			"R");

		/// <summary>
		/// Gives IB2_CBE_CF_CT_D, which the builder shows as the duplicate action.
		/// </summary>
		public static readonly string CobrancaContratoDuplicar = string.Format(
			"{0}_{1}",
			CobrancaContrato,
			"D");

		/// <summary>
		/// Gives IB2_CBE_CF_ST.
		/// </summary>
		public static readonly string CobrancaConfiguracaoSituacaoBoleto = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"ST");

		/// <summary>
		/// Gives IB2_CBE_CF_ST_I.
		/// </summary>
		public static readonly string CobrancaConfiguracaoSituacaoBoletoNovo = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoSituacaoBoleto,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CF_ST_A.
		/// </summary>
		public static readonly string CobrancaConfiguracaoSituacaoBoletoAtualizar = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoSituacaoBoleto,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_ST_R.
		/// </summary>
		public static readonly string CobrancaConfiguracaoSituacaoBoletoRemover = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoSituacaoBoleto,
			"R");

		/// <summary>
		/// Gives IB2_CBE_CF_RP.
		/// </summary>
		public static readonly string CobrancaConfiguracaoParamRetorno = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"RP");

		/// <summary>
		/// Gives IB2_CBE_CF_RP_A.
		/// </summary>
		public static readonly string CobrancaConfiguracaoParamRetornoAtualizar = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoParamRetorno,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_CG.
		/// </summary>
		public static readonly string CobrancaConfiguracaoGerais = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"CG");

		/// <summary>
		/// Gives IB2_CBE_CF_CG_A.
		/// </summary>
		public static readonly string CobrancaConfiguracaoGeraisAtualizar = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoGerais,
			"A");

		/// <summary>
		/// "IB2_CBE_CF_PR" is the same suffix as renegotiation "IB2_CBE_RE_PR", but the parent
		/// differs, so the two codes do not collide.
		/// </summary>
		public static readonly string ParametroRenegociacao = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"PR");

		/// <summary>
		/// Gives IB2_CBE_CF_PR_I.
		/// </summary>
		public static readonly string ParametroGeralRenegociacaoIncluir = string.Format(
			"{0}_{1}",
			ParametroRenegociacao,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CF_PR_U. This group uses U for update, while its neighbouring settings
		/// groups use A.
		/// </summary>
		public static readonly string ParametroGeralRenegociacaoEditar = string.Format(
			"{0}_{1}",
			ParametroRenegociacao,
			"U");

		/// <summary>
		/// Gives IB2_CBE_CF_PR_R.
		/// </summary>
		public static readonly string ParametroGeralRenegociacaoRemover = string.Format(
			"{0}_{1}",
			ParametroRenegociacao,
			"R");

		/// <summary>
		/// Gives IB2_CBE_CF_PR_D.
		/// </summary>
		public static readonly string ParametroGeralRenegociacaoDuplicar = string.Format(
			"{0}_{1}",
			ParametroRenegociacao,
			"D");

		/// <summary>
		/// Gives IB2_CBE_CF_AR. The approval group node and its four actions are built on this
		/// field.
		/// </summary>
		public static readonly string AprovacaoRenegociacao = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"AR");

		/// <summary>
		/// Gives IB2_CBE_CF_AR_AAR. The four fields below take AprovacaoRenegociacao as their
		/// parent, not this field, so their codes are IB2_CBE_CF_AR_I and so on.
		/// </summary>
		public static readonly string AdmAprovacaoRenegociacao = string.Format(
			"{0}_{1}",
			AprovacaoRenegociacao,
			"AAR");

		/// <summary>
		/// Gives IB2_CBE_CF_AR_I.
		/// </summary>
		public static readonly string AdmAprovacaoRenegociacaoIncluir = string.Format(
			"{0}_{1}",
			AprovacaoRenegociacao,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CF_AR_A.
		/// </summary>
		public static readonly string AdmAprovacaoRenegociacaoAtualizar = string.Format(
			"{0}_{1}",
			AprovacaoRenegociacao,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_AR_R.
		/// </summary>
		public static readonly string AdmAprovacaoRenegociacaoRemover = string.Format(
			"{0}_{1}",
			AprovacaoRenegociacao,
			"R");

		/// <summary>
		/// Gives IB2_CBE_CF_AR_D.
		/// </summary>
		public static readonly string AdmAprovacaoRenegociacaoDuplicar = string.Format(
			"{0}_{1}",
			AprovacaoRenegociacao,
			"D");

		public static readonly string CobrancaConfiguracaoInstrucaoProtesto = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"IP");

		/// <summary>
		/// The line break here is only for layout. The value is "IB2_CBE_CF_IP_A".
		/// </summary>
		public static readonly string CobrancaConfiguracaoInstrucaoProtestoAtualizar =
			string.Format(
				"{0}_{1}",
				CobrancaConfiguracaoInstrucaoProtesto,
				"A");

		/// <summary>
		/// Built on CobrancaConfiguracao, giving IB2_CBE_CF_PP, a sibling of IB2_CBE_CF_IP. The
		/// settings builder also adds its node as a sibling of the protest instruction node.
		/// </summary>
		public static readonly string CobrancaConfiguracaoInstrucaoProtestoParceiro =
			string.Format("{0}_{1}", CobrancaConfiguracao, "PP");

		/// <summary>
		/// Gives IB2_CBE_CF_PP_A.
		/// </summary>
		public static readonly string CobrancaConfiguracaoInstrucaoProtestoParceiroAtualizar =
			string.Format(
				"{0}_{1}",
				CobrancaConfiguracaoInstrucaoProtestoParceiro,
				"A");

		/// <summary>
		/// Gives IB2_CBE_CF_TE, the e-mail template group and the last child of billing settings.
		/// </summary>
		public static readonly string CobrancaConfiguracaoTemplateEmail = string.Format(
			"{0}_{1}",
			CobrancaConfiguracao,
			"TE");

		/// <summary>
		/// Gives IB2_CBE_CF_TE_I.
		/// </summary>
		public static readonly string CobrancaConfiguracaoTemplateEmailNovo = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoTemplateEmail,
			"I");

		/// <summary>
		/// Gives IB2_CBE_CF_TE_A.
		/// </summary>
		public static readonly string CobrancaConfiguracaoTemplateEmailAtualizar = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoTemplateEmail,
			"A");

		/// <summary>
		/// Gives IB2_CBE_CF_TE_R.
		/// </summary>
		public static readonly string CobrancaConfiguracaoTemplateEmailRemover = string.Format(
			"{0}_{1}",
			CobrancaConfiguracaoTemplateEmail,
			"R");

		/// <summary>
		/// "IB2_PE" is the electronic payment module, a direct child of the product root.
		/// </summary>
		public static readonly string Pagamento = string.Format(
			Template,
			ProdutoCodigo,
			"PE");

		/// <summary>
		/// "IB2_PE_AP" is the payment administration branch. Forecasts, approvals and DDA hang
		/// under it.
		/// </summary>
		public static readonly string PagamentoAdmPagamento = string.Format(
			Template,
			Pagamento,
			"AP");

		//Previsão de Pagamento

		public static readonly string PagamentoAdmPagamentoPrevisao = string.Format(
			Template,
			PagamentoAdmPagamento,
			"PR");

		/// <summary>
		/// "IB2_PE_AP_PR_B". Suffixes within one parent must stay unique, because "B" and "BL" are
		/// distinct only as whole segments.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddBarra = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"B");

		/// <summary>
		/// Gives IB2_PE_AP_PR_BL. The builder attaches its node after the DARF leaf, not next to
		/// the single barcode node.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddBarraL = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"BL");

		/// <summary>
		/// Gives IB2_PE_AP_PR_T. As raw text it is a prefix of IB2_PE_AP_PR_TC.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddTrans = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"T");

		/// <summary>
		/// Gives IB2_PE_AP_PR_TC.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddTransCliente = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"TC");

		/// <summary>
		/// Gives IB2_PE_AP_PR_L. The batch transfer has the single letter L, not a T-based suffix.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddTransL = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"L");

		/// <summary>
		/// Gives IB2_PE_AP_PR_C.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoCopiarPara = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"C");

		/// <summary>
		/// Gives IB2_PE_AP_PR_X.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoCancelar = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"X");

		/// <summary>
		/// Gives IB2_PE_AP_PR_A.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoNovaConta = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"A");

		/// <summary>
		/// Gives IB2_PE_AP_PR_D.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddDarfSb = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"D");

		/// <summary>
		/// Gives IB2_PE_AP_PR_S.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAltSituacao = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"S");

		/// <summary>
		/// Gives IB2_PE_AP_PR_OP. OP also names the payment order group IB2_PE_OP, but that code
		/// sits two levels up and is a different string.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoPrevisaoAddOrdemPagDisp =
			string.Format(
				Template,
				PagamentoAdmPagamentoPrevisao,
				"OP");

		/// <summary>
		/// The name says payment administration, but the parent is the forecast group, giving
		/// "IB2_PE_AP_PR_PM".
		/// </summary>
		public static readonly string PagamentoAdmPagamentoBaixarPagamentoManual = string.Format(
			Template,
			PagamentoAdmPagamentoPrevisao,
			"PM");

		//Aprovacoes
		public static readonly string PagamentoAdmAprovacaoPrevisao = string.Format(
			Template,
			PagamentoAdmPagamento,
			"AAP");

		/// <summary>
		/// Gives IB2_PE_AP_AAP_A.
		/// </summary>
		public static readonly string PagamentoAdmAprovarPrevisao = string.Format(
			Template,
			PagamentoAdmAprovacaoPrevisao,
			"A");

		/// <summary>
		/// Gives IB2_PE_AP_AAP_R.
		/// </summary>
		public static readonly string PagamentoAdmReprovarPrevisao = string.Format(
			Template,
			PagamentoAdmAprovacaoPrevisao,
			"R");

		//DDA
		public static readonly string PagamentoAdmPagamentoDda = string.Format(
			Template,
			PagamentoAdmPagamento,
			"DD");

		/// <summary>
		/// Gives IB2_PE_AP_DD_A.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoDdaAdd = string.Format(
			Template,
			PagamentoAdmPagamentoDda,
			"A");

		/// <summary>
		/// Gives IB2_PE_AP_DD_M.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoDdaVincM = string.Format(
			Template,
			PagamentoAdmPagamentoDda,
			"M");

		/// <summary>
		/// Gives IB2_PE_AP_DD_V.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoDdaVincA = string.Format(
			Template,
			PagamentoAdmPagamentoDda,
			"V");

		/// <summary>
		/// Gives IB2_PE_AP_DD_C. It is declared last here, but the builder adds it second among the
		/// DDA actions.
		/// </summary>
		public static readonly string PagamentoAdmPagamentoDdaCancelar = string.Format(
			Template,
			PagamentoAdmPagamentoDda,
			"C");

		//Ordem de Pagamento

		public static readonly string PagamentoOrdemPagamento = string.Format(
			Template,
			Pagamento,
			"OP");

		/// <summary>
		/// Gives IB2_PE_OP_A. Within the order group, A and AP coexist as separate whole segments.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoAdd = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"A");

		/// <summary>
		/// Gives IB2_PE_OP_D.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoRemove = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"D");

		/// <summary>
		/// Gives IB2_PE_OP_C.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoCancelar = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"C");

		/// <summary>
		/// Gives IB2_PE_OP_P.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoProcessar = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"P");

		/// <summary>
		/// Gives IB2_PE_OP_S.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoSalvarArquivo = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"S");

		/// <summary>
		/// Gives IB2_PE_OP_AP.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoAddPag = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"AP");

		/// <summary>
		/// Gives IB2_PE_OP_RP. It is distinct from the return group IB2_PE_RP declared below, which
		/// hangs directly on IB2_PE.
		/// </summary>
		public static readonly string PagamentoOrdemPagamentoRemovePag = string.Format(
			Template,
			PagamentoOrdemPagamento,
			"RP");

		// Retorno de Ordem de Pagamento

		public static readonly string PagamentoRetOrdemPagamento = string.Format(
			Template,
			Pagamento,
			"RP");

		/// <summary>
		/// Gives IB2_PE_RP_A.
		/// </summary>
		public static readonly string PagamentoRetOrdemPagamentoAdd = string.Format(
			Template,
			PagamentoRetOrdemPagamento,
			"A");

		/// <summary>
		/// Gives IB2_PE_RP_D.
		/// </summary>
		public static readonly string PagamentoRetOrdemPagamentoRemove = string.Format(
			Template,
			PagamentoRetOrdemPagamento,
			"D");

		/// <summary>
		/// Gives IB2_PE_RP_V.
		/// </summary>
		public static readonly string PagamentoRetOrdemPagamentoValidar = string.Format(
			Template,
			PagamentoRetOrdemPagamento,
			"V");

		/// <summary>
		/// Gives IB2_PE_RP_C.
		/// </summary>
		public static readonly string PagamentoRetOrdemPagamentoCancelar = string.Format(
			Template,
			PagamentoRetOrdemPagamento,
			"C");

		/// <summary>
		/// Gives IB2_PE_RP_P.
		/// </summary>
		public static readonly string PagamentoRetOrdemPagamentoProcessar = string.Format(
			Template,
			PagamentoRetOrdemPagamento,
			"P");

		//Confiçagurações
		public static readonly string PagamentoConfig = string.Format(Template, Pagamento, "CF");

		//Confiçagurações Administração de Aprovação
		public static readonly string AdmAprovacao = string.Format(
			Template,
			PagamentoConfig,
			"AD");

		// Confiçagurações Administração de Aprovação Item
		public static readonly string AdmAprovacaoAdd = string.Format(
			Template,
			AdmAprovacao,
			"A");

		/// <summary>
		/// Gives IB2_PE_CF_AD_U.
		/// </summary>
		public static readonly string AdmAprovacaoUpdate = string.Format(
			Template,
			AdmAprovacao,
			"U");

		/// <summary>
		/// Gives IB2_PE_CF_AD_R.
		/// </summary>
		public static readonly string AdmAprovacaoRemove = string.Format(
			Template,
			AdmAprovacao,
			"R");

		/// <summary>
		/// Gives IB2_PE_CF_AD_DP. Its two-letter suffix differs from the one-letter D used for
		/// duplicate in the billing settings groups.
		/// </summary>
		public static readonly string AdmAprovacaoDuplicates = string.Format(
			Template,
			AdmAprovacao,
			"DP");

		//Confiçagurações Parâmetros Gerais
		public static readonly string PagamentoParametros = string.Format(
			Template,
			PagamentoConfig,
			"PR");

		//Confiçagurações Parâmetros Gerais Item
		public static readonly string PagamentoParametrosAtualizar = string.Format(
			Template,
			PagamentoParametros,
			"A");

		//Confiçagurações Configuração de Dados Bancários
		public static readonly string PagamentoConfigBanco = string.Format(
			Template,
			PagamentoConfig,
			"CB");

		//Confiçagurações Configuração de Dados Bancários Item
		public static readonly string PagamentoConfigBancoUpdate = string.Format(
			Template,
			PagamentoConfigBanco,
			"U");

		// Contrato de Pagamento
		public static readonly string PagamentoContrato = string.Format(
			Template,
			PagamentoConfig,
			"CT");

		//Item Contrato de Pagamento
		public static readonly string PagamentoContratoAdd = string.Format(
			Template,
			PagamentoContrato,
			"A");

		/// <summary>
		/// Gives IB2_PE_CF_CT_U.
		/// </summary>
		public static readonly string PagamentoContratoUpdate = string.Format(
			Template,
			PagamentoContrato,
			"U");

		/// <summary>
		/// Gives IB2_PE_CF_CT_D.
		/// </summary>
		public static readonly string PagamentoContratoDelete = string.Format(
			Template,
			PagamentoContrato,
			"D");

		//Confiçagurações Vinculo de Meio de Pagamento
		public static readonly string PagamentoVincMeioPagamento = string.Format(
			Template,
			PagamentoConfig,
			"MP");

		//Item Vinculo de Meio de Pagamento
		public static readonly string PagamentoVincMeioPagamentoUpdate = string.Format(
			Template,
			PagamentoVincMeioPagamento,
			"U");

		/// <summary>
		/// "IB2_CC" is card reconciliation, at product level.
		/// </summary>
		public static readonly string ConciliacaoDeCartao = string.Format(
			"{0}_{1}",
			ProdutoCodigo,
			"CC");

		/// <summary>
		/// Gives IB2_CC_CF. Card reconciliation, bank reconciliation and several other modules each
		/// have their own CF segment under different parents.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoConfig = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartao,
			"CF");

		/// <summary>
		/// "IB2_CC_CF_CC" repeats "CC" at a lower level. Only the full path identifies a node.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoContrato = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoConfig,
			"CC");

		/// <summary>
		/// Gives IB2_CC_CF_CC_A.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoContratoAdd = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoContrato,
			"A");

		/// <summary>
		/// Gives IB2_CC_CF_CC_U.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoContratoUpdate = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoContrato,
			"U");

		/// <summary>
		/// Gives IB2_CC_CF_CC_D.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoContratoDelete = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoContrato,
			"D");

		/// <summary>
		/// Gives IB2_CC_CF_CC_V.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoContratoViewer = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoContrato,
			"V");

		/// <summary>
		/// Gives IB2_CC_CF_CE. Bank reconciliation also has a CE code, IB2_CB_CF_CE, under another
		/// module prefix.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoEquipamento = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoConfig,
			"CE");

		/// <summary>
		/// Gives IB2_CC_CF_CE_A.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoEquipamentoAdd = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoEquipamento,
			"A");

		/// <summary>
		/// Gives IB2_CC_CF_CE_U.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoEquipamentoUpdate = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoEquipamento,
			"U");

		/// <summary>
		/// Gives IB2_CC_CF_CE_D.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoEquipamentoDelete = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoEquipamento,
			"D");

		/// <summary>
		/// Gives IB2_CC_CF_CE_V.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoEquipamentoViewer = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoEquipamento,
			"V");

		//Vendas

		public static readonly string ConciliacaoDeVendas = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartao,
			"CV");

		/// <summary>
		/// Gives IB2_CC_CV_A. The sales and payment reconciliation groups use the same set of
		/// suffixes under different parents.
		/// </summary>
		public static readonly string ConciliacaoDeVendasNovo = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"A");

		/// <summary>
		/// Gives IB2_CC_CV_D.
		/// </summary>
		public static readonly string ConciliacaoDeVendasRemover = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"D");

		/// <summary>
		/// Gives IB2_CC_CV_C.
		/// </summary>
		public static readonly string ConciliacaoDeVendasCancelar = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"C");

		/// <summary>
		/// Gives IB2_CC_CV_AP. It is added before cancel in the tree, although it is declared after
		/// it here.
		/// </summary>
		public static readonly string ConciliacaoDeVendasAprovar = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"AP");

		/// <summary>
		/// Gives IB2_CC_CV_CA.
		/// </summary>
		public static readonly string ConciliacaoDeVendasConciliar = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"CA");

		/// <summary>
		/// Gives IB2_CC_CV_CM.
		/// </summary>
		public static readonly string ConciliacaoDeVendasConciliarMan = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"CM");

		/// <summary>
		/// Gives IB2_CC_CV_DZ.
		/// </summary>
		public static readonly string ConciliacaoDeVendasDesfazer = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"DZ");

		/// <summary>
		/// Gives IB2_CC_CV_CR.
		/// </summary>
		public static readonly string ConciliacaoDeVendasGerarContaReceber = string.Format(
			"{0}_{1}",
			ConciliacaoDeVendas,
			"CR");

		/// <summary>
		/// Gives IB2_CC_AC, commission analysis, with a single view action.
		/// </summary>
		public static readonly string ConciliacaoAnalizeConmissoes = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartao,
			"AC");

		/// <summary>
		/// Gives IB2_CC_AC_V.
		/// </summary>
		public static readonly string ConciliacaoAnalizeConmissoesVisualizar = string.Format(
			"{0}_{1}",
			ConciliacaoAnalizeConmissoes,
			"V");

		//Pagamento

		public static readonly string ConciliacaoDePagamento = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartao,
			"CP");

		/// <summary>
		/// Gives IB2_CC_CP_A.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoNovo = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"A");

		/// <summary>
		/// Gives IB2_CC_CP_D.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoRemover = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"D");

		/// <summary>
		/// Gives IB2_CC_CP_C.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoCancelar = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"C");

		/// <summary>
		/// Gives IB2_CC_CP_AP.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoAprovar = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"AP");

		/// <summary>
		/// Gives IB2_CC_CP_CA.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoConciliar = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"CA");

		/// <summary>
		/// Gives IB2_CC_CP_CM.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoConciliarMan = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"CM");

		/// <summary>
		/// Gives IB2_CC_CP_DZ.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoDesfazer = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"DZ");

		/// <summary>
		/// Gives IB2_CC_CP_CR.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoGerarContaReceber = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"CR");

		/// <summary>
		/// Gives IB2_CC_CP_LC. Only the payment reconciliation group has this code; the sales group
		/// stops at CR.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoGerarLcms = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"LC");

		/// <summary>
		/// Gives IB2_CC_CP_EX. Its sibling IB2_CC_IV_EX differs in the middle segment.
		/// </summary>
		public static readonly string ConciliacaoDePagamentoEditarExtrato = string.Format(
			"{0}_{1}",
			ConciliacaoDePagamento,
			"EX");

		//Integracao de Vendas
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendas = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartao,
			"IV");

		//E-Extrato
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendasEExtato =
			string.Format("{0}_{1}", ConciliacaoDeCartaoIntegracaoDeVendas, "EX");

		/// <summary>
		/// Gives IB2_CC_IV_EX_A.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendasEExtatoAdd = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoIntegracaoDeVendasEExtato,
			"A");

		/// <summary>
		/// Gives IB2_CC_IV_EX_P.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendasEExtatoProc = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoIntegracaoDeVendasEExtato,
			"P");

		/// <summary>
		/// Gives IB2_CC_IV_EX_C.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendasEExtatoCanc =
			string.Format(
				"{0}_{1}",
				ConciliacaoDeCartaoIntegracaoDeVendasEExtato,
				"C");

		/// <summary>
		/// Gives IB2_CC_IV_EX_R. It is declared last here, but the builder adds it second, right
		/// after new.
		/// </summary>
		public static readonly string ConciliacaoDeCartaoIntegracaoDeVendasEExtatoRem = string.Format(
			"{0}_{1}",
			ConciliacaoDeCartaoIntegracaoDeVendasEExtato,
			"R");

		//Conciliacao Bancaria

		public static readonly string ConciliacaoBancaria = string.Format(
			"{0}_{1}",
			ProdutoCodigo,
			"CB");

		//Configuracoes
		public static readonly string ConciliacaoBancariaConfig = string.Format(
			"{0}_{1}",
			ConciliacaoBancaria,
			"CF");

		/// <summary>
		/// Gives IB2_CB_CF_CE.
		/// </summary>
		public static readonly string ConciliacaoBancariaConfigExtrato = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaConfig,
			"CE");

		/// <summary>
		/// Gives IB2_CB_CF_CE_U.
		/// </summary>
		public static readonly string ConciliacaoBancariaConfigExtratoUpdate = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaConfigExtrato,
			"U");

		/// <summary>
		/// Gives IB2_CB_CF_CE_V.
		/// </summary>
		public static readonly string ConciliacaoBancariaConfigExtratoView = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaConfigExtrato,
			"V");

		/// <summary>
		/// "PE" here gives "IB2_CB_PE", which is unrelated to the payment module "IB2_PE".
		/// </summary>
		public static readonly string ConciliacaoBancariaExtrato = string.Format(
			"{0}_{1}",
			ConciliacaoBancaria,
			"PE");

		/// <summary>
		/// Gives IB2_CB_PE_A.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoNovo = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"A");

		/// <summary>
		/// Gives IB2_CB_PE_D.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoRemover = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"D");

		/// <summary>
		/// Gives IB2_CB_PE_PR. This statement group uses two-letter action suffixes for process and
		/// cancel, PR and CL.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoProcessar = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"PR");

		/// <summary>
		/// Gives IB2_CB_PE_CL.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoCancelar = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"CL");

		/// <summary>
		/// Gives IB2_CB_PE_CC. Here CC is only the last segment under the statement group and has
		/// nothing to do with the card module IB2_CC.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoReconciliar = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"CC");

		/// <summary>
		/// Gives IB2_CB_PE_DZ.
		/// </summary>
		public static readonly string ConciliacaoBancariaExtratoDesfazer = string.Format(
			"{0}_{1}",
			ConciliacaoBancariaExtrato,
			"DZ");

		// Parâmetros Gerais
		public static readonly string Configuracoes = string.Format(
			"{0}_{1}",
			ProdutoCodigo,
			"CFG");

		/// <summary>
		/// Gives IB2_CFG_PG. The product settings module is three letters, CFG, so it never equals
		/// the two-letter CF segments used inside modules.
		/// </summary>
		public static readonly string ConfiguracoesParametroGeral = string.Format(
			"{0}_{1}",
			Configuracoes,
			"PG");

		/// <summary>
		/// Gives IB2_CFG_PG_A.
		/// </summary>
		public static readonly string ConfiguracoesParametroGeralAtualizar = string.Format(
			"{0}_{1}",
			ConfiguracoesParametroGeral,
			"A");

		/// <summary>
		/// "IB2_ICV" is the network exchange module.
		/// </summary>
		public static readonly string IntegracaoComVan = string.Format(
			"{0}_{1}",
			ProdutoCodigo,
			"ICV");

		/// <summary>
		/// Gives IB2_ICV_HI.
		/// </summary>
		public static readonly string IntegracaoComVanHistorico = string.Format(
			"{0}_{1}",
			IntegracaoComVan,
			"HI");

		/// <summary>
		/// Gives IB2_ICV_HI_EV.
		/// </summary>
		public static readonly string IntegracaoComVanHistoricoProcEnv = string.Format(
			"{0}_{1}",
			IntegracaoComVanHistorico,
			"EV");

		/// <summary>
		/// Gives IB2_ICV_HI_RT.
		/// </summary>
		public static readonly string IntegracaoComVanHistoricoProcRet = string.Format(
			"{0}_{1}",
			IntegracaoComVanHistorico,
			"RT");

		/// <summary>
		/// Gives IB2_ICV_HI_SA.
		/// </summary>
		public static readonly string IntegracaoComVanHistoricoSalvarArquivo = string.Format(
			"{0}_{1}",
			IntegracaoComVanHistorico,
			"SA");

		/// <summary>
		/// Gives IB2_ICV_CF. In the tree this node holds the VAN list group.
		/// </summary>
		public static readonly string IntegracaoComVanConfiguracoes = string.Format(
			"{0}_{1}",
			IntegracaoComVan,
			"CF");

		/// <summary>
		/// Built on IntegracaoComVan, not on IntegracaoComVanConfiguracoes, so the code is
		/// IB2_ICV_VN. The builder still places the node under IB2_ICV_CF.
		/// </summary>
		public static readonly string IntegracaoComVanConfiguracoesVan = string.Format(
			"{0}_{1}",
			IntegracaoComVan,
			"VN");

		/// <summary>
		/// Gives IB2_ICV_VN_A.
		/// </summary>
		public static readonly string IntegracaoComVanConfiguracoesVanAdd = string.Format(
			"{0}_{1}",
			IntegracaoComVanConfiguracoesVan,
			"A");

		/// <summary>
		/// Gives IB2_ICV_VN_U.
		/// </summary>
		public static readonly string IntegracaoComVanConfiguracoesVanUpdate = string.Format(
			"{0}_{1}",
			IntegracaoComVanConfiguracoesVan,
			"U");

		/// <summary>
		/// Gives IB2_ICV_VN_R.
		/// </summary>
		public static readonly string IntegracaoComVanConfiguracoesVanRemove = string.Format(
			"{0}_{1}",
			IntegracaoComVanConfiguracoesVan,
			"R");

		// Analise Financeira
		public static readonly string AnaliseFinanceira = string.Format(
			"{0}_{1}",
			ProdutoCodigo,
			"AFI");

		/// <summary>
		/// Gives IB2_AFI_AFV, the views group of the financial analysis module.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisao = string.Format(
			"{0}_{1}",
			AnaliseFinanceira,
			"AFV");

		/// <summary>
		/// Gives IB2_AFI_AFV_A.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisaoAdd = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraVisao,
			"A");

		/// <summary>
		/// Gives IB2_AFI_AFV_U.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisaoUpdate = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraVisao,
			"U");

		/// <summary>
		/// Gives IB2_AFI_AFV_R.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisaoRemove = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraVisao,
			"R");

		/// <summary>
		/// Gives IB2_AFI_AFV_D.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisaoDuplicate = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraVisao,
			"D");

		/// <summary>
		/// Gives IB2_AFI_AFV_X. It is declared last, but the builder adds it first among the view
		/// actions.
		/// </summary>
		public static readonly string AnaliseFinanceiraVisaoExecute = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraVisao,
			"X");

		/// <summary>
		/// Gives IB2_AFI_CF.
		/// </summary>
		public static readonly string AnaliseFinanceiraConfiguracoes = string.Format(
			"{0}_{1}",
			AnaliseFinanceira,
			"CF");

		/// <summary>
		/// Gives IB2_AFI_CF_PR.
		/// </summary>
		public static readonly string AnaliseFinanceiraConfiguracoesParam = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraConfiguracoes,
			"PR");

		/// <summary>
		/// Gives IB2_AFI_CF_PR_U.
		/// </summary>
		public static readonly string AnaliseFinanceiraConfiguracoesParamUpdate = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraConfiguracoesParam,
			"U");

		/// <summary>
		/// Gives IB2_AFI_CF_VPC, a sibling of the parameters group under financial analysis
		/// settings.
		/// </summary>
		public static readonly string AnaliseFinanceiraVinculoParceiroCategoria = string.Format(
			"{0}_{1}",
			AnaliseFinanceiraConfiguracoes,
			"VPC");

		/// <summary>
		/// Gives IB2_AFI_CF_VPC_U.
		/// </summary>
		public static readonly string AnaliseFinanceiraVinculoParceiroCategoriaUpdate =
			string.Format(
				"{0}_{1}",
				AnaliseFinanceiraVinculoParceiroCategoria,
				"U");

		//Administração de Crédito
		public static readonly string AdminCredito =
			string.Format("{0}_{1}", CobrancaEletronica, "ADC");

		/// <summary>
		/// Gives IB2_CBE_ADC_CF. Its parent, AdminCredito, is IB2_CBE_ADC, so every credit
		/// administration code extends billing.
		/// </summary>
		public static readonly string AdminCreditoConfiguracao = string.Format(
			"{0}_{1}",
			AdminCredito,
			"CF");

		/// <summary>
		/// Gives IB2_CBE_ADC_CF_CV.
		/// </summary>
		public static readonly string AdminCreditoConfiguracaoConvenio = string.Format(
			"{0}_{1}",
			AdminCreditoConfiguracao,
			"CV");

		/// <summary>
		/// Gives IB2_CBE_ADC_CF_CV_I.
		/// </summary>
		public static readonly string AdminCreditoConfiguracaoConvenioNovo = string.Format(
			"{0}_{1}",
			AdminCreditoConfiguracaoConvenio,
			"I");

		/// <summary>
		/// Gives IB2_CBE_ADC_CF_CV_A.
		/// </summary>
		public static readonly string AdminCreditoConfiguracaoConvenioAtualizar = string.Format(
			"{0}_{1}",
			AdminCreditoConfiguracaoConvenio,
			"A");

		/// <summary>
		/// Gives IB2_CBE_ADC_CF_CV_R.
		/// </summary>
		public static readonly string AdminCreditoConfiguracaoConvenioRemover = string.Format(
			"{0}_{1}",
			AdminCreditoConfiguracaoConvenio,
			"R");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM.
		/// </summary>
		public static readonly string AdminCreditoRem = string.Format(
			"{0}_{1}",
			AdminCredito,
			"ADRM");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM_A.
		/// </summary>
		public static readonly string AdminCreditoRemAdicionar = string.Format(
			"{0}_{1}",
			AdminCreditoRem,
			"A");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM_R. Credit remittance uses R for remove, while billing remittance
		/// IB2_RM uses D.
		/// </summary>
		public static readonly string AdminCreditoRemRemover = string.Format(
			"{0}_{1}",
			AdminCreditoRem,
			"R");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM_P.
		/// </summary>
		public static readonly string AdminCreditoRemProcessar = string.Format(
			"{0}_{1}",
			AdminCreditoRem,
			"P");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM_C.
		/// </summary>
		public static readonly string AdminCreditoRemCancelar = string.Format(
			"{0}_{1}",
			AdminCreditoRem,
			"C");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRM_S.
		/// </summary>
		public static readonly string AdminCreditoRemSalvar = string.Format(
			"{0}_{1}",
			AdminCreditoRem,
			"S");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT. As raw text it does not start with IB2_CBE_ADC_ADRM, so the
		/// remittance and return groups have no prefix overlap.
		/// </summary>
		public static readonly string AdminCreditoRet = string.Format(
			"{0}_{1}",
			AdminCredito,
			"ADRT");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT_A.
		/// </summary>
		public static readonly string AdminCreditoRetAdicionar = string.Format(
			"{0}_{1}",
			AdminCreditoRet,
			"A");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT_R.
		/// </summary>
		public static readonly string AdminCreditoRetRemover = string.Format(
			"{0}_{1}",
			AdminCreditoRet,
			"R");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT_P.
		/// </summary>
		public static readonly string AdminCreditoRetProcessar = string.Format(
			"{0}_{1}",
			AdminCreditoRet,
			"P");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT_C.
		/// </summary>
		public static readonly string AdminCreditoRetCancelar = string.Format(
			"{0}_{1}",
			AdminCreditoRet,
			"C");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADRT_V.
		/// </summary>
		public static readonly string AdminCreditoRetValidar = string.Format(
			"{0}_{1}",
			AdminCreditoRet,
			"V");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADS. As raw text it is a prefix of neither ADRM nor ADRT, but it is
		/// the parent of the file history code below.
		/// </summary>
		public static readonly string AdminCreditoScore = string.Format(
			"{0}_{1}",
			AdminCredito,
			"ADS");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADS_C.
		/// </summary>
		public static readonly string AdminCreditoScoreConsultar = string.Format(
			"{0}_{1}",
			AdminCreditoScore,
			"C");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADS_RE.
		/// </summary>
		public static readonly string AdminCreditoScoreRelatorio = string.Format(
			"{0}_{1}",
			AdminCreditoScore,
			"RE");

		/// <summary>
		/// Gives IB2_CBE_ADC_ADAR, the credit file group.
		/// </summary>
		public static readonly string AdminCreditoArquivo = string.Format(
			"{0}_{1}",
			AdminCredito,
			"ADAR");

		/// <summary>
		/// Built on AdminCreditoScore, giving IB2_CBE_ADC_ADS_HI. The credit file builder still
		/// attaches the node under IB2_CBE_ADC_ADAR.
		/// </summary>
		public static readonly string AdminCreditoArquivoHistorico = string.Format(
			"{0}_{1}",
			AdminCreditoScore,
			"HI");

		/// <summary>
		/// This builds a new tree on every call. The root uses the product code as its Id, and
		/// every module hangs under it. The order of the calls below sets the order in which the
		/// modules appear as children.
		/// </summary>
		public ArvoreAutorizacaoDeUsuario ObterArvoreDeAutorizacao()
		{
			// The root's RamosFilhos list starts empty here and is filled in place by each module
			// builder below. The root sets OpcaoEnum like every other hand-built node.
			var produto = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProdutoCodigo,
				Nome = "BankPlus",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Financial analysis is added first, so it is the first child of the root.
			CriarAcessoParaModuloAnaliseFinanceira(produto);

			// Billing is the root's second child. Its branch also holds the nodes for the
			// product-level codes IB2_RM, IB2_RT and IB2_RD.
			CriarAcessosParaModuloCobranca(produto);

			// Electronic payment, IB2_PE, becomes the third child.
			CriarAcessosParaModuloPagamentoEletronico(produto);

			// Card reconciliation becomes the fourth child. Its builder adds the module to the
			// root only at its end, but nothing else runs in between, so the position does not
			// change.
			CriarAcessosParaModuloConciliacaoDeCartao(produto);

			// Bank reconciliation becomes the fifth child. Like the card module, it is attached
			// only after its whole subtree is built.
			CriarAcessosParaModuloConciliacaoBancario(produto);

			// Network integration, IB2_ICV, becomes the sixth child.
			CriarAcessosParaIntegracaoComVan(produto);

			// Product settings are added last, so IB2_CFG is the seventh and final child of the
			// root.
			CriarAcessoParaModuloConfiguracoes(produto);

			// Every node in the returned tree was created during this call, so changing one
			// returned tree has no effect on later calls.
			return produto;
		}

		/// <summary>
		/// This builds the financial analysis branch: the views with their actions, and settings
		/// with parameters and partner-category links.
		/// </summary>
		private void CriarAcessoParaModuloAnaliseFinanceira(ArvoreAutorizacaoDeUsuario produto)
		{
			// The module code is IB2_AFI. None of the nodes in this builder set EhItem or
			// EhUmItem.
			var analiseFinanceira = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceira,
				Nome = "Análises Financeiras",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The child is attached before its own children are created. This works because the
			// reference is shared, so nodes added later are still visible from the parent.
			produto.RamosFilhos.Add(analiseFinanceira);

			// IB2_AFI_AFV, the views group, is added as the first child of the module.
			var analiseFinanceiraVisao = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisao,
				Nome = "Visões para Análises de Fluxo Financeiro",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The views node is attached before its actions are created. The Adds that follow
			// still show in the tree because the parent holds the same object.
			analiseFinanceira.RamosFilhos.Add(analiseFinanceiraVisao);

			// Execute is added before new, edit, duplicate and remove, so it shows first among the
			// view actions, even though its field is declared last.
			var analiseFinanceiraVisaoExecute = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisaoExecute,
				Nome = "Executar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraVisao.RamosFilhos.Add(analiseFinanceiraVisaoExecute);

			// Gives IB2_AFI_AFV_A, labelled "Novo".
			var analiseFinanceiraVisaoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisaoAdd,
				Nome = "Novo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second child of the views group.
			analiseFinanceiraVisao.RamosFilhos.Add(analiseFinanceiraVisaoAdd);

			// Gives IB2_AFI_AFV_U.
			var analiseFinanceiraVisaoUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisaoUpdate,
				Nome = "Editar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraVisao.RamosFilhos.Add(analiseFinanceiraVisaoUpdate);

			// Gives IB2_AFI_AFV_D, added before remove.
			var analiseFinanceiraVisaoDuplicate = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisaoDuplicate,
				Nome = "Duplicar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraVisao.RamosFilhos.Add(analiseFinanceiraVisaoDuplicate);

			// Gives IB2_AFI_AFV_R, the last view action.
			var analiseFinanceiraVisaoRemove = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVisaoRemove,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraVisao.RamosFilhos.Add(analiseFinanceiraVisaoRemove);

			// The settings group IB2_AFI_CF is added after the views group and all of its
			// children, which makes it the module's second child.
			var analiseFinanceiraConfiguracoes = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraConfiguracoes,
				Nome = "Configurações",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceira.RamosFilhos.Add(analiseFinanceiraConfiguracoes);

			// IB2_AFI_CF_PR, the parameters group, with a single update action.
			var analiseFinanceiraConfiguracoesParam = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraConfiguracoesParam,
				Nome = "Parâmetros",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraConfiguracoes.RamosFilhos.Add(analiseFinanceiraConfiguracoesParam);

			// Gives IB2_AFI_CF_PR_U.
			var analiseFinanceiraConfiguracoesParamUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraConfiguracoesParamUpdate,
				Nome = "Atualizar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraConfiguracoesParam.RamosFilhos.Add(
				analiseFinanceiraConfiguracoesParamUpdate);

			// IB2_AFI_CF_VPC is added to the settings group after parameters. Its tree parent
			// matches the parent in its code.
			var analiseFinanceiraVinculoParceiroCategoria = new ArvoreAutorizacaoDeUsuario
			{
				Id = AnaliseFinanceiraVinculoParceiroCategoria,
				Nome = "Vínculo de Categoria a Parceiros",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			analiseFinanceiraConfiguracoes.RamosFilhos.Add(analiseFinanceiraVinculoParceiroCategoria);

			// Gives IB2_AFI_CF_VPC_U, the last node of this module.
			var analiseFinanceiraVinculoParceiroCategoriaUpdate =
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AnaliseFinanceiraVinculoParceiroCategoriaUpdate,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				};
			// The multi-line Add changes nothing; it is the same call as the single-line form.
			analiseFinanceiraVinculoParceiroCategoria.RamosFilhos.Add(
				analiseFinanceiraVinculoParceiroCategoriaUpdate);
		}

		/// <summary>
		/// This builds the network integration branch: the history actions and the list of
		/// configured networks.
		/// </summary>
		private void CriarAcessosParaIntegracaoComVan(ArvoreAutorizacaoDeUsuario produto)
		{
			// The module code is IB2_ICV. It is attached to the root at once, before its children
			// exist.
			var integracaoComVan = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVan,
				Nome = "Integração com VAN via API",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			produto.RamosFilhos.Add(integracaoComVan);

			// IB2_ICV_HI, the history group, becomes the module's first child.
			var integracaoComVanHistorico = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanHistorico,
				Nome = "Histórico de Integração com as VANs",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVan.RamosFilhos.Add(integracaoComVanHistorico);

			// Gives IB2_ICV_HI_EV, the first history action.
			var integracaoComVanHistoricoProcEnv = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanHistoricoProcEnv,
				Nome = "Enviar Arquivos Pendentes para VAN",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanHistorico.RamosFilhos.Add(integracaoComVanHistoricoProcEnv);

			// Gives IB2_ICV_HI_RT.
			var integracaoComVanHistoricoProcRet = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanHistoricoProcRet,
				Nome = "Baixar Arquivos Disponíveis na VAN",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanHistorico.RamosFilhos.Add(integracaoComVanHistoricoProcRet);

			// Gives IB2_ICV_HI_SA, the last history action.
			var integracaoComVanHistoricoSalvarArquivo = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanHistoricoSalvarArquivo,
				Nome = "Salvar Arquivo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanHistorico.RamosFilhos.Add(integracaoComVanHistoricoSalvarArquivo);

			// IB2_ICV_CF, the settings group, is added after history.
			var integracaoComVanConfiguracoes = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanConfiguracoes,
				Nome = "Configurações",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVan.RamosFilhos.Add(integracaoComVanConfiguracoes);

			// This node's code is IB2_ICV_VN, but its tree parent is IB2_ICV_CF. Here you cannot
			// find a node's tree parent by dropping the last segment of its code.
			var integracaoComVanConfiguracoesVan = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanConfiguracoesVan,
				Nome = "VANs",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanConfiguracoes.RamosFilhos.Add(integracaoComVanConfiguracoesVan);

			// Gives IB2_ICV_VN_A.
			var integracaoComVanConfiguracoesVanAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanConfiguracoesVanAdd,
				Nome = "Novo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanConfiguracoesVan.RamosFilhos.Add(integracaoComVanConfiguracoesVanAdd);

			// Gives IB2_ICV_VN_U.
			var integracaoComVanConfiguracoesVanUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanConfiguracoesVanUpdate,
				Nome = "Editar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanConfiguracoesVan.RamosFilhos.Add(
				integracaoComVanConfiguracoesVanUpdate);

			// Gives IB2_ICV_VN_R, the last node of this module.
			var integracaoComVanConfiguracoesVanRemove = new ArvoreAutorizacaoDeUsuario
			{
				Id = IntegracaoComVanConfiguracoesVanRemove,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracaoComVanConfiguracoesVan.RamosFilhos.Add(
				integracaoComVanConfiguracoesVanRemove);
		}

		/// <summary>
		/// This builds the automatic debit return group. Its code sits at product level, but the
		/// node is attached under the billing node passed in.
		/// </summary>
		private static void CriarAcessosParaCobrancaRetornoDebitoAutomatico(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// The group node is IB2_RD. It stays detached until all five actions have been added
			// to it.
			var retornoDebitoCc = new ArvoreAutorizacaoDeUsuario
			{
				Id = RetDebitoCc,
				Nome = "Retorno de Cadastramento de Débito Automático",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Action leaves set EhItem to "Y". Group nodes leave it unset.
			retornoDebitoCc.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDebitoCcAdd,
					Nome = "Adiciona retorno de cadastramento de débito automático",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RD_D.
			retornoDebitoCc.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDebitoCcDelete,
					Nome = "Remover retorno de cadastramento de débito automático",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RD_V.
			retornoDebitoCc.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDebitoCcValidate,
					Nome = "Validar retorno de cadastramento de débito automático",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RD_VC.
			retornoDebitoCc.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDebitoCcValidateCancel,
					Nome = "Cancelar retorno de cadastramento de débito automático",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RD_P, the fifth and last action.
			retornoDebitoCc.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDebitoCcProcess,
					Nome = "Processar retorno de cadastramento de débito automático",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// The group is attached only after all of its children are filled in.
			cobranca.RamosFilhos.Add(retornoDebitoCc);
		}

		/// <summary>
		/// This builds the return file group and its actions, including changing occurrences.
		/// </summary>
		private static void CriarAcessosParaCobrancaRetorno(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_RT is built before it is attached: children first, then a single Add to billing
			// at the end, as in the debit return builder.
			var retorno = new ArvoreAutorizacaoDeUsuario
			{
				Id = Ret,
				Nome = "Arquivo de Retorno",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_RT_A. Each return file action sets EhItem to "Y".
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetAdd,
					Nome = "Adiciona arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RT_D.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetDelete,
					Nome = "Remover arquivo de retorno.",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RT_V.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetValidate,
					Nome = "Validar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RT_VC.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetValidateCancel,
					Nome = "Cancelar validação do retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RT_P.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetProcess,
					Nome = "Processar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_RT_DO is the sixth and last action. The cheque and credit return groups have no
			// matching code.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RetOcorrence,
					Nome = "Permitir alterar ocorrências",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Billing calls this builder right after the remittance builder, so IB2_RT follows
			// IB2_RM among billing's children.
			cobranca.RamosFilhos.Add(retorno);
		}

		/// <summary>
		/// This builds the remittance file group and its five actions.
		/// </summary>
		private static void CriarAcessosParaCobrancaRemessa(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_RM is built and filled before it is attached to billing.
			var remessa = new ArvoreAutorizacaoDeUsuario
			{
				Id = Rem,
				Nome = "Arquivo de Remessa",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_RM_A.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RemAdd,
					Nome = "Adiciona arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RM_D.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RemDelete,
					Nome = "Remover arquivo de remessa",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RM_P.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RemProcess,
					Nome = "Processar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RM_C.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RemCancel,
					Nome = "Cancelar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_RM_S.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = RemSaveFile,
					Nome = "Salvar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// This is attached after the stand-alone boleto group, because billing calls this
			// builder right after that one.
			cobranca.RamosFilhos.Add(remessa);
		}

		/// <summary>
		/// This builds the billing settings branch. The two helper calls below insert the
		/// renegotiation parameter and approval groups between general parameters and protest
		/// instructions, which fixes their position among the siblings.
		/// </summary>
		private void CriarAcessosParaCobrancaConfiguracao(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_CF is attached to billing at once, so every group added to it below shows in
			// the tree.
			var configuracao = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracao,
				Nome = "Configurações",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			cobranca.RamosFilhos.Add(configuracao);

			// IB2_CBE_CF_SC becomes the first settings group.
			var empresa = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoEmpresa,
				Nome = "Empresas",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(empresa);

			// This update leaf sets no EhItem, unlike the update leaves of the return-parameters
			// and general-parameters groups below.
			empresa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoEmpresaAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// IB2_CBE_CF_CT becomes the second settings group.
			var contrato = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaContrato,
				Nome = "Contrato Bancário",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(contrato);

			// Gives IB2_CBE_CF_CT_I. None of the four contract leaves set EhItem.
			contrato.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaContratoNovo,
					Nome = "Novo",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_CT_A.
			contrato.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaContratoAlterar,
					Nome = "Editar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_CT_R.
			contrato.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaContratoRemover,
					Nome = "Remover",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_CT_D.
			contrato.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaContratoDuplicar,
					Nome = "Deplicar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// IB2_CBE_CF_ST becomes the third settings group.
			var situacaoBoleto = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoSituacaoBoleto,
				Nome = "Situações do Boleto",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(situacaoBoleto);

			// Gives IB2_CBE_CF_ST_I.
			situacaoBoleto.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoSituacaoBoletoNovo,
					Nome = "Novo",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_ST_A.
			situacaoBoleto.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoSituacaoBoletoAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Only this remove leaf sets EhItem in the boleto status group; new and update do not.
			situacaoBoleto.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoSituacaoBoletoRemover,
					Nome = "Remover",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_CF_RP, the return parameters group. The local name retorno is scoped to this
			// method and does not refer to the return file group.
			var retorno = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoParamRetorno,
				Nome = "Paramêtros de Retorno",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(retorno);

			// Gives IB2_CBE_CF_RP_A, with EhItem "Y".
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoParamRetornoAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_CF_CG, the general parameters group.
			var gerais = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoGerais,
				Nome = "Paramêtros Gerais",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(gerais);

			// Gives IB2_CBE_CF_CG_A, with EhItem "Y".
			gerais.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoGeraisAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// This call must come after configuracao is created, because the group is added as a
			// child of it.
			CriarAcessosParaParametroGeraisRenegociacao(configuracao);

			// This adds IB2_CBE_CF_AR and its four actions. It runs after the renegotiation
			// parameter group, so it comes second of the two inserted groups.
			CriarAcessosParaAdmAprovacaoRenegociacao(configuracao);

			// IB2_CBE_CF_IP is added after the two renegotiation groups.
			var instrucaoProtesto = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoInstrucaoProtesto,
				Nome = "Instrução de Protesto",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(instrucaoProtesto);

			// Gives IB2_CBE_CF_IP_A.
			instrucaoProtesto.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoInstrucaoProtestoAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_CF_PP is added as a sibling of IB2_CBE_CF_IP under settings, matching its
			// code's parent.
			var instrucaoProtestoParceiro = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoInstrucaoProtestoParceiro,
				Nome = "Instrução de Protesto / Cliente",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(instrucaoProtestoParceiro);

			// Gives IB2_CBE_CF_PP_A.
			instrucaoProtestoParceiro.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoInstrucaoProtestoParceiroAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_CF_TE is added last, which makes it the final settings group.
			var templateEmail = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaConfiguracaoTemplateEmail,
				Nome = "Configuração de Template Email",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			configuracao.RamosFilhos.Add(templateEmail);

			// Gives IB2_CBE_CF_TE_I. New and update set no EhItem here; remove does.
			templateEmail.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoTemplateEmailNovo,
					Nome = "Novo",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_TE_A.
			templateEmail.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoTemplateEmailAtualizar,
					Nome = "Atualizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_CF_TE_R, the last node in billing settings.
			templateEmail.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CobrancaConfiguracaoTemplateEmailRemover,
					Nome = "Remover",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});
		}

		/// <summary>
		/// This builds the print center. The center node itself is marked as an item, and it also
		/// holds the parameters subgroup.
		/// </summary>
		private static void CriarAcessosParaCobrancaCentroDeImpressaoDocumento(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// Billing calls this builder first, so IB2_CBE_CI is billing's first child.
			var centroImpressao = new ArvoreAutorizacaoDeUsuario
			{
				Id = CentroImpressao,
				Nome = "Centro de Impressão de Documentos",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone,
				EhItem = "Y"
			};
			// The node is attached before its children are created. The shared reference makes the
			// later Adds visible through billing.
			cobranca.RamosFilhos.Add(centroImpressao);

			// Gives IB2_CBE_CI_EX, the first print center action.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoExportar,
					Nome = "Exportar Boleto",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_EN.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoEnviar,
					Nome = "Enviar E-mail",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_IM.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoImprimir,
					Nome = "Imprimir",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_VI.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoVisualizar,
					Nome = "Visualizar Boleto",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_RE.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoRegistrar,
					Nome = "Registrar Boleto",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_GE. The parameters subgroup follows it.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoGerarBoleto,
					Nome = "Gerar novos boletos",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// The parameters subgroup sits between "generate boletos" and the manual-value
			// permissions, and its position in the list follows that.
			var parametros = new ArvoreAutorizacaoDeUsuario
			{
				Id = CentroImpressaoParam,
				Nome = "Parametros de Impressão",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The parameters group node sets no EhItem, while the action leaves around it do.
			centroImpressao.RamosFilhos.Add(parametros);

			// Gives IB2_CBE_CI_PA_I. All three parameter actions set EhItem to "Y".
			parametros.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoParamNovo,
					Nome = "Adicionar",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_PA_A.
			parametros.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoParamAlterar,
					Nome = "Atualizar",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_PA_D.
			parametros.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoParamRemover,
					Nome = "Remover",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_BP. This is added to the print center itself after the parameters
			// subgroup.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoAlterarFormaPagto,
					Nome = "Alterar forma de pagamento padrão",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_DS.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoDescontoManual,
					Nome = "Permitir informar desconto manual",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_JU.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoJurosManual,
					Nome = "Permitir informar juros manual",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_CI_VE, the print center's last child.
			centroImpressao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = CentroImpressaoVencimentoManual,
					Nome = "Permitir informar data de vencimento manual",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});
		}

		/// <summary>
		/// This builds the integration group: the import wizard as a single item, and the migration
		/// wizard with its three actions.
		/// </summary>
		private static void CriarAcessosParaCobrancaIntegracao(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_IN is attached to billing before its children, and billing calls this
			// builder just before settings.
			var integracao = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaIntegracao,
				Nome = "Integração",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			cobranca.RamosFilhos.Add(integracao);

			// The import wizard IB2_CBE_IN_AI is a leaf with EhItem "Y", while the migration
			// wizard below is a group without it.
			integracao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AssistenteImportacao,
					Nome = "Assistente de importação para boletos",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_IN_AM holds only its three wizard actions in the tree. The stand-alone
			// boleto codes that extend it are attached elsewhere.
			var migracao = new ArvoreAutorizacaoDeUsuario
			{
				Id = AssistenteMigracao,
				Nome = "Assistente para migração de dados",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			integracao.RamosFilhos.Add(migracao);

			// Gives IB2_CBE_IN_AM_U.
			migracao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AssistenteMigracaoUpdate,
					Nome = "Alterar",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_IN_AM_X.
			migracao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AssistenteMigracaoExec,
					Nome = "Executar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_IN_AM_P.
			migracao.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AssistenteMigracaoProc,
					Nome = "Processar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});
		}

		/// <summary>
		/// This builds the stand-alone boleto group.
		/// </summary>
		private static void CrairAcessoParaBoletoAvulso(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_BA is attached to billing before its five leaves. None of those leaves set
			// EhItem.
			var boletoAvulso = new ArvoreAutorizacaoDeUsuario
			{
				Id = BoletoAvulso,
				Nome = "Boletos Avulsos",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			cobranca.RamosFilhos.Add(boletoAvulso);

			// This node sits under IB2_CBE_BA in the tree, but its code, IB2_CBE_IN_N, starts with
			// the integration prefix.
			boletoAvulso.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = BoletoAvulsoNovo,
					Nome = "Novo",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_IN_E.
			boletoAvulso.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = BoletoAvulsoEditar,
					Nome = "Editar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_IN_AM_I. Its code starts with the migration wizard's code, but its
			// tree parent is the stand-alone boleto group.
			boletoAvulso.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = BoletoAvulsoImportar,
					Nome = "Importar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_IN_AM_R.
			boletoAvulso.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = BoletoAvulsoRemover,
					Nome = "Remover",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});

			// Gives IB2_CBE_IN_AM_BP.
			boletoAvulso.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = BoletoAvulsoProcessar,
					Nome = "Processar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				});
		}

		/// <summary>
		/// This builds the bank titles group. "Update boleto" is both an action and the parent of
		/// the specific update permissions.
		/// </summary>
		private static void CriarAcessosParaCobrancaTituloBancario(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// Billing calls this builder second, so IB2_CBE_TI follows the print center.
			var titulo = new ArvoreAutorizacaoDeUsuario
			{
				Id = TituloBan,
				Nome = "Titulos Bancários",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			cobranca.RamosFilhos.Add(titulo);

			// Gives IB2_CBE_TI_EX. Each title action here sets EhItem to "Y".
			titulo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloExportar,
					Nome = "Exportar boleto.",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_EN.
			titulo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloEnviar,
					Nome = "Enviar por E-mail",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_RE.
			titulo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloRegistrar,
					Nome = "Registrar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_VI.
			titulo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloVisualizar,
					Nome = "Visulizar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_CA.
			titulo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloCancelar,
					Nome = "Cancelar",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// IB2_CBE_TI_AL sets EhItem "Y" and also carries six children. It is attached to the
			// title group before they are added.
			var tituloAlterar = new ArvoreAutorizacaoDeUsuario
			{
				Id = TituloAlterar,
				Nome = "Atualizar boleto.",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone,
				EhItem = "Y"
			};
			titulo.RamosFilhos.Add(tituloAlterar);

			// Gives IB2_CBE_TI_AL_M.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarModalidade,
					Nome = "Alterar modalidade.",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_AL_S.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarStatus,
					Nome = "Alterar status.",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_AL_T.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarSituacao,
					Nome = "Alterar situação.",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_AL_C.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarContrato,
					Nome = "Atualizar contrato.",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_AL_R.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarRecalcular,
					Nome = "Recalcular Linha digitável Boleto.",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});

			// Gives IB2_CBE_TI_AL_V, the last child of the update action.
			tituloAlterar.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = TituloAlterarVencimento,
					Nome = "Permitir Alterar vencimento Boleto.",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhItem = "Y"
				});
		}

		/// <summary>
		/// This builds the billing module. Sibling order follows the order of the calls: print
		/// center, titles, receivables, cheques, renegotiation, stand-alone boletos, remittance,
		/// return, debit return, integration, settings.
		/// </summary>
		private void CriarAcessosParaModuloCobranca(ArvoreAutorizacaoDeUsuario produto)
		{
			// IB2_CBE is attached to the root before any of its groups. Each helper below then
			// appends to cobrancaEletronica.RamosFilhos.
			var cobrancaEletronica = new ArvoreAutorizacaoDeUsuario
			{
				Id = CobrancaEletronica,
				Nome = "Cobrança Eletrônica",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			produto.RamosFilhos.Add(cobrancaEletronica);

			// The print center becomes billing's first child.
			CriarAcessosParaCobrancaCentroDeImpressaoDocumento(cobrancaEletronica);

			// Titles become the second child.
			CriarAcessosParaCobrancaTituloBancario(cobrancaEletronica);

			// Receivables become the third child.
			CriarAcessosParaCobrancaBaixarContaAReceber(cobrancaEletronica);

			// Cheque custody becomes the fourth child.
			CriarAcessosParaCobrancaCustodiaDeCheque(cobrancaEletronica);

			// Renegotiation becomes the fifth child.
			CriarAcessosParaCobrancaRenegociacao(cobrancaEletronica);

			// Stand-alone boletos become the sixth child.
			CrairAcessoParaBoletoAvulso(cobrancaEletronica);

			// The remittance file group IB2_RM becomes the seventh child. Its code sits at product
			// level, but the node is placed under billing.
			CriarAcessosParaCobrancaRemessa(cobrancaEletronica);

			// The return file group IB2_RT becomes the eighth child.
			CriarAcessosParaCobrancaRetorno(cobrancaEletronica);
			// The debit return group IB2_RD becomes the ninth child.
			CriarAcessosParaCobrancaRetornoDebitoAutomatico(cobrancaEletronica);
			// Integration becomes the tenth child.
			CriarAcessosParaCobrancaIntegracao(cobrancaEletronica);

			// Settings become the last child of billing.
			CriarAcessosParaCobrancaConfiguracao(cobrancaEletronica);
		}

		/// <summary>
		/// This builds cheque custody: administration with its status change, then remittance and
		/// return.
		/// </summary>
		private void CriarAcessosParaCobrancaCustodiaDeCheque(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_CH is attached to billing before its three groups are built.
			var custodiaCheque = new ArvoreAutorizacaoDeUsuario
			{
				Id = CustodiaDeCheque,
				Nome = "Custódia de Cheques",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// Administration, remittance and return are then appended to custodiaCheque, in that
			// order.
			cobranca.RamosFilhos.Add(custodiaCheque);


			// IB2_CBE_CH_CHAD becomes the first child of cheque custody.
			var custodiaChequeAdministracao = new ArvoreAutorizacaoDeUsuario
			{
				Id = CustodiaDeChequeAdministracao,
				Nome = "Administração Custódia de Cheques",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// Its only child, the status action, is added right after this.
			custodiaCheque.RamosFilhos.Add(custodiaChequeAdministracao);

			// The cheque branches use the boolean EhUmItem, not the string flag EhItem used
			// elsewhere.
			var custodiaChequeAlterarStatus = new ArvoreAutorizacaoDeUsuario
			{
				Id = CustodiaDeChequeAlterarStatus,
				Nome = "Custódia de Cheque Alterar Status",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone,
				EhUmItem = true
			};
			// Gives IB2_CBE_CH_CHAD_S.
			custodiaChequeAdministracao.RamosFilhos.Add(custodiaChequeAlterarStatus);

			// Cheque remittance is appended after administration. Its builder adds IB2_CBE_CH_CHR
			// to custodiaCheque at its end.
			CriarAcessosParaCustodiaChequeRemessa(custodiaCheque);

			// Cheque return is appended last under cheque custody.
			CriarAcessosParaCustodiaChequeRetorno(custodiaCheque);
		}

		/// <summary>
		/// The remittance group is attached to the node passed in, which is the cheque custody
		/// node.
		/// </summary>
		private void CriarAcessosParaCustodiaChequeRemessa(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_CH_CHR stays detached until all five actions are in place. Each action sets
			// EhUmItem to true.
			var remessa = new ArvoreAutorizacaoDeUsuario
			{
				Id = ChequeRem,
				Nome = "Custódia Cheque Remessa",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CBE_CH_CHR_A.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRemAdd,
					Nome = "Adiciona arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHR_D.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRemDelete,
					Nome = "Remover arquivo de remessa",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHR_P.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRemProcess,
					Nome = "Processar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHR_C.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRemCancel,
					Nome = "Cancelar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHR_S.
			remessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRemSaveFile,
					Nome = "Salvar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});


			// The parameter is named cobranca, but the node passed in is the cheque custody node,
			// so the group lands under IB2_CBE_CH.
			cobranca.RamosFilhos.Add(remessa);
		}

		/// <summary>
		/// The return group is attached to the node passed in, which is the cheque custody node.
		/// </summary>
		private void CriarAcessosParaCustodiaChequeRetorno(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_CH_CHRT is built detached and filled with five EhUmItem actions.
			var retorno = new ArvoreAutorizacaoDeUsuario
			{
				Id = ChequeRet,
				Nome = "Custódia Cheque Retorno",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CBE_CH_CHRT_A.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRetAdd,
					Nome = "Adiciona arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHRT_D.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRetDelete,
					Nome = "Remover arquivo de retorno.",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHRT_V.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRetValidate,
					Nome = "Validar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHRT_VC.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRetValidateCancel,
					Nome = "Cancelar validação do retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_CH_CHRT_P.
			retorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = ChequeRetProcess,
					Nome = "Processar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// This is attached to the cheque custody node passed in, after remittance.
			cobranca.RamosFilhos.Add(retorno);

		}
		/// <summary>
		/// This builds the receivables group with its include and send-email permissions.
		/// </summary>
		private void CriarAcessosParaCobrancaBaixarContaAReceber(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_BC is attached to billing at once. Its two children set neither EhItem nor
			// EhUmItem.
			var baixarContaAReceber = new ArvoreAutorizacaoDeUsuario
			{
				Id = BaixarContaAReceber,
				Nome = "Conta a Receber",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The receivables group becomes billing's third child.
			cobranca.RamosFilhos.Add(baixarContaAReceber);


			// Its code is IB2_CBE_I, which extends billing directly, while the tree places the
			// node under IB2_CBE_BC.
			var baixarContaAReceberIncluir = new ArvoreAutorizacaoDeUsuario
			{
				Id = BaixarContaAReceberIncluir,
				Nome = "Permitir Incluir Conta a Receber",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first child of the receivables group.
			baixarContaAReceber.RamosFilhos.Add(baixarContaAReceberIncluir);

			// Its code is IB2_CBE_E, which also extends billing directly, not the receivables
			// code.
			var baixarContaAReceberEnviarEmail = new ArvoreAutorizacaoDeUsuario
			{
				Id = BaixarContaAReceberEnviarEmail,
				Nome = "Permitir Enviar Email",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second and last child of the receivables group.
			baixarContaAReceber.RamosFilhos.Add(baixarContaAReceberEnviarEmail);
		}

		/// <summary>
		/// This builds the renegotiation group. The process node and the action nodes are siblings
		/// under it.
		/// </summary>
		private void CriarAcessosParaCobrancaRenegociacao(ArvoreAutorizacaoDeUsuario cobrancaEletronica)
		{
			// IB2_CBE_RE is attached to billing before its seven children.
			var renegociacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = Renegociacao,
				Nome = "Renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes billing's fifth child, after cheque custody.
			cobrancaEletronica.RamosFilhos.Add(renegociacao);

			// IB2_CBE_RE_PR gets no children of its own.
			var processoRenegociacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacao,
				Nome = "Processo de Renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first child of renegotiation, ahead of the six action leaves.
			renegociacao.RamosFilhos.Add(processoRenegociacao);

			// Gives IB2_CBE_RE_I.
			var processoRenegociacaoIncluir = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoIncluir,
				Nome = "Permitir criar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is added to renegociacao, not to processoRenegociacao.
			renegociacao.RamosFilhos.Add(processoRenegociacaoIncluir);

			// Gives IB2_CBE_RE_A.
			var processoRenegociacaoAtualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoAtualizar,
				Nome = "Permitir atualizar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is a sibling of the process node.
			renegociacao.RamosFilhos.Add(processoRenegociacaoAtualizar);

			// Gives IB2_CBE_RE_V.
			var processoRenegociacaoVisualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoVisualizar,
				Nome = "Permitir visualizar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is a sibling of the process node.
			renegociacao.RamosFilhos.Add(processoRenegociacaoVisualizar);

			// Gives IB2_CBE_RE_AP.
			var processoRenegociacaoAprovar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoAprovar,
				Nome = "Permitir aprovar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is a sibling of the process node.
			renegociacao.RamosFilhos.Add(processoRenegociacaoAprovar);

			// Gives IB2_CBE_RE_RE.
			var processoRenegociacaoReprovar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoReprovar,
				Nome = "Permitir reprovar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is a sibling of the process node.
			renegociacao.RamosFilhos.Add(processoRenegociacaoReprovar);

			// Gives IB2_CBE_RE_C, the last child of renegotiation.
			var processoRenegociacaoCancelar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ProcessoRenegociacaoCancelar,
				Nome = "Permitir cancelar renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is a sibling of the process node.
			renegociacao.RamosFilhos.Add(processoRenegociacaoCancelar);
		}

		/// <summary>
		/// This builds the general renegotiation parameters and attaches them to the settings node
		/// passed in.
		/// </summary>
		private void CriarAcessosParaParametroGeraisRenegociacao(ArvoreAutorizacaoDeUsuario setting)
		{
			// IB2_CBE_CF_PR is attached to the settings node passed in, before its four actions.
			var parametroRenegociacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = ParametroRenegociacao,
				Nome = "Parâmetros Gerais Renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The group is appended to whatever children the settings node already has, so it
			// follows the general parameters group.
			setting.RamosFilhos.Add(parametroRenegociacao);

			// Gives IB2_CBE_CF_PR_I.
			var parametroGeralRenegociacaoIncluir = new ArvoreAutorizacaoDeUsuario
			{
				Id = ParametroGeralRenegociacaoIncluir,
				Nome = "Permitir adicionar parâmetro renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first of four actions.
			parametroRenegociacao.RamosFilhos.Add(parametroGeralRenegociacaoIncluir);

			// The local name says remove, but the Id is ParametroGeralRenegociacaoEditar,
			// IB2_CBE_CF_PR_U, and the label is update.
			var parametroGeralRenegociacaoRemover = new ArvoreAutorizacaoDeUsuario
			{
				Id = ParametroGeralRenegociacaoEditar,
				Nome = "Permitir atualizar parâmetro renegociação",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is added second.
			parametroRenegociacao.RamosFilhos.Add(parametroGeralRenegociacaoRemover);

			// The Id here is ParametroGeralRenegociacaoRemover, IB2_CBE_CF_PR_R, labelled remove.
			var parametroGeralObrigacaoRenegociacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = ParametroGeralRenegociacaoRemover,
				Nome = "Permitir remover parâmetro renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The remove action is added third.
			parametroRenegociacao.RamosFilhos.Add(parametroGeralObrigacaoRenegociacao);

			// Gives IB2_CBE_CF_PR_D.
			var parametroGeralRenegociacaoDuplicar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ParametroGeralRenegociacaoDuplicar,
				Nome = "Permitir duplicar parâmetro renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The duplicate action is added last.
			parametroRenegociacao.RamosFilhos.Add(parametroGeralRenegociacaoDuplicar);
		}

		/// <summary>
		/// This builds renegotiation approval administration and attaches it to the settings node
		/// passed in.
		/// </summary>
		private void CriarAcessosParaAdmAprovacaoRenegociacao(ArvoreAutorizacaoDeUsuario setting)
		{
			// IB2_CBE_CF_AR is attached to the settings node passed in, after the renegotiation
			// parameter group.
			var aprovacaoRenegociacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = AprovacaoRenegociacao,
				Nome = "Administração de Aprovação de Renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The group is appended, not inserted, so its place depends on when the settings
			// builder calls this method.
			setting.RamosFilhos.Add(aprovacaoRenegociacao);

			// Gives IB2_CBE_CF_AR_I.
			var admAprovacaoRenegociacaoIncluir = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoRenegociacaoIncluir,
				Nome = "Permitir adicionar aprovação renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first approval action.
			aprovacaoRenegociacao.RamosFilhos.Add(admAprovacaoRenegociacaoIncluir);

			// Gives IB2_CBE_CF_AR_A.
			var admAprovacaoRenegociacaoAtualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoRenegociacaoAtualizar,
				Nome = "Permitir atualizar aprovação renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second approval action.
			aprovacaoRenegociacao.RamosFilhos.Add(admAprovacaoRenegociacaoAtualizar);

			// Gives IB2_CBE_CF_AR_R.
			var admAprovacaoRenegociacaoRemover = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoRenegociacaoRemover,
				Nome = "Permitir remover aprovação renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the third approval action.
			aprovacaoRenegociacao.RamosFilhos.Add(admAprovacaoRenegociacaoRemover);

			// Gives IB2_CBE_CF_AR_D.
			var admAprovacaoRenegociacaoDuplicar = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoRenegociacaoDuplicar,
				Nome = "Permitir dublica Aprovação  renegociação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the last approval action.
			aprovacaoRenegociacao.RamosFilhos.Add(admAprovacaoRenegociacaoDuplicar);
		}

		/// <summary>
		/// This builds the product-level settings module with its general parameters.
		/// </summary>
		private void CriarAcessoParaModuloConfiguracoes(ArvoreAutorizacaoDeUsuario produto)
		{
			// IB2_CFG is attached to the root. ObterArvoreDeAutorizacao calls this builder last.
			var configuracoes = new ArvoreAutorizacaoDeUsuario
			{
				Id = Configuracoes,
				Nome = "Configurações",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes the root's seventh child.
			produto.RamosFilhos.Add(configuracoes);

			// IB2_CFG_PG, the only group in product settings.
			var parametroGeral = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConfiguracoesParametroGeral,
				Nome = "Parametros Gerais",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The general parameters group is the only child of product settings.
			configuracoes.RamosFilhos.Add(parametroGeral);

			// Gives IB2_CFG_PG_A.
			var parametroGeralAtualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConfiguracoesParametroGeralAtualizar,
				Nome = "Atualizar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the only child of general parameters.
			parametroGeral.RamosFilhos.Add(parametroGeralAtualizar);
		}

		/// <summary>
		/// This builds the electronic payment module. Sibling order is administration, orders,
		/// order returns, then settings.
		/// </summary>
		private static void CriarAcessosParaModuloPagamentoEletronico(ArvoreAutorizacaoDeUsuario produto)
		{
			// IB2_PE is attached to the root before the four helpers fill it.
			var pagamentoEletronico = new ArvoreAutorizacaoDeUsuario
			{
				Id = Pagamento,
				Nome = "Pagamento Eletrônico",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes the root's third child.
			produto.RamosFilhos.Add(pagamentoEletronico);

			// Payment administration becomes the first child of payment.
			CriarAcessosParaAdminstracaoPagamentoEletronico(pagamentoEletronico);

			// Payment orders become the second child.
			CriarAcessosParaOrdemDePagamentoEletronico(pagamentoEletronico);

			// Order returns become the third child.
			CriarAcessosParaRetornoDeOrdemDePagamentoEletronico(pagamentoEletronico);

			// Payment settings become the fourth and last child.
			CriaAcessoParaConfiguracoesDoPagamentoEletronico(pagamentoEletronico);
		}

		/// <summary>
		/// This builds the payment order return group and its five actions.
		/// </summary>
		private static void CriarAcessosParaRetornoDeOrdemDePagamentoEletronico(ArvoreAutorizacaoDeUsuario pagamento)
		{
			// IB2_PE_RP is attached before its five actions.
			var retOrdemPagamento = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamento,
				Nome = "Gerenciador de Retorno da Ordem de Pagamento",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Payment calls this builder after the order builder, so order returns follow orders.
			pagamento.RamosFilhos.Add(retOrdemPagamento);

			// Gives IB2_PE_RP_A.
			var retOrdemPagamentoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamentoAdd,
				Nome = "Novo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first return action.
			retOrdemPagamento.RamosFilhos.Add(retOrdemPagamentoAdd);

			// Gives IB2_PE_RP_D.
			var retOrdemPagamentoRemove = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamentoRemove,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second return action.
			retOrdemPagamento.RamosFilhos.Add(retOrdemPagamentoRemove);

			// Gives IB2_PE_RP_V.
			var retOrdemPagamentoValidar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamentoValidar,
				Nome = "Validar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the third return action.
			retOrdemPagamento.RamosFilhos.Add(retOrdemPagamentoValidar);

			// Gives IB2_PE_RP_C, labelled as cancelling validation.
			var retOrdemPagamentoCancelar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamentoCancelar,
				Nome = "Cancelar Validação",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the fourth return action.
			retOrdemPagamento.RamosFilhos.Add(retOrdemPagamentoCancelar);

			// Gives IB2_PE_RP_P.
			var retOrdemPagamentoProcessar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoRetOrdemPagamentoProcessar,
				Nome = "Processar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the last return action.
			retOrdemPagamento.RamosFilhos.Add(retOrdemPagamentoProcessar);
		}

		/// <summary>
		/// This builds the payment order group, including adding and removing payment forecasts.
		/// </summary>
		private static void CriarAcessosParaOrdemDePagamentoEletronico(ArvoreAutorizacaoDeUsuario pagamento)
		{
			// IB2_PE_OP is attached before its seven actions.
			var ordemPagamento = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamento,
				Nome = "Ordem de Pagamento Eletrônico",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes the second child of payment.
			pagamento.RamosFilhos.Add(ordemPagamento);

			// Gives IB2_PE_OP_A.
			var ordemPagamentoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoAdd,
				Nome = "Novo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoAdd);

			// Gives IB2_PE_OP_D.
			var ordemPagamentoRemove = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoRemove,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoRemove);

			// IB2_PE_OP_AP is added after new and remove and before processing, although its field
			// is declared near the end.
			var ordemPagamentoAddPag = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoAddPag,
				Nome = "Incluir Previsões de Pagamento",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the third order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoAddPag);

			// Gives IB2_PE_OP_RP.
			var ordemPagamentoRemovePag = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoRemovePag,
				Nome = "Remover Previsões de Pagamento",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the fourth order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoRemovePag);

			// Gives IB2_PE_OP_P.
			var ordemPagamentoProcessar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoProcessar,
				Nome = "Processar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the fifth order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoProcessar);

			// Gives IB2_PE_OP_C.
			var ordemPagamentoCancelar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoCancelar,
				Nome = "Cancelar Processamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the sixth order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoCancelar);

			// Gives IB2_PE_OP_S.
			var ordemPagamentoSalvarArquivo = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoOrdemPagamentoSalvarArquivo,
				Nome = "Salvar Arquivo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the last order action.
			ordemPagamento.RamosFilhos.Add(ordemPagamentoSalvarArquivo);
		}

		/// <summary>
		/// This builds payment settings. Approval administration is added last, so it appears after
		/// the payment-method link.
		/// </summary>
		private static void CriaAcessoParaConfiguracoesDoPagamentoEletronico(ArvoreAutorizacaoDeUsuario pagamento)
		{
			// IB2_PE_CF is attached to payment at once. Nodes added to it later, including those
			// added by the approvals helper, still show in the tree.
			var pagamentoConfig = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoConfig,
				Nome = "Configurações",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes the last child of payment.
			pagamento.RamosFilhos.Add(pagamentoConfig);

			// IB2_PE_CF_PR becomes the first settings group.
			var pagamentoParametros = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoParametros,
				Nome = "Parâmetros",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The parameters group is the first child of payment settings.
			pagamentoConfig.RamosFilhos.Add(pagamentoParametros);

			// Gives IB2_PE_CF_PR_A.
			var pagamentoParametrosAtualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoParametrosAtualizar,
				Nome = "Atualizar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the only child of the parameters group.
			pagamentoParametros.RamosFilhos.Add(pagamentoParametrosAtualizar);

			// IB2_PE_CF_CB, the bank data group, becomes the second settings group.
			var pagamentoConfigBanco = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoConfigBanco,
				Nome = "Configuração de Dados Bancários",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The bank data group is the second child of payment settings.
			pagamentoConfig.RamosFilhos.Add(pagamentoConfigBanco);

			// Gives IB2_PE_CF_CB_U.
			var pagamentoConfigBancoUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoConfigBancoUpdate,
				Nome = "Atualizar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the only child of the bank data group.
			pagamentoConfigBanco.RamosFilhos.Add(pagamentoConfigBancoUpdate);

			// IB2_PE_CF_CT becomes the third settings group.
			var pagamentoContrato = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoContrato,
				Nome = "Contrato de Pagamento",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The contract group is the third child of payment settings.
			pagamentoConfig.RamosFilhos.Add(pagamentoContrato);

			// The three contract leaves are created before any is attached. The result is the same
			// as attaching each one right after it is made.
			var pagamentoContratoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoContratoAdd,
				Nome = "Adicionar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_PE_CF_CT_U.
			var pagamentoContratoUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoContratoUpdate,
				Nome = "Atualizar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_PE_CF_CT_D.
			var pagamentoContratoDelete = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoContratoDelete,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// The three contract actions are attached together here, in add, update, delete order.
			pagamentoContrato.RamosFilhos.Add(pagamentoContratoAdd);
			// The update action is added second.
			pagamentoContrato.RamosFilhos.Add(pagamentoContratoUpdate);
			// The delete action is added third.
			pagamentoContrato.RamosFilhos.Add(pagamentoContratoDelete);

			// IB2_PE_CF_MP becomes the fourth settings group.
			var pagamentoVincMeioPagamento = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoVincMeioPagamento,
				Nome = "Vinculo de Tipo de Meio de Pagamento c/ Forma de Pagamento",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The payment-method link group is the fourth child of payment settings.
			pagamentoConfig.RamosFilhos.Add(pagamentoVincMeioPagamento);

			// Gives IB2_PE_CF_MP_U.
			var pagamentoVincMeioPagamentoUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoVincMeioPagamentoUpdate,
				Nome = "Atualizar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the only child of the payment-method link group.
			pagamentoVincMeioPagamento.RamosFilhos.Add(pagamentoVincMeioPagamentoUpdate);

			// pagamentoConfig is already attached to payment, so the approval group added inside
			// this call shows in the returned tree with no further step.
			CriaAcessoParaAprovacoes(pagamentoConfig);
		}

		/// <summary>
		/// This builds approval administration under payment settings. Update is added before add,
		/// so it shows first.
		/// </summary>
		private static void CriaAcessoParaAprovacoes(ArvoreAutorizacaoDeUsuario pagamentoConfig)
		{
			// IB2_PE_CF_AD is attached to payment settings before its four actions.
			var admAprovacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacao,
				Nome = "Administração de Aprovação",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The approval administration group is appended after the payment-method link group.
			pagamentoConfig.RamosFilhos.Add(admAprovacao);

			// Gives IB2_PE_CF_AD_U.
			var admAprovacaoUpdate = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoUpdate,
				Nome = "Atualizar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the first child.
			admAprovacao.RamosFilhos.Add(admAprovacaoUpdate);

			// Gives IB2_PE_CF_AD_A.
			var admAprovacaoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoAdd,
				Nome = "Adicionar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The add action is the second child.
			admAprovacao.RamosFilhos.Add(admAprovacaoAdd);

			// Gives IB2_PE_CF_AD_R.
			var admAprovacaoRemove = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoRemove,
				Nome = "Remover",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The remove action is the third child.
			admAprovacao.RamosFilhos.Add(admAprovacaoRemove);

			// Gives IB2_PE_CF_AD_DP.
			var admAprovacaoDuplicates = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdmAprovacaoDuplicates,
				Nome = "Dublicar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The duplicate action is the last child.
			admAprovacao.RamosFilhos.Add(admAprovacaoDuplicates);
		}

		/// <summary>
		/// This builds payment administration. The approval group is attached right after the
		/// forecast group and before the forecast actions are filled in, so it shows second.
		/// </summary>
		private static void CriarAcessosParaAdminstracaoPagamentoEletronico(ArvoreAutorizacaoDeUsuario pagamento)
		{
			// IB2_PE_AP is attached to payment first, so it is payment's first child.
			var adminPagamento = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamento,
				Nome = "Administração de Pagamento Eletrônico",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This becomes the first child of payment.
			pagamento.RamosFilhos.Add(adminPagamento);

			// IB2_PE_AP_PR becomes the first child of payment administration.
			var adminPagamentoPrevisao = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisao,
				Nome = "Previsão de Pagamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The forecast group is added first.
			adminPagamento.RamosFilhos.Add(adminPagamentoPrevisao);

			// The approval group's code is IB2_PE_AP_AAP, a sibling of the forecast code, which
			// matches where it is attached.
			var adminPagamentoPrevisaoAprovacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmAprovacaoPrevisao,
				Nome = "Aprovação Previsão de Pagamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The approval group is added second.
			adminPagamento.RamosFilhos.Add(adminPagamentoPrevisaoAprovacao);

			// Gives IB2_PE_AP_AAP_A.
			var adminPagamentoAprovar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmAprovarPrevisao,
				Nome = "Aprovar Previsão de Pagamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The approve action is the first child of the approval group.
			adminPagamentoPrevisaoAprovacao.RamosFilhos.Add(adminPagamentoAprovar);

			// Gives IB2_PE_AP_AAP_R.
			var adminPagamentoReprovar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmReprovarPrevisao,
				Nome = "Reprovar Previsão de Pagamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The reject action is the second child of the approval group.
			adminPagamentoPrevisaoAprovacao.RamosFilhos.Add(adminPagamentoReprovar);

			// Forecast actions are added after the approval group already sits beside the forecast
			// node. The forecast node was attached earlier, so its children still appear.
			var adminPagamentoPrevisaoAddBarra = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddBarra,
				Nome = "Documento com Código de Barras",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the first forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddBarra);

			// Gives IB2_PE_AP_PR_T.
			var adminPagamentoPrevisaoAddTrans = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddTrans,
				Nome = "Transferência",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the second forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddTrans);

			// Gives IB2_PE_AP_PR_TC.
			var adminPagamentoPrevisaoAddTransCliente = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddTransCliente,
				Nome = "Transferência Cliente",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the third forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddTransCliente);

			// Gives IB2_PE_AP_PR_L.
			var adminPagamentoPrevisaoAddTransL = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddTransL,
				Nome = "Transferência em Lote",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the fourth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddTransL);

			// Gives IB2_PE_AP_PR_D.
			var adminPagamentoPrevisaoAddDarfSb = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddDarfSb,
				Nome = "Darf sem código de Barras",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the fifth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddDarfSb);

			// The batch barcode leaf, IB2_PE_AP_PR_BL, comes after the DARF leaf and apart from
			// the single barcode leaf.
			var adminpagamentoPrevihasoAddBarraL = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddBarraL,
				Nome = "Documento com Código de Barras em Lote",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the sixth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminpagamentoPrevihasoAddBarraL);

			// Gives IB2_PE_AP_PR_PM. Its tree parent matches its code's parent, the forecast
			// group.
			var adminBaixarPagamentoManual = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoBaixarPagamentoManual,
				Nome = "Baixar por Pagamento Manual",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the seventh forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminBaixarPagamentoManual);

			// Gives IB2_PE_AP_PR_OP.
			var adminPagamentoPrevisaoAddOrdemPagDisp = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAddOrdemPagDisp,
				Nome = "Ordem de Pagamento a Disposição",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the eighth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAddOrdemPagDisp);

			// Gives IB2_PE_AP_PR_C.
			var adminPagamentoPrevisaoCopiarPara = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoCopiarPara,
				Nome = "Copiar Para - Transferência para outro Contrato",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the ninth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoCopiarPara);

			// Gives IB2_PE_AP_PR_S.
			var adminPagamentoPrevisaoAltSituacao = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoAltSituacao,
				Nome = "Alterar Situação",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the tenth forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoAltSituacao);

			// Gives IB2_PE_AP_PR_X.
			var adminPagamentoPrevisaoCancelar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoCancelar,
				Nome = "Cancelar Pagamento",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the eleventh forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoCancelar);

			// Gives IB2_PE_AP_PR_A.
			var adminPagamentoPrevisaoNovaConta = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoPrevisaoNovaConta,
				Nome = "Nova Conta do Fornecedor",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// This is the twelfth and last forecast action.
			adminPagamentoPrevisao.RamosFilhos.Add(adminPagamentoPrevisaoNovaConta);

			// IB2_PE_AP_DD is added after the forecasts are filled in, which makes it the third
			// child of payment administration.
			var adminPagamentoDda = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoDda,
				Nome = "DDAs",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The DDA group is the third child of payment administration.
			adminPagamento.RamosFilhos.Add(adminPagamentoDda);

			// Gives IB2_PE_AP_DD_A.
			var adminPagamentoDdaAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoDdaAdd,
				Nome = "Importação de Arquivo de DDA",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The import action is the first DDA child.
			adminPagamentoDda.RamosFilhos.Add(adminPagamentoDdaAdd);

			// Cancel, IB2_PE_AP_DD_C, is added second, before the two link actions, although its
			// field is declared last.
			var adminPagamentoDdaCancelar = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoDdaCancelar,
				Nome = "Cancelar DDA",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// Cancel is the second DDA child.
			adminPagamentoDda.RamosFilhos.Add(adminPagamentoDdaCancelar);

			// Gives IB2_PE_AP_DD_M.
			var adminPagamentoDdaVincM = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoDdaVincM,
				Nome = "Vínculo Manual",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The manual link is the third DDA child.
			adminPagamentoDda.RamosFilhos.Add(adminPagamentoDdaVincM);

			// Gives IB2_PE_AP_DD_V.
			var adminPagamentoDdaVincA = new ArvoreAutorizacaoDeUsuario
			{
				Id = PagamentoAdmPagamentoDdaVincA,
				Nome = "Vínculo Automático",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The automatic link is the last DDA child.
			adminPagamentoDda.RamosFilhos.Add(adminPagamentoDdaVincA);
		}

		/// <summary>
		/// This builds card reconciliation declaratively. Nodes made with CreateItem leave
		/// OpcaoEnum unset, unlike nodes built with CreateNewItem.
		/// </summary>
		private void CriarAcessosParaModuloConciliacaoDeCartao(ArvoreAutorizacaoDeUsuario produto)
		{
			// The module node IB2_CC sets no OpcaoEnum. Its first four children come from the list
			// given in the initializer, in written order.
			var conciliacaoDeCartao = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartao,
				Nome = "Conciliação de Cartão",
				RamosFilhos =
					new List<ArvoreAutorizacaoDeUsuario>
					{
						CreateItem(
							ConciliacaoDeCartaoConfig,
							"Configurações",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateItem(
										ConciliacaoDeCartaoContrato,
										"Administração de Consolidadores",
										new List<ArvoreAutorizacaoDeUsuario>
											{
												new ArvoreAutorizacaoDeUsuario
													{
														// These consolidator leaves are written out in full
														// with OpcaoEnum, the same as CreateNewItem would
														// produce.
														Id = ConciliacaoDeCartaoContratoAdd,
														Nome = "Adicionar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoContratoUpdate,
														Nome = "Atualizar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoContratoDelete,
														Nome = "Remover",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoContratoViewer,
														Nome = "Visualizar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													}
											}),
									CreateItem(
										ConciliacaoDeCartaoEquipamento,
										"Equipamentos de Cartão de Crédito",
										new List<ArvoreAutorizacaoDeUsuario>
											{
												new ArvoreAutorizacaoDeUsuario
													{
														// The equipment leaves follow the same written-out
														// pattern. The trailing comma after the last element
														// is allowed in a collection initializer.
														Id = ConciliacaoDeCartaoEquipamentoAdd,
														Nome = "Adicionar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoEquipamentoUpdate,
														Nome = "Atualizar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoEquipamentoDelete,
														Nome = "Remover",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
												new ArvoreAutorizacaoDeUsuario
													{
														Id = ConciliacaoDeCartaoEquipamentoViewer,
														Nome = "Visualizar",
														OpcaoEnum = TipoDeOpcaoEnum.FullNone
													},
											})
								}),
						CreateItem(
							ConciliacaoDeVendas,
							"Conciliação de Cartão - Vendas",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateNewItem(ConciliacaoDeVendasNovo, "Novo"),
									CreateNewItem(ConciliacaoDeVendasRemover, "Remover"),
									CreateNewItem(ConciliacaoDeVendasAprovar, "Aprovar"),
									CreateNewItem(ConciliacaoDeVendasCancelar, "Cancelar"),
									CreateNewItem(ConciliacaoDeVendasConciliar, "Conciliar Automático"),
									CreateNewItem(
										ConciliacaoDeVendasConciliarMan,
										"Conciliar Manual"),
									CreateNewItem(ConciliacaoDeVendasDesfazer, "Desfazer Conciliação"),
									CreateNewItem(
										ConciliacaoDeVendasGerarContaReceber,
										"Gerar Contas a Receber")
								}),

						CreateItem(
							ConciliacaoDePagamento,
							"Conciliação de Cartão - Pagamentos",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateNewItem(ConciliacaoDePagamentoNovo, "Novo"),
									CreateNewItem(ConciliacaoDePagamentoRemover, "Remover"),
									CreateNewItem(ConciliacaoDePagamentoAprovar, "Aprovar"),
									CreateNewItem(ConciliacaoDePagamentoCancelar, "Cancelar"),
									CreateNewItem(
										ConciliacaoDePagamentoConciliar,
										"Conciliar Automático"),
									CreateNewItem(
										ConciliacaoDePagamentoConciliarMan,
										"Conciliar Manual"),
									CreateNewItem(
										ConciliacaoDePagamentoDesfazer,
										"Desfazer Conciliação"),
									CreateNewItem(
										ConciliacaoDePagamentoGerarContaReceber,
										"Gerar Contas a Receber"),
									CreateNewItem(ConciliacaoDePagamentoGerarLcms, "Gerar LCMs"),
									CreateNewItem(ConciliacaoDePagamentoEditarExtrato, "Editar Extrato")
								}),

						CreateItem(
							ConciliacaoAnalizeConmissoes,
							"Análise de Comissões",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateNewItem(
										ConciliacaoAnalizeConmissoesVisualizar,
										"Visualizar")
								})
					}
			};

			// The sales integration group is added after the initializer, so it appears after
			// commission analysis.
			var integracaoDeVendas = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendas,
				Nome = "Integrações de Vendas",


				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// Adding to the list built in the initializer makes IB2_CC_IV the module's fifth
			// child.
			conciliacaoDeCartao.RamosFilhos.Add(integracaoDeVendas);

			// IB2_CC_IV_EX is attached to the integration group before its four actions exist.
			var eextrato = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendasEExtato,
				Nome = "Remessa E-Extrato",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone,
			};
			// The E-Extrato group is the only child of sales integration.
			integracaoDeVendas.RamosFilhos.Add(eextrato);

			// The four actions are created first and attached together further down.
			var eextratoAdd = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendasEExtatoAdd,
				Nome = "Novo",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CC_IV_EX_R.
			var eextratoRem = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendasEExtatoRem,
				Nome = "Remover",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CC_IV_EX_P.
			var eextratoProc = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendasEExtatoProc,
				Nome = "Processar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CC_IV_EX_C.
			var eextratoCanc = new ArvoreAutorizacaoDeUsuario
			{
				Id = ConciliacaoDeCartaoIntegracaoDeVendasEExtatoCanc,
				Nome = "Cancelar",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// The order of these calls sets the display order: new, remove, process, cancel.
			eextrato.RamosFilhos.Add(eextratoAdd);
			// Remove is added second.
			eextrato.RamosFilhos.Add(eextratoRem);
			// Process is added third.
			eextrato.RamosFilhos.Add(eextratoProc);
			// Cancel is added last.
			eextrato.RamosFilhos.Add(eextratoCanc);

			// The card module is attached to the root only after its whole subtree is built.
			produto.RamosFilhos.Add(conciliacaoDeCartao);

			// This is a local function, so it can be called above its declaration. It makes a leaf
			// with OpcaoEnum set.
			ArvoreAutorizacaoDeUsuario CreateNewItem(string id, string description) =>
				new ArvoreAutorizacaoDeUsuario
				{
					Id = id,
					Nome = description,
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				};

			// This makes a group node whose children list is the one passed in, without copying
			// it. It leaves OpcaoEnum unset.
			ArvoreAutorizacaoDeUsuario CreateItem(
				string id,
				string description,
				List<ArvoreAutorizacaoDeUsuario> children) =>
				new ArvoreAutorizacaoDeUsuario
				{
					Id = id,
					Nome = description,
					RamosFilhos = children
				};
		}

		/// <summary>
		/// This builds bank reconciliation from nested helper calls: statement settings, then
		/// statement processing.
		/// </summary>
		private void CriarAcessosParaModuloConciliacaoBancario(ArvoreAutorizacaoDeUsuario produto)
		{
			// CreateItem here is the local function declared at the end of this method. The nodes
			// it makes carry no OpcaoEnum, including the module node IB2_CB and both of its
			// groups.
			var conciliacaoBancaria = CreateItem(
				ConciliacaoBancaria,
				"Conciliação Bancária",
				new List<ArvoreAutorizacaoDeUsuario>
					{
						CreateItem(
							ConciliacaoBancariaConfig,
							"Configurações",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateItem(
										ConciliacaoBancariaConfigExtrato,
										"Configuraçoes do Extrato Bancário",
										new List<ArvoreAutorizacaoDeUsuario>
											{
												CreateNewItem(ConciliacaoBancariaConfigExtratoUpdate, "Atualizar"),
												CreateNewItem(ConciliacaoBancariaConfigExtratoView, "Visualizar")
											})
								}),
						CreateItem(
							ConciliacaoBancariaExtrato,
							"Processamento de Extrato Bancário",
							new List<ArvoreAutorizacaoDeUsuario>
								{
									CreateNewItem(ConciliacaoBancariaExtratoNovo, "Novo"),
									CreateNewItem(ConciliacaoBancariaExtratoRemover, "Remover"),
									CreateNewItem(ConciliacaoBancariaExtratoProcessar, "Processar"),
									CreateNewItem(ConciliacaoBancariaExtratoCancelar, "Cancelar"),
									CreateNewItem(ConciliacaoBancariaExtratoReconciliar, "Reconciliar"),
									CreateNewItem(
										ConciliacaoBancariaExtratoDesfazer,
										"Desfazer Reconciliação")
								})
					});

			// The module is attached to the root only now, after every nested list has been built.
			produto.RamosFilhos.Add(conciliacaoBancaria);

			// This is the same leaf helper as in the card module. Local functions are scoped to
			// their method, so each method declares its own.
			ArvoreAutorizacaoDeUsuario CreateNewItem(string id, string description) =>
				new ArvoreAutorizacaoDeUsuario
				{
					Id = id,
					Nome = description,
					OpcaoEnum = TipoDeOpcaoEnum.FullNone
				};

			// A group helper with the same signature as the one in the card builder. The children
			// list passed in becomes the node's RamosFilhos as is.
			ArvoreAutorizacaoDeUsuario CreateItem(
				string id,
				string description,
				List<ArvoreAutorizacaoDeUsuario> children) =>
				new ArvoreAutorizacaoDeUsuario
				{
					Id = id,
					Nome = description,
					RamosFilhos = children
				};
		}

		#region Administração de Crédito
		/// <summary>
		/// Builds credit administration under the node passed in: settings with agreements, then
		/// the remittance, return, score and file groups, in that order.
		/// </summary>
		private void CriarAcessosParaCobrancaAdministracaoDeCredito(ArvoreAutorizacaoDeUsuario cobranca)
		{
			// IB2_CBE_ADC is attached before its children are created. The shared reference lets
			// later Adds show in the tree.
			var administracaoCredito = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCredito,
				Nome = "Administração de Crédito",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The credit administration node is appended to the node passed in.
			cobranca.RamosFilhos.Add(administracaoCredito);

			// IB2_CBE_ADC_CF becomes the first child of credit administration.
			var administracaoCreditoConfiguracao = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoConfiguracao,
				Nome = "Configurações",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The settings group is added first.
			administracaoCredito.RamosFilhos.Add(administracaoCreditoConfiguracao);

			// Gives IB2_CBE_ADC_CF_CV, the agreements group.
			var administracaoCreditoConvenio = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoConfiguracaoConvenio,
				Nome = "Convênio Administração de Crédito",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The agreements group is the only child of credit settings.
			administracaoCreditoConfiguracao.RamosFilhos.Add(administracaoCreditoConvenio);

			// Gives IB2_CBE_ADC_CF_CV_I.
			var administracaoCreditoConvenioNovo = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoConfiguracaoConvenioNovo,
				Nome = "Novo",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The new action is the first agreement action.
			administracaoCreditoConvenio.RamosFilhos.Add(administracaoCreditoConvenioNovo);

			// Gives IB2_CBE_ADC_CF_CV_A.
			var administracaoCreditoConvenioAtualizar = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoConfiguracaoConvenioAtualizar,
				Nome = "Atualizar",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The update action is the second agreement action.
			administracaoCreditoConvenio.RamosFilhos.Add(administracaoCreditoConvenioAtualizar);

			// Gives IB2_CBE_ADC_CF_CV_R.
			var administracaoCreditoConvenioRemover = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoConfiguracaoConvenioRemover,
				Nome = "Remover",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};
			// The remove action is the last agreement action.
			administracaoCreditoConvenio.RamosFilhos.Add(administracaoCreditoConvenioRemover);

			// Remittance becomes the second child of credit administration.
			CriarAcessosParaAdministracaoDeCreditoRemessa(administracaoCredito);

			// Return becomes the third child.
			CriarAcessosParaAdministracaoDeCreditoRetorno(administracaoCredito);

			// Score becomes the fourth child.
			CriarAcessosParaAdministracaoDeCreditoScore(administracaoCredito);

			// The file group becomes the fifth and last child.
			CriarAcessosParaAdministracaoDeCreditoArquivo(administracaoCredito);
		}

		/// <summary>
		/// Builds IB2_CBE_ADC_ADRM with five EhUmItem actions, and attaches it to the credit node
		/// only after all five are added.
		/// </summary>
		private void CriarAcessosParaAdministracaoDeCreditoRemessa(ArvoreAutorizacaoDeUsuario adminCredito)
		{
			// The remittance group is built detached.
			var administracaoCreditoRemessa = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoRem,
				Nome = "Arquivo de Remessa",

				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CBE_ADC_ADRM_A.
			administracaoCreditoRemessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRemAdicionar,
					Nome = "Adiciona arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRM_R.
			administracaoCreditoRemessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRemRemover,
					Nome = "Remover arquivo de remessa",

					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRM_P.
			administracaoCreditoRemessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRemProcessar,
					Nome = "Processar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRM_C.
			administracaoCreditoRemessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRemCancelar,
					Nome = "Cancelar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRM_S.
			administracaoCreditoRemessa.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRemSalvar,
					Nome = "Salvar arquivo de remessa",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// The finished remittance group is attached to the credit node here.
			adminCredito.RamosFilhos.Add(administracaoCreditoRemessa);
		}

		/// <summary>
		/// Builds IB2_CBE_ADC_ADRT with five EhUmItem actions, and attaches it once they are all in
		/// place.
		/// </summary>
		private void CriarAcessosParaAdministracaoDeCreditoRetorno(ArvoreAutorizacaoDeUsuario adminCredito)
		{
			// The return group is built detached.
			var administracaoCreditoRetorno = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoRet,
				Nome = "Arquivo de Retorno",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CBE_ADC_ADRT_A.
			administracaoCreditoRetorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRetAdicionar,
					Nome = "Adiciona arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRT_R.
			administracaoCreditoRetorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRetRemover,
					Nome = "Remover arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRT_P.
			administracaoCreditoRetorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRetProcessar,
					Nome = "Processar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRT_C. It is added before validate, unlike the billing return
			// group, where validate comes first.
			administracaoCreditoRetorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRetCancelar,
					Nome = "Cancelar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADRT_V.
			administracaoCreditoRetorno.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoRetValidar,
					Nome = "Validar arquivo de retorno",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// The finished return group is attached to the credit node here.
			adminCredito.RamosFilhos.Add(administracaoCreditoRetorno);
		}

		/// <summary>
		/// Builds the score group IB2_CBE_ADC_ADS with two EhUmItem actions, then attaches it to
		/// the credit node.
		/// </summary>
		private void CriarAcessosParaAdministracaoDeCreditoScore(ArvoreAutorizacaoDeUsuario adminCredito)
		{
			// The score group is built detached.
			var administracaoCreditoScore = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoScore,
				Nome = "Análise de Crédito",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Gives IB2_CBE_ADC_ADS_C.
			administracaoCreditoScore.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoScoreConsultar,
					Nome = "Consultar Score",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// Gives IB2_CBE_ADC_ADS_RE.
			administracaoCreditoScore.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoScoreRelatorio,
					Nome = "Relatório Score",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// The finished score group is attached to the credit node here.
			adminCredito.RamosFilhos.Add(administracaoCreditoScore);
		}

		/// <summary>
		/// Builds the file group IB2_CBE_ADC_ADAR with its one history action, then attaches it
		/// last under the credit node.
		/// </summary>
		private void CriarAcessosParaAdministracaoDeCreditoArquivo(ArvoreAutorizacaoDeUsuario adminCredito)
		{
			// The file group is built detached.
			var administracaoCreditoArquivo = new ArvoreAutorizacaoDeUsuario
			{
				Id = AdminCreditoArquivo,
				Nome = "Arquivo de Administração de Crédito",
				OpcaoEnum = TipoDeOpcaoEnum.FullNone
			};

			// Its Id, IB2_CBE_ADC_ADS_HI, starts with the score code, yet this node is placed
			// under the file group.
			administracaoCreditoArquivo.RamosFilhos.Add(
				new ArvoreAutorizacaoDeUsuario
				{
					Id = AdminCreditoArquivoHistorico,
					Nome = "Histórico do Arquivo",
					OpcaoEnum = TipoDeOpcaoEnum.FullNone,
					EhUmItem = true
				});

			// The finished file group is attached to the credit node here.
			adminCredito.RamosFilhos.Add(administracaoCreditoArquivo);
		}
		#endregion
	}
}
