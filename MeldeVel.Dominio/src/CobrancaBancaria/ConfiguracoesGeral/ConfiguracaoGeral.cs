/*
 * Maps the bank billing module's settings record to the IV_IB_Setting table through LinqToDB
 * attributes. Each option is a boolean, decimal, integer or string property. Most columns are
 * named explicitly, and the rest take the property name. A few members exist only in memory and
 * are never mapped. The service and the validator read and write this object as a whole.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
	[Table("IV_IB_Setting")]
	public class ConfiguracaoGeral
	{
		/// <summary>
		/// Database-generated identity key; the service copies it into each change-log entry as the
		/// record identifier.
		/// </summary>
		[Column("ID", IsPrimaryKey = true, IsIdentity = true)]
		public int Codigo { get; set; }

		[Column("UseTaxLogon")]
		public bool UsarTaxLogon { get; set; }

		[Column("PrjCodeSource")]
		public int ProjetoOrigem { get; set; }

		/// <summary>
		/// Typed view of ProjetoOrigem that LinqToDB skips. Reading casts the stored integer
		/// directly, so an integer with no matching enum member comes back as an unnamed enum value
		/// instead of failing.
		/// </summary>
		[NotColumn]
		public OrigemDoProjetoEnum ProjetoOrigemEnum { get => (OrigemDoProjetoEnum)ProjetoOrigem; set => ProjetoOrigem = (int)value; }

		[Column("GroupedBoeEnabled")]
		public bool PermiteAgruparBoleto { get; set; }

		[Column("ReasonOccEnabled")]
		public bool PermiteUsarMotivoNaConfiguracaoDeRetorno { get; set; }

		[Column("EnableAuditProcess")]
		public bool HabilitaAuditoriaFinanceira { get; set; }

		[Column("AllowSelectContractToBoe")]
		public bool PermiteSelecionarContratoNaGeracaoDeBoleto { get; set; }

		[Column("AllowConfigBpBoeGeneretedBy")]
		public bool PermiteConfigurarParceiroComBoletoGeradoPor { get; set; }

		[Column("AllowSelectModePortfolio")]
		public bool PermiteSelecionarModalidadeDaCarteiraNoRetorno { get; set; }

		[Column("EnableNoteReturnLock")]
		public bool HabilitaBloqueioDevolucaoDeNota { get; set; }

		[Column("UpdatePaymentFormByUser")]
		public bool AtualizaMeioDePagamentoPorUsuario { get; set; }

		/// <summary>
		/// Backed by an explicit field instead of an auto-property; the field is excluded from
		/// mapping below, so only this property reaches the column.
		/// </summary>
		[Column("ListDocumentsOnlyFromLoggedDatabase")]
		public bool ListarDocumentoSomenteDaBaseLogada
		{
			get => _listarDocumentoSomenteDaBaseLogada;
			set => _listarDocumentoSomenteDaBaseLogada = value;
		}

		/// <summary>
		/// A Column attribute without a name maps to a column spelled exactly like the property.
		/// </summary>
		[Column]
		public bool GerarBoletoAgrupadoDeMultiplasFiliais { get; set; }

		[Column("GeneratePDFOnCreateDocument")]
		public bool GerarPdfAoGerarBoleto { get; set; }

		[Column]
		public bool UsarProcessadorAlternativoImpressaoBoleto { get; set; }

		[Column]
		public bool ExportarBoletosAgrupadosPorDocumento { get; set; }

		[Column]
		public bool ConsiderarFormaPagamentoDaParcela { get; set; }

		[Column]
		public bool UsarEnderecoEDadosFiscaisDoDocumento { get; set; }

		[Column]
		public bool ListarTituloEContratosSomenteDaBaseLogada { get => _listarTituloEContratosSomenteDaBaseLogada; set => _listarTituloEContratosSomenteDaBaseLogada = value; }

		[Column]
		public bool HabilitarCustomizacaoParceiroImprimirBoleto { get; set; }

		[Column]
		public bool GravarValorDoDescontoCondicionalNoBoleto { get; set; }

		[Column]
		public bool DesconsiderarBoletosInconsistentesRemessa { get; set; }

		[Column]
		public bool UtilizarTemplatesEmailCustomizado { get; set; }

		[Column]
		public bool SelecionarDiretorioNaExportacaoBoleto { get; set; }

		[Column]
		public bool ImprimirLoteBoletosAgrupado { get; set; }

		[Column]
		public bool PermitirAlterarBoletoParaAguardandoCancelamento { get; set; }

		/// <summary>
		/// These percentages are stored as decimals with no range check in this class or in its
		/// validator.
		/// </summary>
		[Column]
		public decimal JurosPercentual { get; set; }

		[Column]
		public decimal DescontoPercentual { get; set; }

		[Column]
		public decimal MultaPercentual { get; set; }

		[Column]
		public string ObservacaoDoDiario { get; set; }

		[Column]
		public bool PermitirEditarDescontoJurosMulta { get; set; }

		[Column]
		public bool NaoPermitirBaixarParcelaBoletoAberto { get; set; }

		[Column]
		public bool UsarConsolidadorDocumentoComoPagadorBoleto { get; set; }

		[Column]
		public bool NaoExigirDataNaRemessaAlteracaoVencimento { get; set; }

		[Column]
		public bool AtualizarValorJurosDataLancamento { get; set; }

		[Column]
		public bool GerarBoletoAgrupadoNumeroDaFatura { get; set; }

		[Column]
		public bool DefinirDadosPagadorDoBoletoNoEnderecoPn { get; set; }

		/// <summary>
		/// ValidadorConfiguracaoGeral rejects a change to this flag while any renegotiation is
		/// still open.
		/// </summary>
		[Column]
		public bool ProcessoAlternativoContabilizacaoRenegociacao { get; set; }

		/// <summary>
		/// NotColumn keeps the backing fields out of the mapping, so LinqToDB does not treat them
		/// as extra columns.
		/// </summary>
		[NotColumn]
		private bool _listarDocumentoSomenteDaBaseLogada;

		[NotColumn]
		private bool _listarTituloEContratosSomenteDaBaseLogada;
	}
}
