using System.Text;
using Obberel.DI;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Integrity
{
    /// <summary>
    /// Injects two marked blocks into the ERP transaction-notification procedure: one calls the
    /// IntegrationBank validation procedure and one calls the BankPlus payment validation
    /// procedure.
    /// </summary>
    public class TransNotificationUpdate
    {
        private static readonly string ProcName = AlterProcedure.SpNames.TransNotification; 
        private readonly AlterProcedure _altProc = new AlterProcedure();
        /// <summary>
        /// Exists checks only StartText, so Create also checks the BankPlus marker before
        /// skipping the update.
        /// </summary>
        private const string StartText = "--Start IntegrationBank";
        private const string EndText = "--End IntegrationBank";
        private const string BankPlusStartText = "--Start BankPlus";
        private const string BankPlusEndText = "--End BankPlus";

        private string _dbName;
        private string _settingTable;
        private string _billOfExchangeTable;
        private string _billOfExchangeInstallmentTable;
        private string _companyLocalTable;
        private string _procedureName;
        private string _procedurePagamentoInternacional;

        public bool Exists(string pCompanyDb)
        {
            return _altProc.Exists(ProcName, pCompanyDb, StartText);
        }

        public void Update(string pCompanyDb)
        {
            bool ehCloud = Connection.Instance.ConnectionParameter.IsHostedEnvironment;
            bool isHana = Connection.Instance.IsHana;

            // In the hosted environment the validation procedure lives in the company database
            // itself. Otherwise it lives in the MeldeVel database, and calls are qualified with
            // that name.
            _dbName = ehCloud ? pCompanyDb : new DbMeldeVel().DataBaseName; // no cloud o nomedobanco é o mesmo da tabela
            _settingTable = DataBaseConstants.ObterPrefixoDeTabelaCobranca("Setting");
            _billOfExchangeTable = DataBaseConstants.ObterPrefixoDeTabelaCobranca("BillOfExchange");
            _billOfExchangeInstallmentTable = DataBaseConstants.ObterPrefixoDeTabelaCobranca("BillOfExchangeInstallment");
            _companyLocalTable = DataBaseConstants.ObterPrefixoDeTabelaCobranca("CompanyLocal");

            _procedureName = DataBaseConstants.ObterPrefixoDaMigrationCobranca("TransNotificationValidateMeldeVel");

            // The builders read the table and procedure names set above, so those assignments must
            // stay before this call.
            var procedure = (isHana) ? ObterProcedureHana(ehCloud) : ObterProcedureSqlServer(ehCloud);
            // The HANA block selects into companyDbMeldeVel, so the variable is declared in the
            // procedure first. The SQL Server block declares its own.
            if (isHana) _altProc.AddVariablesToHanaProcedure(ProcName, pCompanyDb, new[] { "companyDbMeldeVel nvarchar(128)" }); 
            _altProc.UpdateProc(ProcName, pCompanyDb, StartText, EndText, new StringBuilder (procedure));

            // This is set only here, after the first block is written. Both payment builders below
            // read it.
            _procedurePagamentoInternacional = DataBaseConstants.PrefixoDeTabela("TransacaoValidacaoPagamentoBankPlus");

            var procedurePagamento = (isHana) ? ObterProcedurePagamentoHana(ehCloud) : ObterProcedurePagamentoSqlServer(ehCloud);
            if (isHana) _altProc.AddVariablesToHanaProcedure(ProcName, pCompanyDb, new[] { "companyDbMeldeVel nvarchar(128)" }); 
            _altProc.UpdateProc(ProcName, pCompanyDb, BankPlusStartText, BankPlusEndText, new StringBuilder (procedurePagamento));
        }

        private string ObterProcedureSqlServer(bool ehCloud)
        {
            var sbSql = new StringBuilder();
            sbSql.AppendLine("DECLARE @companyDbMeldeVel nvarchar(128)");
            // DB_NAME() is evaluated when the notification runs, so the company database is taken
            // at run time.
            sbSql.AppendLine("SET @companyDbMeldeVel =  (SELECT DB_NAME())");

            // Hosted: an unqualified call, with the company database passed twice. Otherwise: a
            // call qualified with the MeldeVel database, whose name is also the first argument.
            // error and error_message are OUTPUT so the result reaches the notification procedure.
            var comando = ehCloud
                ? "EXEC [" + _procedureName + "] @companyDbMeldeVel, @companyDbMeldeVel, '" + _settingTable + "', '" + _billOfExchangeTable + "', '" + _billOfExchangeInstallmentTable + "', '" + _companyLocalTable + "', @object_type, @transaction_type, @list_of_cols_val_tab_del, @error OUTPUT, @error_message OUTPUT"
                : "EXEC [" + _dbName + "]..[" + _procedureName + "] '" + _dbName + "', @companyDbMeldeVel, '" + _settingTable + "', '" + _billOfExchangeTable + "', '" + _billOfExchangeInstallmentTable + "', '" + _companyLocalTable + "', @object_type, @transaction_type, @list_of_cols_val_tab_del, @error OUTPUT, @error_message OUTPUT";
                
            sbSql.AppendLine(comando);            
            return sbSql.ToString();
        }

        private string ObterProcedureHana(bool ehCloud)
        {
            var sbSql = new StringBuilder();
            sbSql.AppendLine("SELECT CURRENT_SCHEMA INTO companyDbMeldeVel FROM DUMMY;");

            var comando = ehCloud
                    ? "Call \"" + _procedureName + "\"(companyDbMeldeVel, companyDbMeldeVel, '" + _settingTable + "', '" + _billOfExchangeTable + "', '" + _billOfExchangeInstallmentTable + "', '" + _companyLocalTable + "', object_type, transaction_type, list_of_cols_val_tab_del, error, error_message);"
                    : "Call \"" + _dbName + "\".\"" + _procedureName + "\"('" + _dbName + "', companyDbMeldeVel, '" + _settingTable + "', '" + _billOfExchangeTable + "', '" + _billOfExchangeInstallmentTable + "', '" + _companyLocalTable + "', object_type, transaction_type, list_of_cols_val_tab_del, error, error_message);";

            sbSql.AppendLine(comando);
            return sbSql.ToString();
        }

        private string ObterProcedurePagamentoSqlServer(bool ehCloud)
        {
            var sbSql = new StringBuilder();
            sbSql.AppendLine("DECLARE @BancoDeDados nvarchar(128)");
            sbSql.AppendLine("SET @BancoDeDados =  (SELECT DB_NAME())");

            var comando = "EXEC ["+ _procedurePagamentoInternacional + "] @BancoDeDados, @object_type, @transaction_type, @list_of_cols_val_tab_del, @error OUTPUT, @error_message OUTPUT";

            sbSql.AppendLine(comando);
            return sbSql.ToString();
        }

        private string ObterProcedurePagamentoHana(bool ehCloud)
        {
            var sbSql = new StringBuilder();

            // This HANA block reads companyDbMeldeVel without assigning it. The value comes from
            // the SELECT in the IntegrationBank block.
            var comando =  "Call \"" + _procedurePagamentoInternacional + "\"(companyDbMeldeVel, object_type, transaction_type, list_of_cols_val_tab_del, error, error_message);";

            sbSql.AppendLine(comando);
            return sbSql.ToString();
        }


        public void Create(string pCompanyDb)
        {
            if (!Exists(pCompanyDb) || !_altProc.Exists(ProcName, pCompanyDb, BankPlusStartText))
                Update(pCompanyDb);
        }
    }
}
