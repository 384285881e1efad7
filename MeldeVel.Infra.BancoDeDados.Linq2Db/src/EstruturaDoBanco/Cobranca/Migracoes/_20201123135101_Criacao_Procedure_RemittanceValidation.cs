/*
 * Installs a stored procedure on whichever of SQL Server or HANA the migration runs against; it
 * takes a company database name and a remittance id. Both script bodies are kept as text
 * containing the placeholder nomeDaProcedure, which Up replaces with the prefixed procedure name
 * before running them. As written, each version builds a dynamic query that returns one row whose
 * Mensagem column holds a single space, and neither version reads its parameters.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20201123135101, "Recriação da procedure [TransNotificationValidateMeldeVel]")]
    public class _20201123135101_Criacao_Procedure_RemittanceValidation : Migration
    {
        /// <summary>
        /// Public and static so the prefixed name can be read without an instance; it is built with
        /// PrefixoDaMigrationCobranca, not the PrefixoDaCobranca used for table names.
        /// </summary>
        public static readonly string ProcedureNome = "RemittanceValitation".PrefixoDaMigrationCobranca();

        public override void Up()
        {
            // Replace swaps every occurrence of the placeholder. The HANA script wraps the name in
            // double quotes, so its exact case is kept, while the SQL Server script puts it in
            // brackets under dbo.
            var scriptProcedureParaHana = ObterScriptHana().Replace("nomeDaProcedure", ProcedureNome);
            var scriptProcedureParaMsSQL = ObterScriptSql().Replace("nomeDaProcedure", ProcedureNome);

            // Only the IfDatabase branch that matches the current provider runs, so each database
            // receives only the script written in its own dialect.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(scriptProcedureParaMsSQL);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(scriptProcedureParaHana);
        }




        /// <summary>
        /// This is the SQLScript body: SQL SECURITY INVOKER runs it with the caller's rights, and
        /// the query selects from dummy, HANA's one-row table, to supply the FROM clause HANA
        /// requires.
        /// </summary>
        private string ObterScriptHana()
        {

            string ScriptHana = @"-- =============================================
                            --Author:		Fulano Exemplo
                            -- Create date: 23 / 11 / 2020
                            -- Description: Executa validações no processamento de Remessa de Cobrança
                            -- =============================================

                            CREATE PROCEDURE ""nomeDaProcedure"" 
                                            (in pCompanyDb nvarchar(128),
                                            in pRemittanceId int
                                            )

                                        LANGUAGE SQLSCRIPT
                                        SQL SECURITY INVOKER
                                            AS
                                        BEGIN

                                            Declare query nvarchar(1000);

                                        query:= 'Select '' '' as ""Mensagem"" FROM dummy ';

                                        EXECUTE IMMEDIATE query;

                                        END; ";

            return ScriptHana;
        }

        /// <summary>
        /// This is the T-SQL body: print writes the dynamic query to the messages output before
        /// exec runs it.
        /// </summary>
        private string ObterScriptSql()
        {
            string ScriptSql = @"-- =============================================
                                --Author:		Fulano Exemplo
                                -- Create date: 23 / 11 / 2020
                                -- Description: Executa validações no processamento de Remessa de Cobrança
                                -- =============================================
                                CREATE PROCEDURE [dbo].[nomeDaProcedure]
                                @pCompanyDb nvarchar(128),
                                @pRemittanceId int

                                AS
                                BEGIN
	                                
                                Declare @query nvarchar(max)

                                Set @query = '
                                Select '' '' as Mensagem '
	                                
	                                
		                                
                                print @query
                                exec (@query)

                                END";

            return ScriptSql;
        }


        public override void Down()
        {
        }
    }
}
