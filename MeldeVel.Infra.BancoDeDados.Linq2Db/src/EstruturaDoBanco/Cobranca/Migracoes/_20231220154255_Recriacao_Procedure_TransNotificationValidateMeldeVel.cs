/*
 * Replaces a stored procedure with a new definition, as a FluentMigrator migration, on whichever
 * of HANA or SQL Server is active. Up first drops the existing procedure under the name held in
 * _procedureNome. It then builds one CREATE PROCEDURE text per engine and runs only the one that
 * matches the current processor. When called, either procedure handles a transaction of type 'A'
 * for any object type other than '24'. It counts the linked rows of the bill-of-exchange table
 * whose Status is not 4, 5 or 12. If that count and the EnableNoteReturnLock setting are both
 * above 0, it returns error 1 and a message through its output parameters.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number and records the
    /// number once Up succeeds, so Up runs only on databases where this version is not yet
    /// recorded. The description text is stored alongside the version and does not affect what
    /// runs.
    /// </summary>
    [Migration(20231220154255, "Alteração da procedure [TransNotificationValidateMeldeVel] verificando se o pObject_type e diferente de 24")]
    public class _20231220154255_Recriacao_Procedure_TransNotificationValidateMeldeVel : Migration
    {
        /// <summary>
        /// Static and computed once from the base name through the prefix helper, so both DROP
        /// statements and both CREATE texts use the same name. The C# Replace at the end of
        /// ObterQueryHana and ObterQuerySql puts this value in place of the {nomeProcedure} token.
        /// The HANA text wraps the name in double quotes, while the SQL Server text uses it bare,
        /// matching the two DROP statements in Up.
        /// </summary>
        public static readonly string _procedureNome = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaMigrationCobranca("TransNotificationValidateMeldeVel");

        /// <summary>
        /// Nothing runs inside this method; FluentMigrator collects the expressions and executes
        /// them in the order they were added, so for each engine the DROP comes before the CREATE.
        /// Each IfDatabase filter keeps only the expressions for the active processor, so one
        /// engine gets two statements and the other pair is skipped. The procedure must already
        /// exist. Neither DROP uses IF EXISTS, so on a database without it the first statement
        /// fails and the CREATE is never reached.
        /// </summary>
        public override void Up()
        {
            // SQL Server form: the name goes in without quoting, so whatever the prefix helper
            // returns must parse as an identifier as it is. The CREATE in ObterQuerySql uses the
            // same bare form, so both statements refer to one object.
            IfDatabase(new[] { ConstantesDoBancoDados.SqlServerForMigration }).Execute.Sql($"DROP PROCEDURE {_procedureNome}");
            // HANA form: the double quotes make HANA match the name exactly, case included. The
            // CREATE in ObterQueryHana quotes the name the same way, so the drop and the create
            // refer to the same object.
            IfDatabase(new[] { ConstantesDoBancoDados.HanaForMigration }).Execute.Sql($"DROP PROCEDURE \"{_procedureNome}\"");


            // ObterQueryHana returns the procedure text with only the name filled in; tokens such
            // as {DbName} and {CompanyDb} stay in the body and the procedure replaces them with
            // its parameters on every call. For object type '14', the procedure first counts
            // matches through INV1/INV6. If that count is 0, it replaces every 'INV' with 'DPI' in
            // the untouched template copy and counts again into the same temporary table. Example:
            // the first pass gives 0 and the second gives 2, so MAX picks 2. With the lock flag at
            // 1, the call ends with pErrorId = 1.
            string query_hana = ObterQueryHana();
            // Both texts are built whatever the engine is, since building them is only string
            // work. In the SQL Server procedure, COL_LENGTH yields NULL when EnableNoteReturnLock
            // is missing, so the > 0 test fails and @BloqueiaDevolucaoNota keeps its default of 1.
            // When the column is present, sp_executesql reads it into that variable through an
            // output parameter. The key in @list_of_cols_val_tab_del is pasted unquoted after
            // 'DocEntry =', so a value of 57 yields 'DocEntry = 57'. It therefore has to be a
            // single bare number.
            string query_sql = ObterQuerySql();

            // Only one of these two lines takes effect on a given database, so their order
            // relative to each other does not matter. Each must come after its engine's DROP
            // above, because CREATE PROCEDURE fails while the name is still taken.
            IfDatabase(new[] { ConstantesDoBancoDados.HanaForMigration }).Execute.Sql(query_hana);
            // The SQL Server text is sent as one statement. CREATE PROCEDURE has to be the first
            // statement of its batch, which holds here because the lines before it in the string
            // are only -- comments.
            IfDatabase(new[] { ConstantesDoBancoDados.SqlServerForMigration }).Execute.Sql(query_sql);
        }

        /// <summary>
        /// Builds the HANA SQLScript procedure; each "" in this verbatim C# string becomes one
        /// double quote in the SQL, and SQL SECURITY INVOKER runs the procedure with the caller's
        /// privileges. A non-zero pErrorId on entry returns at once and keeps the earlier error.
        /// The lock flag starts at 1 and is overwritten only when SYS.TABLE_COLUMNS lists the
        /// column in the settings table. Each dynamic query is written with brackets and has its
        /// tokens replaced. It is then translated: brackets become double quotes, WITH (NOLOCK) is
        /// removed, IsNull becomes IfNull and '..' becomes '.'. EXECUTE IMMEDIATE writes the count
        /// to a local temporary table, which is read with SELECT INTO and then dropped.
        /// </summary>
        private string ObterQueryHana() => @"
-- =============================================
-- Author: João Exemplo
-- Create date: 09/03/2021
-- Update date: 14/03/2023
-- Description:	Verificar cancelamento de nota com boleto vinculado 
-- =============================================
CREATE PROCEDURE ""{nomeProcedure}""(
                        	IN pDbName NVARCHAR(50),
                        	IN pCompanyDb NVARCHAR(50),
                        	IN pSettingTable NVARCHAR(50),
                        	IN pBillOfExchangeTablee NVARCHAR(50),
                        	IN pBillOfExchangeInstallmentTable NVARCHAR(50),
                        	IN pCompanyLocalTable NVARCHAR(50),
                        	IN pObject_type NVARCHAR(30),
                        	IN pTransaction_type NVARCHAR(1),
                        	IN pList_of_cols_val_tab_del NVARCHAR(255),
                        	INOUT pErrorId INT,	
                        	INOUT pErrorMessage NVARCHAR(5000)
                        )
                        LANGUAGE SQLSCRIPT
                        SQL SECURITY INVOKER
                        AS
                        
                             oBJTYPE_FOR_INVOICES NVARCHAR(20);
                             oBJTYPE_FOR_CREDITNOTES NVARCHAR(20);
                             oBJTYPE_FOR_RETURN_REQUEST NVARCHAR(20);
                             transaction_type_add NVARCHAR(1);
                             oBJTYPE_FOR_LCM NVARCHAR(20);
                        
                        BEGIN

							DECLARE columnEnableNoteReturnLock NVARCHAR(20);
							DECLARE quantityBoeOpens int;
							DECLARE COLUMN_EXISTS INT;
                        	DECLARE bloqueiaDevolucaoNota int;
							DECLARE Query_Boe_Opens NVARCHAR(80000);
                            DECLARE Query_Boe_Opens_Temp NVARCHAR(80000);
							DECLARE DinamicSql NVARCHAR(5000);
							DECLARE query_column_exists nvarchar(5000);
							DECLARE mensagem_documento nvarchar(500);
							
							mensagem_documento = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.';
							
							IF (pErrorId <> 0)
                            THEN 
                                RETURN;
                            END IF;

                            IF(:pObject_type = '14' OR :pObject_type = '13' OR :pObject_type = '234000031' OR :pObject_type = '30' OR :pObject_type <> '24')
							THEN 
                        	
                        	    bloqueiaDevolucaoNota = 1;
                        	    quantityBoeOpens = 0;
                                oBJTYPE_FOR_INVOICES = '13';
                                oBJTYPE_FOR_CREDITNOTES = '14';
                                oBJTYPE_FOR_RETURN_REQUEST = '234000031';
                                transaction_type_add = 'A';
                                oBJTYPE_FOR_LCM = '30';
                            
							
							    columnEnableNoteReturnLock = 'EnableNoteReturnLock';
							    CREATE LOCAL TEMPORARY TABLE #tableTemp (""ColumnExists"" int);
							 
                        	 
                        	    query_column_exists = 'INSERT INTO #tableTemp SELECT count(*) AS [ColumnExists] FROM SYS.TABLE_COLUMNS
                        
                                                                             WHERE[COLUMN_NAME] = ''{columnEnableNoteReturnLock}'' 
                                                                             and[SCHEMA_NAME] = ''{DbName}'' 
                                                                             and[TABLE_NAME] = ''{SettingTable}''';

							    query_column_exists = REPLACE(query_column_exists, '{DbName}', pDbName);
                                query_column_exists = REPLACE(query_column_exists, '{SettingTable}', pSettingTable);
                                query_column_exists = REPLACE(query_column_exists, '{columnEnableNoteReturnLock}', columnEnableNoteReturnLock);
                                query_column_exists = REPLACE(query_column_exists, '[','""');
                                query_column_exists = REPLACE(query_column_exists, ']','""');

                                EXECUTE immediate query_column_exists;

							    SELECT ""ColumnExists"" INTO COLUMN_EXISTS FROM #tableTemp;

							    DROP TABLE #tableTemp;	

                        
                        	    IF(COLUMN_EXISTS > 0)
                                THEN
                                    CREATE LOCAL TEMPORARY TABLE #tableTemp2 (""bloqueiaDevolucaoNota"" int);
							 
                                    DinamicSql = 'INSERT INTO #tableTemp2 SELECT 
                                                                                 [EnableNoteReturnLock] AS[bloqueiaDevolucaoNota]
                                                                               FROM
                                                                                 [{DbName}].[{SettingTable}]';

							 	    DinamicSql = REPLACE(DinamicSql, '{DbName}', pDbName);
                                    DinamicSql = REPLACE(DinamicSql, '{SettingTable}', pSettingTable);
                                    DinamicSql = REPLACE(DinamicSql, '[','""');
                                    DinamicSql = REPLACE(DinamicSql, ']','""');


                                    EXECUTE immediate DinamicSql;
                        		
                        		    SELECT ""bloqueiaDevolucaoNota"" INTO bloqueiaDevolucaoNota FROM #tableTemp2;
                        		    DROP TABLE #tableTemp2;	
                        
                        
                                END IF;

							    IF(pObject_type = oBJTYPE_FOR_INVOICES AND pTransaction_type = transaction_type_add)
                                THEN
                                    CREATE LOCAL TEMPORARY TABLE #tableTempQuantityBoeOpens1 (""QuantityBoeOpens"" int);
                                    Query_Boe_Opens = 'INSERT INTO #tableTempQuantityBoeOpens1 SELECT	 Count(''A'') AS [QuantityBoeOpens]
                        
                                                                                        FROM
                                                                                           [{CompanyDb}].[INV1]
                                                                                           invNota
                                                                                           INNER JOIN[{CompanyDb}].[INV6] parcelaNota On parcelaNota.[DocEntry] = invNota.[DocEntry]
                                                                                           INNER JOIN[{CompanyDb}].[INV1]
                                                                                           invCancel On(invCancel.[BaseEntry] = invNota.[DocEntry]

                                                                                                                                      And invCancel.[BaseType] = invNota.[ObjType]

                                                                                                                                      And invCancel.[BaseLine] = invNota.[LineNum])


                                                                                            INNER JOIN(
                                                                                                        (SELECT CAST(IFNULL(T1_0.[ID], 0) AS INT) AS[ID],
                        			                                                                           T1_0.[OurNumber],
                        			                                                                           T1_0.[Comments],
                        			                                                                           T1_0.[ControlKey], 
                        			                                                                           T1_0.[ContractBank],
                        			                                                                           T1_0.[DocEntry],
                        			                                                                           T1_0.[InstallmentID],
                        			                                                                           T1_0.[CompanyID],
                        			                                                                           T1_0.[Status],
                        			                                                                           T1_0.[Situation],
                        			                                                                           T1_0.[ModeId],
                        			                                                                           T1_0.[IsInstGrouped],
                        			                                                                           T1_0.[DocType]
                                                                                                            FROM[{DbName}].[{BillOfExchangeTablee}] T1_0

                                                                                                            UNION ALL

                                                                                                      SELECT CAST(IFNULL(T1_1.[Id], 0) AS INT) AS[ID],
                        			                                                                           	T1_0.[OurNumber],
                        			                                                                         		T1_0.[Comments],
                        			                                                                         		T1_0.[ControlKey], 
                        			                                                                         		T1_0.[ContractBank],
                        			                                                                         		T1_1.[DocEntry],
                        			                                                                         		T1_1.[InstallmentId],
                        			                                                                         		T1_0.[CompanyID],
                        			                                                                         		T1_0.[Status],
                        			                                                                         		T1_0.[Situation],
                        			                                                                         		T1_0.[ModeId],
                        			                                                                         		T1_0.[IsInstGrouped],
                        			                                                                         		T1_1.[DocType]
                                                                                                              FROM[{DbName}].[{BillOfExchangeTablee}] T1_0
                                                                                                             INNER JOIN[{DbName}].[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID]) 
                                                                                                              ) boletos ON(parcelaNota.[DocEntry] = boletos.[DocEntry]
                                                                                                              AND parcelaNota.[ObjType] = boletos.[DocType]
                                                                                                              AND parcelaNota.[InstlmntID] = boletos.[InstallmentID])


                                                                                                              INNER JOIN[{DbName}].[{companyLocalTable}] empresa ON boletos.[CompanyID] = empresa.[Id]
                                                                                                                   WHERE empresa.[CompanyDb] = ''{CompanyDb}''
                        			                                                                    	        AND boletos.[Status] not in(4, 5, 12)
                                                                                                                    AND invCancel.[DocEntry] = {list_of_cols_val_tab_del}';
                        
                        
								    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', pDbName);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', pSettingTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', pBillOfExchangeInstallmentTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', pCompanyLocalTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', pCompanyDb);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
							 	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'WITH (NOLOCK)','');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'IsNull','IfNull');
                               	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '..','.');
                                 
                                    EXECUTE immediate Query_Boe_Opens;

							 	    SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens1;
							 	    DROP TABLE #tableTempQuantityBoeOpens1;
							 
                                END IF;

							    IF(pObject_type = oBJTYPE_FOR_CREDITNOTES AND pTransaction_type = transaction_type_add)
                                THEN
                                    CREATE LOCAL TEMPORARY TABLE #tableTempQuantityBoeOpens2 (""QuantityBoeOpens"" int);
                        
                                    Query_Boe_Opens = 'INSERT INTO #tableTempQuantityBoeOpens2 SELECT

                                                         Count(''A'') AS[QuantityBoeOpens]

                                                      FROM
                                                       [{CompanyDb}].[RIN1] notaDeDevolucao
                                                       INNER JOIN[{CompanyDb}].[ORIN] cabecalhoNotaDevolucao On notaDeDevolucao.[DocEntry] = cabecalhoNotaDevolucao.[DocEntry]
                                                       INNER JOIN[{CompanyDb}].[INV1]   notaFiscal ON(notaDeDevolucao.[BaseEntry] = notaFiscal.[DocEntry]
                                                       AND notaDeDevolucao.[BaseLine]  = notaFiscal.[LineNum]
                                                       AND notaDeDevolucao.[BaseType]  = notaFiscal.[ObjType])
                                                       INNER JOIN[{CompanyDb}].[INV6] parcelasNotaFiscal ON notaFiscal.[DocEntry] = parcelasNotaFiscal.[DocEntry]
                                                       INNER JOIN((SELECT CAST(IFNULL(T1_0.[ID], 0) AS INT) AS[ID],
                        			            			                                T1_0.[OurNumber],
                        			            			                                T1_0.[Comments],
                        			            			                                T1_0.[ControlKey], 
                        			            			                                T1_0.[ContractBank],
                        			            			                                T1_0.[DocEntry],
                        			            			                                T1_0.[InstallmentID],
                        			            			                                T1_0.[CompanyID],
                        			            			                                T1_0.[Status],
                        			            			                                T1_0.[Situation],
                        			            			                                T1_0.[ModeId],
                        			            			                                T1_0.[IsInstGrouped],
                        			            			                                T1_0.[DocType]
                                                                                        FROM[{DbName}].[{BillOfExchangeTablee}] T1_0

                                                                                      UNION ALL

                                                                                      SELECT CAST(IFNULL(T1_1.[Id], 0) AS INT) AS[ID],
                        			            								T1_0.[OurNumber],
                        			            								T1_0.[Comments],
                        			            								T1_0.[ControlKey], 
                        			            								T1_0.[ContractBank],
                        			            								T1_1.[DocEntry],
                        			            								T1_1.[InstallmentId] ,
                        			            								T1_0.[CompanyID],
                        			            								T1_0.[Status],
                        			            								T1_0.[Situation],
                        			            								T1_0.[ModeId],
                        			            								T1_0.[IsInstGrouped],
                        			            								T1_1.[DocType]
                                                                                        FROM[{DbName}].[{BillOfExchangeTablee}] T1_0
                                                                                      INNER JOIN[{DbName}].[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID])
                                                                                       ) boletos ON parcelasNotaFiscal.[DocEntry] = boletos.[DocEntry]
                                                                                       AND parcelasNotaFiscal.[ObjType] = boletos.[DocType]
                                                                                       AND parcelasNotaFiscal.[InstlmntID] = boletos.[InstallmentID]
                                                                                       INNER JOIN[{DbName}].[{companyLocalTable}] empresas ON boletos.[CompanyID] = empresas.[Id]
                                                                                          WHERE empresas.[CompanyDb] = ''{CompanyDb}''
                        						                        AND boletos.[Status] not in(4, 5, 12)
                                                                                            AND notaDeDevolucao.[DocEntry] = {list_of_cols_val_tab_del}';
                        
                        
                            
                                    Query_Boe_Opens_Temp = Query_Boe_Opens;
                                     
								    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', pDbName);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', pSettingTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', pBillOfExchangeInstallmentTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', pCompanyLocalTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', pCompanyDb);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
							 	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'WITH (NOLOCK)','');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'IsNull','IfNull');
                               	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '..','.');
                                
                                    EXECUTE immediate Query_Boe_Opens;

							 	    SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens2;
							 	    
                                    IF(quantityBoeOpens = 0)
                                    THEN
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, 'INV', 'DPI');
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{DbName}', pDbName);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{SettingTable}', pSettingTable);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{billOfExchangeInstallmentTable}', pBillOfExchangeInstallmentTable);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{companyLocalTable}', pCompanyLocalTable);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{CompanyDb}', pCompanyDb);
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '[','""');
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, ']','""');
							 	        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, 'WITH (NOLOCK)','');
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, 'IsNull','IfNull');
                               	        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '..','.');
                                        
                                        EXECUTE immediate Query_Boe_Opens_Temp;

							 	        SELECT MAX(""QuantityBoeOpens"") INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens2;
                                    END IF;

                                    DROP TABLE #tableTempQuantityBoeOpens2;

							    END IF;

                                IF(pObject_type = oBJTYPE_FOR_RETURN_REQUEST AND pTransaction_type = transaction_type_add)
                                THEN
                                    CREATE LOCAL TEMPORARY TABLE #tableTempQuantityBoeOpens3 (""QuantityBoeOpens"" int);
                        
                                    Query_Boe_Opens = 'INSERT INTO #tableTempQuantityBoeOpens3 SELECT

                                                         Count(''A'') AS[QuantityBoeOpens]

                                                     FROM
                                                       [{CompanyDb}].[RRR1] pedidoDeDevolucao 
                                                  		INNER JOIN [{CompanyDb}].[ORRR] cabecalhoPedidoDevolucao On pedidoDeDevolucao.[DocEntry] = cabecalhoPedidoDevolucao.[DocEntry]
                                                  		INNER JOIN [{CompanyDb}].[INV1] notaFiscal ON ( 
                                                    		pedidoDeDevolucao.[BaseEntry] = notaFiscal.[DocEntry] 
                                                   			AND pedidoDeDevolucao.[BaseLine]  = notaFiscal.[LineNum] 
                                                   			AND pedidoDeDevolucao.[BaseType]  = notaFiscal.[ObjType] 
                                                  		)
                                                       INNER JOIN[{CompanyDb}].[INV6] parcelasNotaFiscal ON notaFiscal.[DocEntry] = parcelasNotaFiscal.[DocEntry]
                                                       INNER JOIN((SELECT CAST(IFNULL(T1_0.[ID], 0) AS INT) AS[ID],
                        			            			                                T1_0.[OurNumber],
                        			            			                                T1_0.[Comments],
                        			            			                                T1_0.[ControlKey], 
                        			            			                                T1_0.[ContractBank],
                        			            			                                T1_0.[DocEntry],
                        			            			                                T1_0.[InstallmentID],
                        			            			                                T1_0.[CompanyID],
                        			            			                                T1_0.[Status],
                        			            			                                T1_0.[Situation],
                        			            			                                T1_0.[ModeId],
                        			            			                                T1_0.[IsInstGrouped],
                        			            			                                T1_0.[DocType]
                                                                                        FROM[{DbName}].[{BillOfExchangeTablee}] T1_0

                                                                                      UNION ALL

                                                                                      SELECT CAST(IFNULL(T1_1.[Id], 0) AS INT) AS[ID],
                        			            								T1_0.[OurNumber],
                        			            								T1_0.[Comments],
                        			            								T1_0.[ControlKey], 
                        			            								T1_0.[ContractBank],
                        			            								T1_1.[DocEntry],
                        			            								T1_1.[InstallmentId] ,
                        			            								T1_0.[CompanyID],
                        			            								T1_0.[Status],
                        			            								T1_0.[Situation],
                        			            								T1_0.[ModeId],
                        			            								T1_0.[IsInstGrouped],
                        			            								T1_1.[DocType]
                                                                                        FROM[{DbName}].[{BillOfExchangeTablee}] T1_0
                                                                                      INNER JOIN[{DbName}].[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID])
                                                                                       ) boletos ON parcelasNotaFiscal.[DocEntry] = boletos.[DocEntry]
                                                                                       AND parcelasNotaFiscal.[ObjType] = boletos.[DocType]
                                                                                       AND parcelasNotaFiscal.[InstlmntID] = boletos.[InstallmentID]
                                                                                       INNER JOIN[{DbName}].[{companyLocalTable}] empresas ON boletos.[CompanyID] = empresas.[Id]
                                                                                          WHERE empresas.[CompanyDb] = ''{CompanyDb}''
                        						                                        AND boletos.[Status] not in(4, 5, 12)
                                                                                            AND pedidoDeDevolucao.[DocEntry] = {list_of_cols_val_tab_del}';
                        
                        
                            
								    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', pDbName);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', pSettingTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', pBillOfExchangeInstallmentTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', pCompanyLocalTable);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', pCompanyDb);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
							 	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'WITH (NOLOCK)','');
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'IsNull','IfNull');
                               	    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '..','.');
                                
                                    EXECUTE immediate Query_Boe_Opens;

							 	    SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens3;
							 	    DROP TABLE #tableTempQuantityBoeOpens3;

							    END IF;

							   IF(pObject_type = oBJTYPE_FOR_LCM AND pTransaction_type = transaction_type_add)
							   THEN 
							   		CREATE LOCAL TEMPORARY TABLE #tableTempQuantityBoeOpens4 (""QuantityBoeOpens"" int);
                        
                                    Query_Boe_Opens = 'INSERT INTO #tableTempQuantityBoeOpens4 SELECT 
																COUNT (*) AS QuantityBoeOpens
															 FROM
																""{DbName}"".""{BillOfExchangeTablee}"" ""boleto""
															 WHERE ""boleto"".""DocEntry"" = (SELECT MAX(""StornoToTr"") FROM ""{CompanyDb}"".""OJDT"" T1 WHERE T1.""TransId"" = {list_of_cols_val_tab_del})
                                                             AND ""boleto"".""Status"" not in(4, 5, 12)';
                        
                        
                                    Query_Boe_Opens_Temp = Query_Boe_Opens;                                

								    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', pDbName);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                    Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', pCompanyDb);
                                
                                    EXECUTE immediate Query_Boe_Opens;

							 	    SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens4;

                                    IF(quantityBoeOpens = 0)
                                    THEN
                                        Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{DbName}', pDbName);
		                                Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
		                                Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
		                                Query_Boe_Opens_Temp = REPLACE(Query_Boe_Opens_Temp, '{CompanyDb}', pCompanyDb);
                                        
                                        EXECUTE immediate Query_Boe_Opens_Temp;

							 	        SELECT MAX(""QuantityBoeOpens"") INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens4;
                                    END IF;

							 	    DROP TABLE #tableTempQuantityBoeOpens4;
							 	   	mensagem_documento = 'Há Boletos NÃO CANCELADOS vinculados ao Lançamento Contábil que está sendo cancelado.';
							   END IF;

							    IF(IFNULL(quantityBoeOpens, 0) > 0 AND IFNULL(bloqueiaDevolucaoNota, 0) > 0)
                        	    THEN
                                    pErrorId = 1;
                                    pErrorMessage = mensagem_documento;
                                   END IF;
                            END IF;

END".Replace("{nomeProcedure}", _procedureNome);

        private string ObterQuerySql() => @"
-- =============================================
-- Author: João Exemplo
-- Create date: 09/03/2021
-- Update date: 14/03/2023
-- Description:	Verificar cancelamento de nota com boleto vinculado 
-- =============================================
CREATE PROCEDURE {nomeProcedure}
                        	@DbName NVARCHAR(50),
                        	@CompanyDb NVARCHAR(50),
                        	@SettingTable NVARCHAR(50),
                        	@BillOfExchangeTablee NVARCHAR(50),
                        	@billOfExchangeInstallmentTable NVARCHAR(50),
                        	@companyLocalTable NVARCHAR(50),
                        	@object_type NVARCHAR(30),
                        	@transaction_type nchar(1),
                        	@list_of_cols_val_tab_del nvarchar(255),
                        	@errorId int output,	
                        	@errorMessage nvarchar(max) output
                        AS
                        BEGIN

                            IF(@errorId <> 0)
                                RETURN;

                            IF(@object_type = '14' OR @object_type = '13' OR @object_type = '234000031' OR @object_type = '30' OR @object_type <> '24')
                            BEGIN
								

                        	    DECLARE @transaction_type_add NVARCHAR(1);
							    DECLARE @OBJTYPE_FOR_INVOICES NVARCHAR(20);
							    DECLARE @OBJTYPE_FOR_CREDITNOTES NVARCHAR(20);
                                DECLARE @OBJTYPE_FOR_RETURN_REQUEST NVARCHAR(20);
                                DECLARE @quantityBoeOpens int;
                        	    DECLARE @columnEnableNoteReturnLock NVARCHAR(20);
							    DECLARE @Query_Boe_Opens NVARCHAR(max);
                                DECLARE @Query_Boe_Opens_Temp NVARCHAR(max); 
							    DECLARE @BloqueiaDevolucaoNota int = 1;
								DECLARE @OBJTYPE_FOR_LCM NVARCHAR(20);
								DECLARE @mensagem_documento NVARCHAR(500);

                           
                            
							    SET @quantityBoeOpens = 0;
							    SET @OBJTYPE_FOR_CREDITNOTES = '14';
                                SET @OBJTYPE_FOR_INVOICES = '13';
                                SET @OBJTYPE_FOR_RETURN_REQUEST = '234000031'
							    SET @transaction_type_add = 'A';
								SET @OBJTYPE_FOR_LCM = '30';
								SET @mensagem_documento = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.';


							    SET @columnEnableNoteReturnLock = 'EnableNoteReturnLock';
                        
                                DECLARE @COLUMN_EXISTS INT;
							    DECLARE @Table_Setting nvarchar(200) = '['+@DbName+']..['+@SettingTable+']';

							    SET @COLUMN_EXISTS =  COL_LENGTH(@Table_Setting, @columnEnableNoteReturnLock);
                        
                                IF(@COLUMN_EXISTS > 0)
                                BEGIN
                                     DECLARE @DinamicSql  NVARCHAR(300);
                                     SET     @DinamicSql = 'SELECT 
                                      				 @BloqueiaDevolucaoNota=[EnableNoteReturnLock]
                                      				  FROM 
                                      					[{DbName}]..[{SettingTable}] '
                        
                        
								  SET @DinamicSql = REPLACE(@DinamicSql, '{DbName}', @DbName)
								  SET @DinamicSql = REPLACE(@DinamicSql, '{SettingTable}', @SettingTable)
                        
                                      exec sp_executesql @DinamicSql, N'@BloqueiaDevolucaoNota int out', @BloqueiaDevolucaoNota out			
                        
                                END

							    IF @object_type = @OBJTYPE_FOR_INVOICES AND @transaction_type = @transaction_type_add
                                BEGIN
								    DECLARE @tableTempQuantityBoeOpens1 table(QuantityBoeOpens int);
								    SET @Query_Boe_Opens =  'Select 
                                                   Count(''A'') AS QuantityBoeOpens 
                                                 From 
                                                  [{CompanyDb}]..[INV1] invNota
                                                  Inner JOIN [{CompanyDb}]..[INV6] parcelasNotaFiscal On parcelasNotaFiscal.[DocEntry] = invNota.[DocEntry]
                                                  INNER JOIN [{CompanyDb}]..[INV1] invCancel On (
                                                                 invCancel.[BaseEntry] = invNota.[DocEntry] 
                                                             And invCancel.[BaseType] = invNota.[ObjType] 
                                                             And invCancel.[BaseLine] = invNota.[LineNum]
                                                         )
                                                  INNER JOIN (
                                                   SELECT ID = convert(int, T1_0.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_0.[DocEntry],
                                    	                T1_0.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_0.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                        
                                                   UNION ALL
                        
                                                   SELECT ID = convert(int, T1_1.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_1.[DocEntry],
                                    	                T1_1.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_1.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                                                   INNER JOIN [{DbName}]..[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID]
                                                  ) boletos ON 
                                    	                parcelasNotaFiscal.[DocEntry] = boletos.[DocEntry] 
                                                    AND parcelasNotaFiscal.[ObjType] = boletos.[DocType] 
                                                    AND parcelasNotaFiscal.[InstlmntID] = boletos.[InstallmentID]
                                                  INNER JOIN [{DbName}]..[{companyLocalTable}] empresas WITH (NOLOCK) ON boletos.[CompanyID] = empresas.[ID]
                                              WHERE empresas.[CompanyDb] = ''{CompanyDb}''
                                               AND boletos.[Status] not in(4, 5, 12)
                                                   AND invCancel.DocEntry = {list_of_cols_val_tab_del}'

								    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', @SettingTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', @companyLocalTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)
                                    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								    INSERT INTO @tableTempQuantityBoeOpens1 exec (@Query_Boe_Opens)

								    SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens1)
                        
                                END

							    IF @object_type = @OBJTYPE_FOR_CREDITNOTES AND @transaction_type = @transaction_type_add
                                BEGIN
							         DECLARE @tableTempQuantityBoeOpens2 table(QuantityBoeOpens int);
                        
                                    SET @Query_Boe_Opens =  'SELECT 
                                                  Count(''A'') AS [QuantityBoeOpens] 
                                                 FROM 
                                                  [{CompanyDb}]..[RIN1] notaDeDevolucao WITH (NOLOCK)
                                                  INNER JOIN [{CompanyDb}]..[ORIN] cabecalhoNotaDevolucao On notaDeDevolucao.[DocEntry] = cabecalhoNotaDevolucao.[DocEntry]
                                                  INNER JOIN [{CompanyDb}]..[INV1] notaFiscal WITH (NOLOCK) ON ( 
                                                    notaDeDevolucao.[BaseEntry] = notaFiscal.[DocEntry] 
                                                   AND notaDeDevolucao.[BaseLine]  = notaFiscal.[LineNum] 
                                                   AND notaDeDevolucao.[BaseType]  = notaFiscal.[ObjType] 
                                                  )
                                                  INNER JOIN [{CompanyDb}]..[INV6] parcelasNotaFiscal WITH (NOLOCK) ON notaFiscal.[DocEntry] = parcelasNotaFiscal.[DocEntry]
                                                  INNER JOIN (
                                                   SELECT ID = convert(int, T1_0.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_0.[DocEntry],
                                    	                T1_0.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_0.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                        
                                                   UNION ALL
                        
                                                   SELECT ID = convert(int, T1_1.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_1.[DocEntry],
                                    	                T1_1.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_1.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                                                   INNER JOIN [{DbName}]..[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID]
                                                  ) boletos ON 
                                    	                parcelasNotaFiscal.[DocEntry] = boletos.[DocEntry] 
                                                    AND parcelasNotaFiscal.[ObjType] = boletos.[DocType] 
                                                    AND parcelasNotaFiscal.[InstlmntID] = boletos.[InstallmentID]
                                                  INNER JOIN [{DbName}]..[{companyLocalTable}] empresas WITH (NOLOCK) ON boletos.[CompanyID] = empresas.[ID]
                                              WHERE empresas.[CompanyDb] = ''{CompanyDb}''
                                              AND boletos.[Status] not in(4, 5, 12)
                                               AND notaDeDevolucao.[DocEntry] = {list_of_cols_val_tab_del}'
                                        
                                        SET @Query_Boe_Opens_Temp = @Query_Boe_Opens

								        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', @SettingTable)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', @companyLocalTable)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)
                                        SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								        INSERT INTO @tableTempQuantityBoeOpens2  exec (@Query_Boe_Opens)

								        SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens2)
                                        IF(@quantityBoeOpens = 0)
									    BEGIN

										    SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, 'INV', 'DPI')
										    SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{DbName}', @DbName)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{SettingTable}', @SettingTable)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{companyLocalTable}', @companyLocalTable)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, '{CompanyDb}', @CompanyDb)
                                            SET @Query_Boe_Opens_Temp = REPLACE(@Query_Boe_Opens_Temp, 'IfNull', 'IsNull')
									    
									    INSERT INTO @tableTempQuantityBoeOpens2  exec (@Query_Boe_Opens_Temp)
									    SET @quantityBoeOpens = (SELECT Max(QuantityBoeOpens) FROM  @tableTempQuantityBoeOpens2)
									    END

						        END

                                IF @object_type = @OBJTYPE_FOR_RETURN_REQUEST AND @transaction_type = @transaction_type_add
                                BEGIN
								    DECLARE @tableTempQuantityBoeOpens3 table(QuantityBoeOpens int);
								    SET @Query_Boe_Opens =  'SELECT 
                                                  Count(''A'') AS QuantityBoeOpens 
                                                 FROM 
                                                  [{CompanyDb}]..[RRR1] pedidoDeDevolucao WITH (NOLOCK)
                                                  INNER JOIN [{CompanyDb}]..[ORRR] cabecalhoPedidoDevolucao On pedidoDeDevolucao.DocEntry = cabecalhoPedidoDevolucao.DocEntry
                                                  INNER JOIN [{CompanyDb}]..[INV1] notaFiscal WITH (NOLOCK) ON ( 
                                                    pedidoDeDevolucao.BaseEntry = notaFiscal.DocEntry 
                                                   AND pedidoDeDevolucao.BaseLine  = notaFiscal.LineNum 
                                                   AND pedidoDeDevolucao.BaseType  = notaFiscal.ObjType 
                                                  )
                                                  INNER JOIN [{CompanyDb}]..[INV6] parcelasNotaFiscal WITH (NOLOCK) ON notaFiscal.DocEntry = parcelasNotaFiscal.DocEntry
                                                  INNER JOIN (
                                                   SELECT ID = convert(int, T1_0.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_0.[DocEntry],
                                    	                T1_0.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_0.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                        
                                                   UNION ALL
                        
                                                   SELECT ID = convert(int, T1_1.ID),
                                    	                T1_0.[OurNumber],
                                    	                T1_0.[Comments],
                                    	                T1_0.[ControlKey], 
                                    	                T1_0.[ContractBank],
                                    	                T1_1.[DocEntry],
                                    	                T1_1.[InstallmentId],
                                    	                T1_0.[CompanyID],
                                    	                T1_0.[Status],
                                    	                T1_0.[Situation],
                                    	                T1_0.[ModeId],
                                    	                T1_0.[IsInstGrouped],
                                    	                T1_1.[DocType]
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                                                   INNER JOIN [{DbName}]..[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.[BoeId] = T1_0.[ID]
                                                  ) boletos ON 
                                    	                parcelasNotaFiscal.[DocEntry] = boletos.[DocEntry] 
                                                    AND parcelasNotaFiscal.[ObjType] = boletos.[DocType] 
                                                    AND parcelasNotaFiscal.[InstlmntID] = boletos.[InstallmentID]
                                                  INNER JOIN [{DbName}]..[{companyLocalTable}] empresas WITH (NOLOCK) ON boletos.[CompanyID] = empresas.[ID]
                                              WHERE empresas.[CompanyDb] = ''{CompanyDb}''
                                              AND boletos.[Status] not in(4, 5, 12)
                                               AND pedidoDeDevolucao.[DocEntry] = {list_of_cols_val_tab_del}'

								    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', @SettingTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', @companyLocalTable)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)
								    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								    INSERT INTO @tableTempQuantityBoeOpens3 exec (@Query_Boe_Opens)

								    SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens3)
                        
                                END

								IF @object_type = @OBJTYPE_FOR_LCM AND @transaction_type = @transaction_type_add
								BEGIN	
								    DECLARE @tableTempQuantityBoeOpens4 table(QuantityBoeOpens int);
                        
									SET @Query_Boe_Opens =  'SELECT 
																COUNT (*) AS QuantityBoeOpens
															 FROM
																[{CompanyDb}]..[OJDT] lcmNota 
															 INNER JOIN [{CompanyDb}]..[OJDT] lcmCancel ON (
																lcmCancel.BaseRef = lcmNota.TransId
															 )
															 INNER JOIN(
															 SELECT 
																DocEntry,
																DocType,
																Status
															 FROM 
																[{DbName}]..[{BillOfExchangeTablee}]
															 ) boletos ON(
																lcmNota.TransId = boletos.DocEntry
																AND lcmNota.ObjType = boletos.DocType
																)
															 WHERE lcmCancel.TransId = (SELECT MAX(StornoToTr) FROM [{CompanyDb}]..[OJDT] T1 WHERE T1.TransId = {list_of_cols_val_tab_del})
															 AND boletos.Status not in(4, 5, 12)'
							    
							    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
							    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)
							    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
							    SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)

							    INSERT INTO @tableTempQuantityBoeOpens4 exec (@Query_Boe_Opens)

							    SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens4)
								SET @mensagem_documento = 'Há Boletos NÃO CANCELADOS vinculados ao Lançamento Contábil que está sendo cancelada.';
							END

						        IF IsNull(@quantityBoeOpens, 0) > 0 AND IsNull(@BloqueiaDevolucaoNota, 0) > 0
                                BEGIN
                                    SET @errorId = 1
                                    SET @errorMessage = @mensagem_documento
                                END
                            END
END".Replace("{nomeProcedure}", _procedureNome);

        public override void Down() { }
    }

    
}
