/*
 * Maps the billing module's settings table to typed properties for the rest of the program. Each
 * private TableAdapterField pairs a column name from FieldsName with a label from
 * FieldsDescription and a DbType, and the matching property reads the field through a typed getter
 * and writes by assigning Value. The static GetSetting overloads load the first row that
 * DbMeldeVel returns and report whether GetByKey succeeded. An OnAfterCreate handler then writes a
 * separate row holding false or 0 for seven of the settings.
 */
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings
{
    /// <summary>
    /// Every setting is a column on one adapter, so adding a setting means adding a field, a
    /// property, a FieldsName entry and a FieldsDescription entry together.
    /// </summary>
    public class Setting : TableAdapter
    {
        /// <summary>
        /// The key field is the only one built with the longer constructor; its extra arguments are
        /// passed to TableAdapterField as they stand and are not read anywhere else in this class.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, System.Data.DbType.Int32, 10, null, true, true);
        /// <summary>
        /// Each field takes its column name from FieldsName and its label from FieldsDescription;
        /// those structs are static, so their strings are ready before these instance initializers
        /// run.
        /// </summary>
        private readonly TableAdapterField m_UseTaxLogon = new TableAdapterField(FieldsName.UseTaxLogon, FieldsDescription.UseTaxLogon, System.Data.DbType.Boolean);
        /// <summary>
        /// Stored as Int32 rather than as the enum type; the PrjCodeSourceEnum property below
        /// converts between the two.
        /// </summary>
        private readonly TableAdapterField m_PrjCodeSource = new TableAdapterField(FieldsName.PrjCodeSource, FieldsDescription.PrjCodeSource, System.Data.DbType.Int32);
        private readonly TableAdapterField m_GroupedBoeEnabled = new TableAdapterField(FieldsName.GroupedBoeEnabled, FieldsDescription.GroupedBoeEnabled, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ReasonOccEnabled = new TableAdapterField(FieldsName.ReasonOccEnabled, FieldsDescription.ReasonOccEnabled, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_EnableAuditProcess = new TableAdapterField(FieldsName.EnableAuditProcess, FieldsDescription.EnableAuditProcess, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_AllowSelectContractToBoe = new TableAdapterField(FieldsName.AllowSelectContractToBoe, FieldsDescription.AllowSelectContractToBoe, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_EnableConfigBpBoeGeneretedBy = new TableAdapterField(FieldsName.EnableConfigBpBoeGeneretedBy, FieldsDescription.EnableConfigBpBoeGeneretedBy, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_AllowSelectModePortfolio = new TableAdapterField(FieldsName.AllowSelectModePortfolio, FieldsDescription.AllowSelectModePortfolio, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_EnableNoteReturnLock = new TableAdapterField(FieldsName.EnableNoteReturnLock, FieldsDescription.EnableNoteReturnLock, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UpdatePaymentFormByUser = new TableAdapterField(FieldsName.UpdatePaymentFormByUser, FieldsDescription.UpdatePaymentFormByUser, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ListDocumentsOnlyFromLoggedDatabase = new TableAdapterField(FieldsName.ListDocumentsOnlyFromLoggedDatabase, FieldsDescription.ListDocumentsOnlyFromLoggedDatabase, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_GerarBoletoAgrupadoDeMultiplasFiliais = new TableAdapterField(FieldsName.GerarBoletoAgrupadoDeMultiplasFiliais, FieldsDescription.GerarBoletoAgrupadoDeMultiplasFiliais, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_GeneratePDFOnCreateDocument = new TableAdapterField(FieldsName.GeneratePDFOnCreateDocument, FieldsDescription.GeneratePDFOnCreateDocument, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UsarProcessadorAlternativoImpressaoBoleto = new TableAdapterField(FieldsName.UsarProcessadorAlternativoImpressaoBoleto, FieldsDescription.UsarProcessadorAlternativoImpressaoBoleto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ExportarBoletosAgrupadosPorDocumento = new TableAdapterField(FieldsName.ExportarBoletosAgrupadosPorDocumento, FieldsDescription.ExportarBoletosAgrupadosPorDocumento, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ConsiderarFormaPagamentoDaParcela = new TableAdapterField(FieldsName.ConsiderarFormaPagamentoDaParcela, FieldsDescription.ConsiderarFormaPagamentoDaParcela, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UsarEnderecoEDadosFiscaisDoDocumento = new TableAdapterField(FieldsName.UsarEnderecoEDadosFiscaisDoDocumento, FieldsDescription.UsarEnderecoEDadosFiscaisDoDocumento, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ListarTituloEContratosSomenteDaBaseLogada = new TableAdapterField(FieldsName.ListarTituloEContratosSomenteDaBaseLogada, FieldsDescription.ListarTituloEContratosSomenteDaBaseLogada, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_HabilitarCustomizacaoParceiroImprimirBoleto = new TableAdapterField(FieldsName.HabilitarCustomizacaoParceiroImprimirBoleto, FieldsDescription.HabilitarCustomizacaoParceiroImprimirBoleto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_GravarValorDoDescontoCondicionalNoBoleto = new TableAdapterField(FieldsName.GravarValorDoDescontoCondicionalNoBoleto, FieldsDescription.GravarValorDoDescontoCondicionalNoBoleto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_DesconsiderarBoletosInconsistentesRemessa = new TableAdapterField(FieldsName.DesconsiderarBoletosInconsistentesRemessa, FieldsDescription.DesconsiderarBoletosInconsistentesRemessa, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UtilizarTemplatesEmailCustomizado = new TableAdapterField(FieldsName.UtilizarTemplatesEmailCustomizado, FieldsDescription.UtilizarTemplatesEmailCustomizado, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_SelecionarDiretorioNaExportacaoBoleto = new TableAdapterField(FieldsName.SelecionarDiretorioNaExportacaoBoleto, FieldsDescription.SelecionarDiretorioNaExportacaoBoleto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ImprimirLoteBoletosAgrupado = new TableAdapterField(FieldsName.ImprimirLoteBoletosAgrupado, FieldsDescription.ImprimirLoteBoletosAgrupado, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_PermitirAlterarBoletoParaAguardandoCancelamento = new TableAdapterField(FieldsName.PermitirAlterarBoletoParaAguardandoCancelamento, FieldsDescription.PermitirAlterarBoletoParaAguardandoCancelamento, System.Data.DbType.Boolean);
        /// <summary>
        /// The three percentage settings are Decimal columns and are read back with GetDecimal, not
        /// through the Boolean getters.
        /// </summary>
        private readonly TableAdapterField m_JurosPercentual = new TableAdapterField(FieldsName.JurosPercentual, FieldsDescription.JurosPercentual, System.Data.DbType.Decimal);
        private readonly TableAdapterField m_DescontoPercentual = new TableAdapterField(FieldsName.DescontoPercentual, FieldsDescription.DescontoPercentual, System.Data.DbType.Decimal);
        private readonly TableAdapterField m_MultaPercentual = new TableAdapterField(FieldsName.MultaPercentual, FieldsDescription.MultaPercentual, System.Data.DbType.Decimal);
        /// <summary>
        /// The only text setting; it is built through the overload that takes a number in place of
        /// a DbType and is read with GetString.
        /// </summary>
        private readonly TableAdapterField m_ObservacaoDoDiario = new TableAdapterField(FieldsName.ObservacaoDoDiario, FieldsDescription.ObservacaoDoDiario, 250);
        private readonly TableAdapterField m_PermitirEditarDescontoJurosMulta = new TableAdapterField(FieldsName.PermitirEditarDescontoJurosMulta, FieldsDescription.PermitirEditarDescontoJurosMulta, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_NaoPermitirBaixarParcelaBoletoAberto = new TableAdapterField(FieldsName.NaoPermitirBaixarParcelaBoletoAberto, FieldsDescription.NaoPermitirBaixarParcelaBoletoAberto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UsarConsolidadorDocumentoComoPagadorBoleto = new TableAdapterField(FieldsName.UsarConsolidadorDocumentoComoPagadorBoleto, FieldsDescription.UsarConsolidadorDocumentoComoPagadorBoleto, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_NaoExigirDataNaRemessaAlteracaoVencimento = new TableAdapterField(FieldsName.NaoExigirDataNaRemessaAlteracaoVencimento, FieldsDescription.NaoExigirDataNaRemessaAlteracaoVencimento, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_AtualizarValorJurosDataLancamento = new TableAdapterField(FieldsName.AtualizarValorJurosDataLancamento, FieldsDescription.AtualizarValorJurosDataLancamento, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_GerarBoletoAgrupadoNumeroDaFatura = new TableAdapterField(FieldsName.GerarBoletoAgrupadoNumeroDaFatura, FieldsDescription.GerarBoletoAgrupadoNumeroDaFatura, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_DefinirDadosPagadorDoBoletoNoEnderecoPn = new TableAdapterField(FieldsName.DefinirDadosPagadorDoBoletoNoEnderecoPn, FieldsDescription.DefinirDadosPagadorDoBoletoNoEnderecoPn, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_ProcessoAlternativoContabilizacaoRenegociacao = new TableAdapterField(FieldsName.ProcessoAlternativoContabilizacaoRenegociacao, FieldsDescription.ProcessoAlternativoContabilizacaoRenegociacao, System.Data.DbType.Boolean);


        /// <summary>
        /// The table name comes from Defintion.TableName, and the second argument is passed to the
        /// base constructor unchanged.
        /// </summary>
        public Setting() : base(Defintion.TableName, false)
        {
            // The handler is attached per instance, so it runs only for Setting objects that raise
            // OnAfterCreate.
            this.OnAfterCreate += Setting_OnAfterCreate;
        }

        /// <summary>
        /// Builds and adds a second Setting with a fixed set of starting values. Settings not
        /// assigned here keep whatever the new object holds when Add runs.
        /// </summary>
        private void Setting_OnAfterCreate(object sender, TableAdapterEventArgs e)
        {
            // A new instance from DbMeldeVel is used instead of this one, so the adapter handling
            // the create event keeps its own state.
            Setting newSetting = DbMeldeVel.CreateObject<Setting>();

            // Only seven of the settings are given explicit values here; the others, including the
            // percentages and the text, are left as created.
            newSetting.AllowSelectContractToBoe = false;
            newSetting.EnableAuditProcess = false;
            newSetting.EnableConfigBpBoeGeneretedBy = false;
            newSetting.GroupedBoeEnabled = false;
            // The raw Int32 is written directly instead of going through PrjCodeSourceEnum, so the
            // stored value is exactly 0.
            newSetting.PrjCodeSource = 0;
            newSetting.ReasonOccEnabled = false;
            newSetting.UseTaxLogon = false;

            // Add is called after all assignments, so the row is added with these values already
            // set on the object.
            newSetting.Add();
        }

        /// <summary>
        /// Key of the row; GetSetting(out) calls GetByKey on the row it finds, which makes this the
        /// value that lookup is keyed on.
        /// </summary>
        public int ID
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        /// <summary>
        /// Each Boolean property is a thin wrapper: the getter converts the stored value and the
        /// setter assigns Value without validation.
        /// </summary>
        public bool UseTaxLogon
        {
            get { return m_UseTaxLogon.GetBool(); }
            set { m_UseTaxLogon.Value = value; }
        }

        /// <summary>
        /// Raw numeric form of the project code source; use PrjCodeSourceEnum when a typed value is
        /// needed.
        /// </summary>
        public int PrjCodeSource
        {
            get { return m_PrjCodeSource.GetInt32(); }
            set { m_PrjCodeSource.Value = value; }
        }

        /// <summary>
        /// Typed view over PrjCodeSource; both accessors go through that property, so the two can
        /// never hold different values.
        /// </summary>
        public PrjCodeSourceEnum PrjCodeSourceEnum
        {
            // A C# enum cast does not check range, so a stored number with no matching member
            // comes back as that number cast to the enum instead of failing.
            get { return (PrjCodeSourceEnum)PrjCodeSource; }
            // The enum is converted with the To extension before being written, so the column
            // always receives an int.
            set { PrjCodeSource = value.To<int>(); }
        }

        public bool GroupedBoeEnabled
        {
            get { return m_GroupedBoeEnabled.GetBoolean(); }
            set { m_GroupedBoeEnabled.Value = value; }
        }

        /// <summary>
        /// GeneratePDFOnCreateDocument is declared among the older flags, yet its FieldsName and
        /// FieldsDescription entries sit with the later ones; order in these structs does not
        /// affect the mapping.
        /// </summary>
        public bool GeneratePDFOnCreateDocument
        {
            get { return m_GeneratePDFOnCreateDocument.GetBool(); }
            set { m_GeneratePDFOnCreateDocument.Value = value; }
        }

        public bool ReasonOccEnabled
        {
            get { return m_ReasonOccEnabled.GetBoolean(); }
            set { m_ReasonOccEnabled.Value = value; }
        }

        /// <summary>
        /// Holds the table name apart from the instance members so it can be passed to the base
        /// constructor.
        /// </summary>
        public struct Defintion
        {
            /// <summary>
            /// The name is built once, when the struct's statics are first used, and reused for
            /// every Setting created afterwards.
            /// </summary>
            public static readonly string TableName = Common.DataBaseConstants.PrefixoDeTabela("Setting");
        }

        /// <summary>
        /// Wraps GetSetting(out) for callers that want an object back. Called with no argument it
        /// resolves to this overload, because the other one needs an out argument.
        /// </summary>
        public static Setting GetSetting(bool throwException = true)
        {
            // The throw happens only when the lookup fails and throwException is true. For
            // example, an empty table with the default true throws, while an empty table with
            // false falls through and returns a new object.
            if (!GetSetting(out Setting pSetting) && throwException)
            {
                // The message is the only detail given; no inner exception or key is attached.
                throw new Exception("Não encontrado configurações!");
            }

            // When no row exists, pSetting is null and a fresh Setting is returned, so callers
            // never get null. When a row was found but GetByKey returned false, that row object is
            // returned as it is, not a fresh one.
            return pSetting ?? new Setting();
        }

        /// <summary>
        /// The remaining Boolean properties follow the same pattern; the ones from here down are
        /// not assigned by the OnAfterCreate handler.
        /// </summary>
        public bool EnableAuditProcess
        {
            get { return m_EnableAuditProcess.GetBoolean(); }
            set { m_EnableAuditProcess.Value = value; }
        }

        public bool AllowSelectContractToBoe
        {
            get { return m_AllowSelectContractToBoe.GetBoolean(); }
            set { m_AllowSelectContractToBoe.Value = value; }
        }

        public bool EnableConfigBpBoeGeneretedBy
        {
            get { return m_EnableConfigBpBoeGeneretedBy.GetBoolean(); }
            set { m_EnableConfigBpBoeGeneretedBy.Value = value; }
        }

        /// <summary>
        /// Its column name and label are both taken from the matching FieldsName and
        /// FieldsDescription entries, like every other field except the one noted in FieldsName.
        /// </summary>
        public bool AllowSelectModePortfolio
        {
            get { return m_AllowSelectModePortfolio.GetBoolean(); }
            set { m_AllowSelectModePortfolio.Value = value; }
        }

        public bool EnableNoteReturnLock
        {
            get { return m_EnableNoteReturnLock.GetBoolean(); }
            set { m_EnableNoteReturnLock.Value = value; }
        }

        public bool UpdatePaymentFormByUser
        {
            get { return m_UpdatePaymentFormByUser.GetBoolean(); }
            set { m_UpdatePaymentFormByUser.Value = value; }
        }

        public bool ListDocumentsOnlyFromLoggedDatabase
        {
            get { return m_ListDocumentsOnlyFromLoggedDatabase.GetBoolean(); }
            set { m_ListDocumentsOnlyFromLoggedDatabase.Value = value; }
        }

        /// <summary>
        /// Setting this property changes only the in-memory field; nothing in this class writes it
        /// to the table, so a caller must call the adapter's own persist method afterwards.
        /// </summary>
        public bool GerarBoletoAgrupadoDeMultiplasFiliais
        {
            get { return m_GerarBoletoAgrupadoDeMultiplasFiliais.GetBoolean(); }
            set { m_GerarBoletoAgrupadoDeMultiplasFiliais.Value = value; }
        }

        public bool UsarProcessadorAlternativoImpressaoBoleto
        {
            get { return m_UsarProcessadorAlternativoImpressaoBoleto.GetBoolean(); }
            set { m_UsarProcessadorAlternativoImpressaoBoleto.Value = value; }
        }

        public bool ExportarBoletosAgrupadosPorDocumento
        {
            get { return m_ExportarBoletosAgrupadosPorDocumento.GetBoolean(); }
            set { m_ExportarBoletosAgrupadosPorDocumento.Value = value; }
        }

        public bool ConsiderarFormaPagamentoDaParcela
        {
            get { return m_ConsiderarFormaPagamentoDaParcela.GetBoolean(); }
            set { m_ConsiderarFormaPagamentoDaParcela.Value = value; }
        }

        public bool UsarEnderecoEDadosFiscaisDoDocumento
        {
            get { return m_UsarEnderecoEDadosFiscaisDoDocumento.GetBoolean(); }
            set { m_UsarEnderecoEDadosFiscaisDoDocumento.Value = value; }
        }

        public bool ListarTituloEContratosSomenteDaBaseLogada
        {
            get { return m_ListarTituloEContratosSomenteDaBaseLogada.GetBoolean(); }
            set { m_ListarTituloEContratosSomenteDaBaseLogada.Value = value; }
        }

        public bool HabilitarCustomizacaoParceiroImprimirBoleto
        {
            get { return m_HabilitarCustomizacaoParceiroImprimirBoleto.GetBoolean(); }
            set { m_HabilitarCustomizacaoParceiroImprimirBoleto.Value = value; }
        }

        public bool GravarValorDoDescontoCondicionalNoBoleto
        {
            get { return m_GravarValorDoDescontoCondicionalNoBoleto.GetBoolean(); }
            set { m_GravarValorDoDescontoCondicionalNoBoleto.Value = value; }
        }

        /// <summary>
        /// From here the getters call GetBool where earlier ones call GetBoolean; both are used as
        /// bool by these properties.
        /// </summary>
        public bool DesconsiderarBoletosInconsistentesRemessa
        {
            get { return m_DesconsiderarBoletosInconsistentesRemessa.GetBool(); }
            set { m_DesconsiderarBoletosInconsistentesRemessa.Value = value; }
        }

        public bool UtilizarTemplatesEmailCustomizado
        {
            get { return m_UtilizarTemplatesEmailCustomizado.GetBool(); }
            set { m_UtilizarTemplatesEmailCustomizado.Value = value; }
        }

        public bool SelecionarDiretorioNaExportacaoBoleto
        {
            get { return m_SelecionarDiretorioNaExportacaoBoleto.GetBool(); }
            set { m_SelecionarDiretorioNaExportacaoBoleto.Value = value; }
        }

        public bool ImprimirLoteBoletosAgrupado
        {
            get { return m_ImprimirLoteBoletosAgrupado.GetBool(); }
            set { m_ImprimirLoteBoletosAgrupado.Value = value; }
        }

        public bool PermitirAlterarBoletoParaAguardandoCancelamento
        {
            get { return m_PermitirAlterarBoletoParaAguardandoCancelamento.GetBool(); }
            set { m_PermitirAlterarBoletoParaAguardandoCancelamento.Value = value; }
        }

        /// <summary>
        /// Percentage values are returned exactly as GetDecimal gives them; no scaling, rounding or
        /// range check happens here.
        /// </summary>
        public decimal JurosPercentual
        {
            get { return m_JurosPercentual.GetDecimal(); }
            set { m_JurosPercentual.Value = value; }
        }

        public decimal DescontoPercentual
        {
            get { return m_DescontoPercentual.GetDecimal(); }
            set { m_DescontoPercentual.Value = value; }
        }

        public decimal MultaPercentual
        {
            get { return m_MultaPercentual.GetDecimal(); }
            set { m_MultaPercentual.Value = value; }
        }

        /// <summary>
        /// Returned as GetString gives it; nothing here trims or limits the text on write.
        /// </summary>
        public string ObservacaoDoDiario
        {
            get { return m_ObservacaoDoDiario.GetString(); }
            set { m_ObservacaoDoDiario.Value = value; }
        }

        /// <summary>
        /// Like the other flags, the setter accepts any bool and does not check it against the
        /// percentage settings it names.
        /// </summary>
        public bool PermitirEditarDescontoJurosMulta
        {
            get { return m_PermitirEditarDescontoJurosMulta.GetBool(); }
            set { m_PermitirEditarDescontoJurosMulta.Value = value; }
        }

        public bool NaoPermitirBaixarParcelaBoletoAberto
        {
            get { return m_NaoPermitirBaixarParcelaBoletoAberto.GetBool(); }
            set { m_NaoPermitirBaixarParcelaBoletoAberto.Value = value; }
        }

        public bool UsarConsolidadorDocumentoComoPagadorBoleto
        {
            get { return m_UsarConsolidadorDocumentoComoPagadorBoleto.GetBool(); }
            set { m_UsarConsolidadorDocumentoComoPagadorBoleto.Value = value; }
        }

        public bool NaoExigirDataNaRemessaAlteracaoVencimento
        {
            get { return m_NaoExigirDataNaRemessaAlteracaoVencimento.GetBool(); }
            set { m_NaoExigirDataNaRemessaAlteracaoVencimento.Value = value; }
        }

        public bool AtualizarValorJurosDataLancamento
        {
            get { return m_AtualizarValorJurosDataLancamento.GetBool(); }
            set { m_AtualizarValorJurosDataLancamento.Value = value; }
        }

        /// <summary>
        /// Read with GetBool; its description in FieldsDescription repeats the property name rather
        /// than giving a label.
        /// </summary>
        public bool GerarBoletoAgrupadoNumeroDaFatura
        {
            get { return m_GerarBoletoAgrupadoNumeroDaFatura.GetBool(); }
            set { m_GerarBoletoAgrupadoNumeroDaFatura.Value = value; }
        }

        /// <summary>
        /// Takes the first Setting that DbMeldeVel.GetAll returns and then loads it through
        /// GetByKey. The out value is set in every case, so callers can inspect it even when false
        /// is returned.
        /// </summary>
        public static bool GetSetting(out Setting pSetting)
        {
            // FirstOrDefault yields null on an empty result, which is the case the null check
            // below handles; if several rows exist, only the first is used.
            pSetting = DbMeldeVel.GetAll<Setting>().FirstOrDefault();

            // The && short-circuits, so GetByKey is never called on null; true needs both a row
            // and a successful GetByKey.
            return pSetting != null && pSetting.GetByKey();
        }

        public bool DefinirDadosPagadorDoBoletoNoEnderecoPn
        {
            get { return m_DefinirDadosPagadorDoBoletoNoEnderecoPn.GetBool(); }
            set { m_DefinirDadosPagadorDoBoletoNoEnderecoPn.Value = value; }
        }

        /// <summary>
        /// Last setting in the class; a new one added after it also needs entries in both
        /// FieldsName and FieldsDescription and a field above.
        /// </summary>
        public bool ProcessoAlternativoContabilizacaoRenegociacao
        {
            get { return m_ProcessoAlternativoContabilizacaoRenegociacao.GetBoolean(); }
            set { m_ProcessoAlternativoContabilizacaoRenegociacao.Value = value; }
        }

        /// <summary>
        /// Column names passed to each TableAdapterField. Because most come from nameof, renaming a
        /// property also renames its column name and must be matched in the table.
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// nameof is resolved at compile time, so this gives the literal property name with no
            /// reflection at run time.
            /// </summary>
            public static readonly string ID = nameof(Setting.ID);
            public static readonly string UseTaxLogon = nameof(Setting.UseTaxLogon);
            public static readonly string PrjCodeSource = nameof(Setting.PrjCodeSource);
            public static readonly string GroupedBoeEnabled = nameof(Setting.GroupedBoeEnabled);
            public static readonly string ReasonOccEnabled = nameof(Setting.ReasonOccEnabled);
            public static readonly string EnableAuditProcess = nameof(Setting.EnableAuditProcess);
            public static readonly string AllowSelectContractToBoe = nameof(Setting.AllowSelectContractToBoe);
            /// <summary>
            /// The one entry written as a literal; its column name differs from the property name,
            /// so renaming EnableConfigBpBoeGeneretedBy leaves this column unchanged.
            /// </summary>
            public static readonly string EnableConfigBpBoeGeneretedBy = "AllowConfigBpBoeGeneretedBy";
            public static readonly string AllowSelectModePortfolio = nameof(Setting.AllowSelectModePortfolio);
            public static readonly string EnableNoteReturnLock = nameof(Setting.EnableNoteReturnLock);
            public static readonly string UpdatePaymentFormByUser = nameof(Setting.UpdatePaymentFormByUser);
            public static readonly string ListDocumentsOnlyFromLoggedDatabase = nameof(Setting.ListDocumentsOnlyFromLoggedDatabase);
            public static readonly string GerarBoletoAgrupadoDeMultiplasFiliais = nameof(Setting.GerarBoletoAgrupadoDeMultiplasFiliais);
            public static readonly string GeneratePDFOnCreateDocument = nameof(Setting.GeneratePDFOnCreateDocument);
            public static readonly string UsarProcessadorAlternativoImpressaoBoleto = nameof(Setting.UsarProcessadorAlternativoImpressaoBoleto);
            public static readonly string ExportarBoletosAgrupadosPorDocumento = nameof(Setting.ExportarBoletosAgrupadosPorDocumento);
            public static readonly string ConsiderarFormaPagamentoDaParcela = nameof(Setting.ConsiderarFormaPagamentoDaParcela);
            public static readonly string UsarEnderecoEDadosFiscaisDoDocumento = nameof(Setting.UsarEnderecoEDadosFiscaisDoDocumento);
            public static readonly string ListarTituloEContratosSomenteDaBaseLogada = nameof(Setting.ListarTituloEContratosSomenteDaBaseLogada);
            public static readonly string HabilitarCustomizacaoParceiroImprimirBoleto = nameof(Setting.HabilitarCustomizacaoParceiroImprimirBoleto);
            public static readonly string GravarValorDoDescontoCondicionalNoBoleto = nameof(Setting.GravarValorDoDescontoCondicionalNoBoleto);
            public static readonly string DesconsiderarBoletosInconsistentesRemessa = nameof(Setting.DesconsiderarBoletosInconsistentesRemessa);
            public static readonly string UtilizarTemplatesEmailCustomizado = nameof(Setting.UtilizarTemplatesEmailCustomizado);
            public static readonly string SelecionarDiretorioNaExportacaoBoleto = nameof(Setting.SelecionarDiretorioNaExportacaoBoleto);
            public static readonly string ImprimirLoteBoletosAgrupado = nameof(Setting.ImprimirLoteBoletosAgrupado);
            public static readonly string PermitirAlterarBoletoParaAguardandoCancelamento = nameof(Setting.PermitirAlterarBoletoParaAguardandoCancelamento);
            public static readonly string JurosPercentual = nameof(Setting.JurosPercentual);
            public static readonly string DescontoPercentual = nameof(Setting.DescontoPercentual);
            public static readonly string MultaPercentual = nameof(Setting.MultaPercentual);
            public static readonly string ObservacaoDoDiario = nameof(Setting.ObservacaoDoDiario);
            public static readonly string PermitirEditarDescontoJurosMulta = nameof(Setting.PermitirEditarDescontoJurosMulta);
            public static readonly string NaoPermitirBaixarParcelaBoletoAberto = nameof(Setting.NaoPermitirBaixarParcelaBoletoAberto);
            public static readonly string UsarConsolidadorDocumentoComoPagadorBoleto = nameof(Setting.UsarConsolidadorDocumentoComoPagadorBoleto);
            public static readonly string NaoExigirDataNaRemessaAlteracaoVencimento = nameof(Setting.NaoExigirDataNaRemessaAlteracaoVencimento);
            public static readonly string AtualizarValorJurosDataLancamento = nameof(Setting.AtualizarValorJurosDataLancamento);
            public static readonly string GerarBoletoAgrupadoNumeroDaFatura = nameof(Setting.GerarBoletoAgrupadoNumeroDaFatura);
            public static readonly string DefinirDadosPagadorDoBoletoNoEnderecoPn = nameof(Setting.DefinirDadosPagadorDoBoletoNoEnderecoPn);
            public static readonly string ProcessoAlternativoContabilizacaoRenegociacao = nameof(Setting.ProcessoAlternativoContabilizacaoRenegociacao);

        }

        /// <summary>
        /// Labels passed to each TableAdapterField as its second argument; they change nothing
        /// about the stored column.
        /// </summary>
        public struct FieldsDescription
        {
            /// <summary>
            /// The key's label is a Portuguese word, unlike its column name ID.
            /// </summary>
            public static readonly string ID = "Código";
            /// <summary>
            /// For several settings the label simply repeats the property name, so these read the
            /// same as their FieldsName values.
            /// </summary>
            public static readonly string UseTaxLogon = "UseTaxLogon";
            public static readonly string PrjCodeSource = "PrjCodeSource";
            public static readonly string GroupedBoeEnabled = "GroupedBoeEnabled";
            public static readonly string ReasonOccEnabled = "ReasonOccEnabled";
            public static readonly string EnableAuditProcess = "Habilitar auditoria financeira";
            public static readonly string AllowSelectContractToBoe = "Permitir Selecionar Contrato bancário no momento da geração do boleto";
            public static readonly string EnableConfigBpBoeGeneretedBy = "Habilita o uso da Configuração do Cadastro de Parceiro de Negocio 'Boleto Gerado Por' ?";
            public static readonly string AllowSelectModePortfolio = "Permitir selecionar a modalidade da carteira na importação do retorno bancario?";
            public static readonly string EnableNoteReturnLock = "Habilitar Bloqueio de Devolução de Notas com Boletos não cancelados?";
            public static readonly string UpdatePaymentFormByUser = "Atualizar Meio de Pagamento nos parametros da central de impressão por usuário?";
            public static readonly string ListDocumentsOnlyFromLoggedDatabase = "Listar documentos somente da base logada no centro de impressão";
            public static readonly string GerarBoletoAgrupadoDeMultiplasFiliais = "Permitir gerar boleto agrupado de múltiplas filiais";
            public static readonly string GeneratePDFOnCreateDocument = "Gerar pdf ao gerar boleto";
            public static readonly string UsarProcessadorAlternativoImpressaoBoleto = "Usar processador Alternativo para impressão de Boleto";
            public static readonly string ExportarBoletosAgrupadosPorDocumento = "Exportar boletos agrupados por documento";
            public static readonly string ConsiderarFormaPagamentoDaParcela = "Considerar forma de pagamento da parcela";
            public static readonly string UsarEnderecoEDadosFiscaisDoDocumento = "Informações fiscais do cliente do documento de marketing";
            public static readonly string ListarTituloEContratosSomenteDaBaseLogada = "Listar titulos e contratos somente da base logada";
            public static readonly string HabilitarCustomizacaoParceiroImprimirBoleto = "Habilita o uso da customização do cadastro de parceiro de negócio \"Imprimir Boleto\"?";
            public static readonly string GravarValorDoDescontoCondicionalNoBoleto = "Gravar valor do desconto condicional no boleto";
            /// <summary>
            /// Another label that repeats its property name.
            /// </summary>
            public static readonly string DesconsiderarBoletosInconsistentesRemessa = "DesconsiderarBoletosInconsistentesRemessa";
            public static readonly string UtilizarTemplatesEmailCustomizado = "Utilizar templates para envio de Email customizado";
            public static readonly string SelecionarDiretorioNaExportacaoBoleto = "Selecionar Diretório na exportação de Boletos";
            public static readonly string ImprimirLoteBoletosAgrupado = "Imprimir lote de boletos agrupado";
            public static readonly string PermitirAlterarBoletoParaAguardandoCancelamento = "Permitir alterar boleto registrado para aguardando cancelamento";
            public static readonly string JurosPercentual = "Juros Percentual";
            public static readonly string DescontoPercentual = "Desconto Percentual";
            public static readonly string MultaPercentual = "Multa Percentual";
            public static readonly string ObservacaoDoDiario = "Observação do Diário";
            public static readonly string PermitirEditarDescontoJurosMulta = "Permitir Editar Desconto Juros e Multa";
            public static readonly string NaoPermitirBaixarParcelaBoletoAberto = "Não permitir baixar parcela com boleto em aberto";
            public static readonly string UsarConsolidadorDocumentoComoPagadorBoleto = "Usar consolidador do documento como pagador do boleto";
            public static readonly string NaoExigirDataNaRemessaAlteracaoVencimento = "Não exigir data de vencimento na inclusão da remessa de alteração de vencimento";
            public static readonly string AtualizarValorJurosDataLancamento = "Atualizar valor de juros por data de lançamento";
            public static readonly string GerarBoletoAgrupadoNumeroDaFatura = "GerarBoletoAgrupadoNumeroDaFatura";
            public static readonly string DefinirDadosPagadorDoBoletoNoEnderecoPn = "Definir dados do pagador do boleto no endereço do PN";
            /// <summary>
            /// Must keep the same member name as in FieldsName, because the field initializer above
            /// reads both structs by that name.
            /// </summary>
            public static readonly string ProcessoAlternativoContabilizacaoRenegociacao = "Processo Alternativo Contabilização Renegociação";
        }
    }
}
