/*
 * Gives every table of one schema the "IV_IB_" prefix on SAP HANA, one table at a time. Up first
 * reads a flag that decides whether two shared tables are left alone. It then walks a fixed list
 * of table names. For each name it checks that the table exists right now and, if so, queues a
 * HANA RENAME TABLE statement. All checks and statements go through IfDatabase with the same
 * provider constant, so the work only takes effect on that provider. Tables that are missing or
 * already renamed are skipped, and Down queues nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations
{
    /// <summary>
    /// The runner applies migrations in ascending version order and stores this number in its
    /// version table once Up succeeds. A database therefore runs this Up only once. Changing the
    /// number makes the runner treat the class as a new, unapplied migration.
    /// </summary>
    [Migration(20210930093001, "Alteração nos Nomes das Tabelas do Banco IntegrationBank no SAP Hana")]
    public class _20210930093001_Alteracao_Nomes_das_Tabelas_do_Banco_IntegrationBank_Hana : Migration
    {
        /// <summary>
        /// Up only builds a list of expressions. The Schema...Exists() calls query the live
        /// database while Up runs, but each Execute.Sql is queued and executed after Up returns, in
        /// the order it was added. Every check therefore sees the schema as it was before any
        /// rename in this method. That is safe here because no old name equals any "IV_IB_" target
        /// name.
        /// </summary>
        public override void Up()
        {
            // The flag is read once, before any check, and only gates the Setting and Archive
            // blocks further down. When it is true those two tables keep their old names while
            // every other table on the list is still renamed.
            bool ehAmbienteCcc = ExtencoesParaObjetosDoBancoDeDados.EhAmbienteCcc();
            // Each block follows the same guard-then-rename pattern. If a table is absent, for
            // example because that schema never had it or an earlier run already renamed it,
            // nothing is queued for it. A missing table therefore never makes the migration fail.
            // The name in the check must match the name in the RENAME exactly, or the guard
            // protects a different table than the one the statement touches.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("TemplateEmailVinculoEmpresa").Exists())
            {
                // The identifiers are in double quotes, so HANA keeps their case exactly. Without
                // the quotes HANA would upper-case the names, the statement would look for
                // TEMPLATEEMAILVINCULOEMPRESA, and it would fail to find the mixed-case table. The
                // new name keeps its mixed case for the same reason.
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"TemplateEmailVinculoEmpresa\" TO \"IV_IB_TemplateEmailVinculoEmpresa\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("TemplateEmailStatusBoleto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"TemplateEmailStatusBoleto\" TO \"IV_IB_TemplateEmailStatusBoleto\"");
            }
            // Trace for one block. On a HANA database that holds ContractBankCustomerIdBank,
            // Exists returns true and one RENAME is queued. On a database where only
            // IV_IB_ContractBankCustomerIdBank is left, Exists returns false and nothing is
            // queued. A schema that is only partly prefixed ends up fully prefixed.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankCustomerIdBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankCustomerIdBank\" TO \"IV_IB_ContractBankCustomerIdBank\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("TipoDataBaixaRetorno").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"TipoDataBaixaRetorno\" TO \"IV_IB_TipoDataBaixaRetorno\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("TipoIdentificadorDebCc").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"TipoIdentificadorDebCc\" TO \"IV_IB_TipoIdentificadorDebCc\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoletoMigracao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoletoMigracao\" TO \"IV_IB_BoletoMigracao\"");
            }
            // If both CorrespondingBank and IV_IB_CorrespondingBank already exist, the guard still
            // passes. HANA then rejects the rename because the target name is taken, and the
            // migration stops at that statement.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("CorrespondingBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"CorrespondingBank\" TO \"IV_IB_CorrespondingBank\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("AdvancementDiscountBoe").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"AdvancementDiscountBoe\" TO \"IV_IB_AdvancementDiscountBoe\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("LogCadastro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"LogCadastro\" TO \"IV_IB_LogCadastro\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("DiscountBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"DiscountBoeMode\" TO \"IV_IB_DiscountBoeMode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("DueDateInterestBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"DueDateInterestBoeMode\" TO \"IV_IB_DueDateInterestBoeMode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("InterestBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"InterestBoeMode\" TO \"IV_IB_InterestBoeMode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("LayoutExtractCnab").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"LayoutExtractCnab\" TO \"IV_IB_LayoutExtractCnab\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("InstallmentClosedBehavior").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"InstallmentClosedBehavior\" TO \"IV_IB_InstallmentClosedBehavior\"");
            }
            // ContractBank and the ContractBank* tables below it are separate objects with
            // separate checks. Renaming ContractBank leaves ContractBankCompany, ContractBankData
            // and the rest alone until their own blocks run. Any table left off this list keeps
            // its unprefixed name.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBank\" TO \"IV_IB_ContractBank\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankCompany").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankCompany\" TO \"IV_IB_ContractBankCompany\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankData").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankData\" TO \"IV_IB_ContractBankData\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankLayout").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankLayout\" TO \"IV_IB_ContractBankLayout\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankLicense").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankLicense\" TO \"IV_IB_ContractBankLicense\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankRemittanceAction").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankRemittanceAction\" TO \"IV_IB_ContractBankRemittanceAction\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankRemittanceCommand").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankRemittanceCommand\" TO \"IV_IB_ContractBankRemittanceCommand\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractType\" TO \"IV_IB_ContractType\"");
            }
            // To add a table to the rename set, copy one block and change only the table name,
            // both in the Exists call and in the two quoted names. The queue keeps the textual
            // order of the blocks, and that is the order in which the statements reach HANA.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("IdentifyBoeBy").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"IdentifyBoeBy\" TO \"IV_IB_IdentifyBoeBy\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("LowReturnCode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"LowReturnCode\" TO \"IV_IB_LowReturnCode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("DrawerGuaranterCnpjCpfType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"DrawerGuaranterCnpjCpfType\" TO \"IV_IB_DrawerGuaranterCnpjCpfType\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankLayoutCustom").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankLayoutCustom\" TO \"IV_IB_ContractBankLayoutCustom\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("CompanyLocal").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"CompanyLocal\" TO \"IV_IB_CompanyLocal\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BankFieldOccr").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BankFieldOccr\" TO \"IV_IB_BankFieldOccr\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BankMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BankMode\" TO \"IV_IB_BankMode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BillOfExchange\" TO \"IV_IB_BillOfExchange\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BillOfExchangeHist").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BillOfExchangeHist\" TO \"IV_IB_BillOfExchangeHist\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BillOfExchangeSituation").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BillOfExchangeSituation\" TO \"IV_IB_BillOfExchangeSituation\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BillOfExchangeInstallment").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BillOfExchangeInstallment\" TO \"IV_IB_BillOfExchangeInstallment\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankLog").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankLog\" TO \"IV_IB_ContractBankLog\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoeManager").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoeManager\" TO \"IV_IB_BoeManager\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoeDocType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoeDocType\" TO \"IV_IB_BoeDocType\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContractBankLicenseLog").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContractBankLicenseLog\" TO \"IV_IB_ContractBankLicenseLog\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoeMode\" TO \"IV_IB_BoeMode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("PrjCodeSource").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"PrjCodeSource\" TO \"IV_IB_PrjCodeSource\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoeStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoeStatus\" TO \"IV_IB_BoeStatus\"");
            }
            // Two conditions must both hold here: the table exists and the flag read at the start
            // is false. When the flag is true this block queues nothing, and Setting keeps its
            // unprefixed name even though it exists.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("Setting").Exists() && ehAmbienteCcc == false)
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"Setting\" TO \"IV_IB_Setting\"");
            }
            // Archive is gated the same way as Setting. The two are the only tables whose rename
            // also depends on the flag, so any other table that should stay unprefixed in that
            // environment needs the same extra condition.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("Archive").Exists() && ehAmbienteCcc == false)
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"Archive\" TO \"IV_IB_Archive\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnBankAccountingEntry").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnBankAccountingEntry\" TO \"IV_IB_ReturnBankAccountingEntry\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnOfBankConfigurationReason").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnOfBankConfigurationReason\" TO \"IV_IB_ReturnOfBankConfigurationReason\"");
            }
            // RetornoDeDebitoCc and RetornoDeDebitoCcLinha are checked independently, several
            // blocks apart. If only one of them exists, only that one is renamed and the other
            // stays absent without any error.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RetornoDeDebitoCc").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RetornoDeDebitoCc\" TO \"IV_IB_RetornoDeDebitoCc\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnBankStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnBankStatus\" TO \"IV_IB_ReturnBankStatus\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RetornoDeDebitoCcLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RetornoDeDebitoCcLinha\" TO \"IV_IB_RetornoDeDebitoCcLinha\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnBankOcurrenceReason").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnBankOcurrenceReason\" TO \"IV_IB_ReturnBankOcurrenceReason\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("EmpresaEmailPorProjeto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"EmpresaEmailPorProjeto\" TO \"IV_IB_EmpresaEmailPorProjeto\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnBankOcurrence").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnBankOcurrence\" TO \"IV_IB_ReturnBankOcurrence\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ParametrosGerais").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ParametrosGerais\" TO \"IV_IB_ParametrosGerais\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnFile").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnFile\" TO \"IV_IB_ReturnFile\"");
            }
            // The existence check matches one exact table name. Checking BoletosImportacao
            // therefore says nothing about BoletosImportacaoLinha, which has its own block further
            // down.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoletosImportacao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoletosImportacao\" TO \"IV_IB_BoletosImportacao\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnOfBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnOfBank\" TO \"IV_IB_ReturnOfBank\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("BoletosImportacaoLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"BoletosImportacaoLinha\" TO \"IV_IB_BoletosImportacaoLinha\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ReturnOfBankConfiguration").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ReturnOfBankConfiguration\" TO \"IV_IB_ReturnOfBankConfiguration\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("Renegociacao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"Renegociacao\" TO \"IV_IB_Renegociacao\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RemittanceStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RemittanceStatus\" TO \"IV_IB_RemittanceStatus\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RenegociacaoParcela").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RenegociacaoParcela\" TO \"IV_IB_RenegociacaoParcela\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("Remittance").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"Remittance\" TO \"IV_IB_Remittance\"");
            }
            // Exact-name matching applies here as well. AdministracaoAprovacaoCobranca and
            // AdministracaoAprovacaoCobrancaLinha are renamed independently, each only when its
            // own table is present.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("AdministracaoAprovacaoCobranca").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"AdministracaoAprovacaoCobranca\" TO \"IV_IB_AdministracaoAprovacaoCobranca\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RemittanceBillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RemittanceBillOfExchange\" TO \"IV_IB_RemittanceBillOfExchange\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("AdministracaoAprovacaoCobrancaLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"AdministracaoAprovacaoCobrancaLinha\" TO \"IV_IB_AdministracaoAprovacaoCobrancaLinha\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RemittanceFile").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RemittanceFile\" TO \"IV_IB_RemittanceFile\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("AssinaturasAprovacaoCobranca").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"AssinaturasAprovacaoCobranca\" TO \"IV_IB_AssinaturasAprovacaoCobranca\"");
            }
            // Parameter shares a prefix with ParameterBillOfExchange, ParameterModel and
            // ParameterObjectCode. Each name is still looked up exactly, so renaming Parameter
            // does not affect those three, and each is handled in its own block.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("Parameter").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"Parameter\" TO \"IV_IB_Parameter\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RenegociacaoProposta").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RenegociacaoProposta\" TO \"IV_IB_RenegociacaoProposta\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RenegociacaoParametro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RenegociacaoParametro\" TO \"IV_IB_RenegociacaoParametro\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ParameterBillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ParameterBillOfExchange\" TO \"IV_IB_ParameterBillOfExchange\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("RenegociacaoHist").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"RenegociacaoHist\" TO \"IV_IB_RenegociacaoHist\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ParameterModel").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ParameterModel\" TO \"IV_IB_ParameterModel\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ParameterObjectCode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ParameterObjectCode\" TO \"IV_IB_ParameterObjectCode\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("InstructionProtestPartner").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"InstructionProtestPartner\" TO \"IV_IB_InstructionProtestPartner\"");
            }
            // Tables named in Portuguese and in English are mixed freely on this list. The only
            // transformation applied to any of them is the fixed "IV_IB_" prefix; the rest of the
            // name, including its case, is kept character for character.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContratoBancarioQuery").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContratoBancarioQuery\" TO \"IV_IB_ContratoBancarioQuery\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("InstructionProtest").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"InstructionProtest\" TO \"IV_IB_InstructionProtest\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ContratoBancarioLayoutBoleto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ContratoBancarioLayoutBoleto\" TO \"IV_IB_ContratoBancarioLayoutBoleto\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("DocumentLayout").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"DocumentLayout\" TO \"IV_IB_DocumentLayout\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("DocumentLayoutParameter").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"DocumentLayoutParameter\" TO \"IV_IB_DocumentLayoutParameter\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("EmpresaLocalCertificado").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"EmpresaLocalCertificado\" TO \"IV_IB_EmpresaLocalCertificado\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("ProcessoDeMigracao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"ProcessoDeMigracao\" TO \"IV_IB_ProcessoDeMigracao\"");
            }
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("TemplateEmail").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"TemplateEmail\" TO \"IV_IB_TemplateEmail\"");
            }
            // This is the last block. Once Up returns, the runner executes the queued renames in
            // order and then records the version. If one statement fails, the version is not
            // recorded and the migration is reported as failed.
            if (IfDatabase(ConstantesDoBancoDados.HanaForMigration).Schema.Table("LogServicoErro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql("RENAME TABLE \"LogServicoErro\" TO \"IV_IB_LogServicoErro\"");
            }

        }


        /// <summary>
        /// Down queues no expressions. Rolling back this version removes its entry from the version
        /// table, but every renamed table keeps its "IV_IB_" name.
        /// </summary>
        public override void Down()
        {

        }

    }
}
