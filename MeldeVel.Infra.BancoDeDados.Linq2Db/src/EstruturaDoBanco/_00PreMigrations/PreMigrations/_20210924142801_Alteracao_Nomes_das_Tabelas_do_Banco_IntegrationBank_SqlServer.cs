/*
 * Renames a fixed set of tables on SQL Server so that each one gains the IV_IB_ prefix, and leaves
 * alone any table that is absent. Up reads one environment flag first. Then, for each table, it
 * asks the schema whether the old name exists and, if so, queues an sp_rename statement that the
 * runner executes afterward. Every existence check sees the database as it was before this
 * migration, because the renames are only queued while Up builds its expression list. Setting and
 * Archive are also held back when the flag is true. Down does nothing, so the renames are one-way.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations
{
    /// <summary>
    /// The version number places this migration in the runner's ascending order and is recorded in
    /// the version table once applied, so Up runs at most once per database. The text is only
    /// descriptive and plays no part in ordering.
    /// </summary>
    [Migration(20210924142801, "Alteração nos Nomes das Tabelas do Banco IntegrationBank no SqlServer")]
    public class _20210924142801_Alteracao_Nomes_das_Tabelas_do_Banco_IntegrationBank_SqlServer : Migration
    {
        /// <summary>
        /// Every block below has the same guard-then-rename shape, so a table missing from a given
        /// database is skipped rather than failing the migration. Example: on a database that has
        /// LogCadastro but no BoletoMigracao, only the LogCadastro rename is queued. The blocks do
        /// not depend on each other, and the queued statements run in the order they appear here.
        /// </summary>
        public override void Up()
        {
            // Read once, before any check, and used only by the Setting and Archive conditions;
            // every other rename ignores it. It is a local bool, so its value cannot change
            // partway through Up.
            var ehAmbienteCcc = ExtencoesParaObjetosDoBancoDeDados.EhAmbienteCcc();

            // The Exists query runs against the connection as soon as Up reaches this line and
            // returns a bool. The Execute.Sql call inside the block only records a statement for
            // later. IfDatabase limits both to the database type held in
            // ConstantesDoBancoDados.SqlServerForMigration.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("TemplateEmailVinculoEmpresa").Exists())
            {
                // sp_rename takes the current name, then the new name. The new name must not
                // already be in use, because sp_rename refuses a clash and the statement then
                // errors. For example, a database holding both TemplateEmailVinculoEmpresa and
                // IV_IB_TemplateEmailVinculoEmpresa would stop here. Only the table's name
                // changes; its columns, rows, indexes and constraint names stay as they were.
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'TemplateEmailVinculoEmpresa','IV_IB_TemplateEmailVinculoEmpresa'");
            }

            // The guard compares the whole name. Tables that share a start, such as
            // TemplateEmailStatusBoleto and TemplateEmail further down, are checked and renamed
            // separately, and neither affects the other's result.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("TemplateEmailStatusBoleto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'TemplateEmailStatusBoleto','IV_IB_TemplateEmailStatusBoleto'");
            }

            // Renaming ContractBankCustomerIdBank ahead of ContractBank is harmless, because
            // foreign keys refer to the table object, not to its name. A child table renamed
            // before or after its parent keeps its references. sp_rename does not rewrite views,
            // procedures or SQL text that spell the old name; those need the prefixed name.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankCustomerIdBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankCustomerIdBank','IV_IB_ContractBankCustomerIdBank'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("TipoDataBaixaRetorno").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'TipoDataBaixaRetorno','IV_IB_TipoDataBaixaRetorno'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("TipoIdentificadorDebCc").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'TipoIdentificadorDebCc','IV_IB_TipoIdentificadorDebCc'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoletoMigracao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoletoMigracao','IV_IB_BoletoMigracao'");
            }

            // Every check saw the state before this migration. If these checks meet a database
            // where CorrespondingBank already carries the prefix, they find no table under the old
            // name and queue nothing. IV_IB_CorrespondingBank is then left as it is and does not
            // gain a second prefix.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("CorrespondingBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'CorrespondingBank','IV_IB_CorrespondingBank'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("AdvancementDiscountBoe").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'AdvancementDiscountBoe','IV_IB_AdvancementDiscountBoe'");
            }

            // LogCadastro, like every table here except Setting and Archive, is renamed whatever
            // the environment flag says; only its existence decides.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("LogCadastro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'LogCadastro','IV_IB_LogCadastro'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("DiscountBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'DiscountBoeMode','IV_IB_DiscountBoeMode'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("DueDateInterestBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'DueDateInterestBoeMode','IV_IB_DueDateInterestBoeMode'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("InterestBoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'InterestBoeMode','IV_IB_InterestBoeMode'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("LayoutExtractCnab").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'LayoutExtractCnab','IV_IB_LayoutExtractCnab'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("InstallmentClosedBehavior").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'InstallmentClosedBehavior','IV_IB_InstallmentClosedBehavior'");
            }

            // After this rename, any primary key, index or constraint whose name contains
            // ContractBank keeps that name; only the table object's name changes. Scripts that
            // look up those constraints by name still find them.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBank','IV_IB_ContractBank'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankCompany").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankCompany','IV_IB_ContractBankCompany'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankData").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankData','IV_IB_ContractBankData'");
            }

            // Each call starts a fresh IfDatabase root, so the database-type filter applies
            // separately to the check and to the rename in every block. Removing IfDatabase from
            // either half would let that half run on other database types.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankLayout").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankLayout','IV_IB_ContractBankLayout'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankLicense").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankLicense','IV_IB_ContractBankLicense'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankRemittanceAction").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankRemittanceAction','IV_IB_ContractBankRemittanceAction'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankRemittanceCommand").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankRemittanceCommand','IV_IB_ContractBankRemittanceCommand'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractType','IV_IB_ContractType'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("IdentifyBoeBy").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'IdentifyBoeBy','IV_IB_IdentifyBoeBy'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("LowReturnCode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'LowReturnCode','IV_IB_LowReturnCode'");
            }

            // One block traced end to end on SQL Server: DrawerGuaranterCnpjCpfType exists, so
            // Exists returns true and the exec sp_rename statement is queued. When the runner
            // executes that statement, the table is reachable only as
            // IV_IB_DrawerGuaranterCnpjCpfType.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("DrawerGuaranterCnpjCpfType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'DrawerGuaranterCnpjCpfType','IV_IB_DrawerGuaranterCnpjCpfType'");
            }

            // Every rename target follows one rule: IV_IB_ followed by the old name exactly. The
            // old name is written twice per block, so changing a table means editing it in both
            // the Exists call and the sp_rename text to keep the pair in step.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankLayoutCustom").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankLayoutCustom','IV_IB_ContractBankLayoutCustom'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("CompanyLocal").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'CompanyLocal','IV_IB_CompanyLocal'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BankFieldOccr").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BankFieldOccr','IV_IB_BankFieldOccr'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BankMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BankMode','IV_IB_BankMode'");
            }

            // BillOfExchange and its Hist, Situation and Installment tables are renamed as
            // separate objects. sp_rename changes only metadata, so no rows are moved or copied.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BillOfExchange','IV_IB_BillOfExchange'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BillOfExchangeHist").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BillOfExchangeHist','IV_IB_BillOfExchangeHist'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BillOfExchangeSituation").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BillOfExchangeSituation','IV_IB_BillOfExchangeSituation'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BillOfExchangeInstallment").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BillOfExchangeInstallment','IV_IB_BillOfExchangeInstallment'");
            }

            // A log table such as ContractBankLog is renamed in place, so rows written before the
            // migration stay in it under the new name.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankLog").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankLog','IV_IB_ContractBankLog'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoeManager").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoeManager','IV_IB_BoeManager'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoeDocType").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoeDocType','IV_IB_BoeDocType'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContractBankLicenseLog").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContractBankLicenseLog','IV_IB_ContractBankLicenseLog'");
            }

            // No check looks at the new name. Whether IV_IB_BoeMode already exists is only
            // discovered when sp_rename runs; the guard covers only the case where the old name is
            // absent.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoeMode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoeMode','IV_IB_BoeMode'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("PrjCodeSource").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'PrjCodeSource','IV_IB_PrjCodeSource'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoeStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoeStatus','IV_IB_BoeStatus'");
            }

            // Setting is renamed only when it exists and the flag read at the start is false.
            // Example: with the flag true and Setting present, the condition is true && false, so
            // the table keeps its name. With the flag false, it is true && true and the rename is
            // queued. The Exists query runs in both cases because it is the left operand.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("Setting").Exists() && !ehAmbienteCcc)
            {
                // Once this statement runs, the table is reachable only as IV_IB_Setting. In the
                // environment where the flag is true, this line is never reached and Setting stays
                // under its old name.
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'Setting','IV_IB_Setting'");
            }

            // Archive uses the same combined condition as Setting. When the flag is true, both
            // tables are held back; when it is false, each is renamed if it exists.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("Archive").Exists() && !ehAmbienteCcc)
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'Archive','IV_IB_Archive'");
            }

            // From here on, the guards depend on existence alone; the flag plays no further part
            // in Up.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnBankAccountingEntry").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnBankAccountingEntry','IV_IB_ReturnBankAccountingEntry'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnOfBankConfigurationReason").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnOfBankConfigurationReason','IV_IB_ReturnOfBankConfigurationReason'");
            }

            // Portuguese-named and English-named tables get the same treatment. The prefix is
            // placed in front of the exact stored spelling, as with RetornoDeDebitoCc.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RetornoDeDebitoCc").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RetornoDeDebitoCc','IV_IB_RetornoDeDebitoCc'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnBankStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnBankStatus','IV_IB_ReturnBankStatus'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RetornoDeDebitoCcLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RetornoDeDebitoCcLinha','IV_IB_RetornoDeDebitoCcLinha'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnBankOcurrenceReason").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnBankOcurrenceReason','IV_IB_ReturnBankOcurrenceReason'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("EmpresaEmailPorProjeto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'EmpresaEmailPorProjeto','IV_IB_EmpresaEmailPorProjeto'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnBankOcurrence").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnBankOcurrence','IV_IB_ReturnBankOcurrence'");
            }

            // ParametrosGerais and Parameter, further down, are distinct tables with distinct
            // guards. Renaming one has no effect on the check for the other.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ParametrosGerais").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ParametrosGerais','IV_IB_ParametrosGerais'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnFile").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnFile','IV_IB_ReturnFile'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoletosImportacao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoletosImportacao','IV_IB_BoletosImportacao'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnOfBank").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnOfBank','IV_IB_ReturnOfBank'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("BoletosImportacaoLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'BoletosImportacaoLinha','IV_IB_BoletosImportacaoLinha'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ReturnOfBankConfiguration").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ReturnOfBankConfiguration','IV_IB_ReturnOfBankConfiguration'");
            }

            // The Renegociacao tables (Parcela, Proposta, Parametro and Hist) are scattered
            // through the list rather than grouped. Foreign keys survive a rename, so this
            // interleaving does not matter.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("Renegociacao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'Renegociacao','IV_IB_Renegociacao'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RemittanceStatus").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RemittanceStatus','IV_IB_RemittanceStatus'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RenegociacaoParcela").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RenegociacaoParcela','IV_IB_RenegociacaoParcela'");
            }

            // Remittance is checked after RemittanceStatus was handled above. Each check reads the
            // database as it stood before any rename ran, so the earlier queued rename cannot
            // change the result here.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("Remittance").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'Remittance','IV_IB_Remittance'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("AdministracaoAprovacaoCobranca").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'AdministracaoAprovacaoCobranca','IV_IB_AdministracaoAprovacaoCobranca'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RemittanceBillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RemittanceBillOfExchange','IV_IB_RemittanceBillOfExchange'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("AdministracaoAprovacaoCobrancaLinha").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'AdministracaoAprovacaoCobrancaLinha','IV_IB_AdministracaoAprovacaoCobrancaLinha'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RemittanceFile").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RemittanceFile','IV_IB_RemittanceFile'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("AssinaturasAprovacaoCobranca").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'AssinaturasAprovacaoCobranca','IV_IB_AssinaturasAprovacaoCobranca'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("Parameter").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'Parameter','IV_IB_Parameter'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RenegociacaoProposta").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RenegociacaoProposta','IV_IB_RenegociacaoProposta'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RenegociacaoParametro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RenegociacaoParametro','IV_IB_RenegociacaoParametro'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ParameterBillOfExchange").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ParameterBillOfExchange','IV_IB_ParameterBillOfExchange'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("RenegociacaoHist").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'RenegociacaoHist','IV_IB_RenegociacaoHist'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ParameterModel").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ParameterModel','IV_IB_ParameterModel'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ParameterObjectCode").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ParameterObjectCode','IV_IB_ParameterObjectCode'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("InstructionProtestPartner").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'InstructionProtestPartner','IV_IB_InstructionProtestPartner'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContratoBancarioQuery").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContratoBancarioQuery','IV_IB_ContratoBancarioQuery'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("InstructionProtest").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'InstructionProtest','IV_IB_InstructionProtest'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ContratoBancarioLayoutBoleto").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ContratoBancarioLayoutBoleto','IV_IB_ContratoBancarioLayoutBoleto'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("DocumentLayout").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'DocumentLayout','IV_IB_DocumentLayout'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("DocumentLayoutParameter").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'DocumentLayoutParameter','IV_IB_DocumentLayoutParameter'");
            }

            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("EmpresaLocalCertificado").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'EmpresaLocalCertificado','IV_IB_EmpresaLocalCertificado'");
            }

            // ProcessoDeMigracao is renamed like any other table. Nothing in Up reads it or
            // depends on its contents; only its name changes.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("ProcessoDeMigracao").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'ProcessoDeMigracao','IV_IB_ProcessoDeMigracao'");
            }

            // TemplateEmail is checked after TemplateEmailVinculoEmpresa and
            // TemplateEmailStatusBoleto were queued for renaming at the top. Because matching is
            // on the whole name, those earlier renames do not affect this check.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("TemplateEmail").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'TemplateEmail','IV_IB_TemplateEmail'");
            }

            // This is the last rename in the list. A new table needs its own guard-and-rename pair
            // with both literals matching, and its statement will run after every earlier one.
            if (IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Schema.Table("LogServicoErro").Exists())
            {
                IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("exec sp_rename 'LogServicoErro','IV_IB_LogServicoErro'");
            }
        }

        /// <summary>
        /// Leaves the database unchanged. Rolling back past this version removes its entry from the
        /// version table but keeps every IV_IB_ name. Running Up again afterward would find none of
        /// the old names and queue no renames.
        /// </summary>
        public override void Down()
        {
            //Não é necessário ter DOWN
        }
    }
}
