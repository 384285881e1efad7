/*
 * Creates the stored procedure ValidacaoGeracaoPrevisaoPagamento on SQL Server or on HANA. Up
 * fetches one CREATE PROCEDURE script per dialect and replaces the placeholder token with the
 * prefixed procedure name. Each script runs only when the target database matches its dialect.
 * Both procedures take a document type and an entry number, build a query string and execute it
 * dynamically. The query returns one row whose Mensagem column holds a single space.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221118141901, "Recriação da procedure [ValidacaoGeracaoPrevisaoPagamento]")]
    public class _20221118141901_Criacao_Procedure_ValidacaoGeracaoPrevisaoPagamento : Migration
    {
        #region Campos
        /// <summary>
        /// The field is public and static, so other code can refer to the same prefixed procedure
        /// name. It is computed once, when the type is initialized.
        /// </summary>
        public static readonly string ProcedureNome = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ValidacaoGeracaoPrevisaoPagamento");
        #endregion

        #region Métodos
        public override void Up()
        {
            // Replace swaps every occurrence of nomeDaProcedure, so that token must not appear
            // anywhere else in either script.
            var hana = ObterScriptHana().Replace("nomeDaProcedure", ProcedureNome);
            var sql  = ObterScriptSql().Replace("nomeDaProcedure", ProcedureNome);
            // IfDatabase filters by provider, so only the matching Execute.Sql runs, even though
            // both scripts are built.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
           .Execute
           .Sql(sql);

             IfDatabase(ConstantesDoBancoDados.HanaForMigration)
           .Execute
           .Sql(hana);
        }

        private String ObterScriptHana()
        {
            // This is the HANA dialect. The name is in double quotes and the body is SQLSCRIPT
            // with invoker security. EXECUTE IMMEDIATE runs the query, which selects from dummy.
            var hana = @"
                            -- =============================================
                            --Author:		Joana Ribeiro
                            -- Create date: 18 / 11 / 2022
                            -- Description: Executa validações no processamento de geração de previsão de pagamento
                            -- =============================================

                            CREATE PROCEDURE ""nomeDaProcedure"" 
                                            (in pDocType nvarchar(50),
                                            in pDocEntry int
                                            )

                                        LANGUAGE SQLSCRIPT
                                        SQL SECURITY INVOKER
                                            AS
                                        BEGIN

                                            Declare query nvarchar(1000);

                                        query:= 'Select '' '' as ""Mensagem"" FROM dummy ';

                                        EXECUTE IMMEDIATE query;

                                        END; ";

            return hana;
        }

        private String ObterScriptSql()
        {
            // This is the T-SQL dialect. The name sits in brackets under dbo. The doubled quotes
            // inside the literal yield a single space, and the query text is printed before exec
            // runs it.
            var sql = @"-- =============================================
                               --Author:		Joana Ribeiro
                               -- Create date: 18 / 11 / 2022
                               -- Description: Executa validações no processamento de geração de previsão de pagamento
                                -- =============================================
                                CREATE PROCEDURE [dbo].[nomeDaProcedure]
                                @pDocType nvarchar(50),
                                @pDocEntry int

                                AS
                                BEGIN
	                                
                                Declare @query nvarchar(max)

                                Set @query = '
                                Select '' '' as Mensagem '
	                                
	                                
		                                
                                print @query
                                exec (@query)

                                END";

            return sql;
        }

        public override void Down()
        {
        }
        #endregion
    }
}
