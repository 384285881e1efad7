/*
 * Drops a stored procedure and creates it again from an embedded script, on either SQL Server or
 * HANA depending on the provider the migration runs against. Up does all of the work. It issues
 * the provider's DROP, gets the script texts from ObterQueryHana and ObterQuerySql, and executes
 * the matching CREATE. The two builders share only the static _procedureNome, which they splice
 * into the script header. The installed procedure first reads an optional EnableNoteReturnLock
 * setting. It then counts rows from the tables passed as BillOfExchangeTablee and
 * billOfExchangeInstallmentTable that are linked to one document's installments and whose Status
 * is neither 5 nor 12. When both the setting and the count are positive, it sets errorId to 1 and
 * sets the message.
 */
using FluentMigrator;
using System;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number, so this recreation runs after every
    /// migration with a lower one. That includes whichever migration first created the procedure
    /// this one drops.
    /// </summary>
    [Migration(20210309104645, "Recriação da procedure [TransNotificationValidateMeldeVel]")]
    public class _20210309104645_Recriacao_Procedure_TransNotificationValidateMeldeVel : Migration
    {
        /// <summary>
        /// The name passes through PrefixoDaMigrationCobranca, and the same string is used for the
        /// drops and for the {nomeProcedure} token in both scripts. The drop and the create
        /// therefore always target the same object.
        /// </summary>
        public static readonly string _procedureNome = PrefixoDaMigrationCobranca("TransNotificationValidateMeldeVel");

        /// <summary>
        /// The procedure is dropped and then created again, because neither engine's CREATE
        /// PROCEDURE replaces an existing one. The DROP statements have no existence check, so the
        /// procedure must already exist on the target database or this migration fails.
        /// </summary>
        public override void Up()
        {
            // IfDatabase limits each statement to one provider. A single migration class can
            // therefore carry both dialects, and only the matching branch runs. SQL Server takes
            // the name unquoted here and in its CREATE statement.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql($"DROP PROCEDURE {_procedureNome}");

            // HANA takes the name in double quotes, matching the quoted name in the HANA CREATE.
            // Quoted identifiers in HANA are case-sensitive, so both places must spell the name
            // identically.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql($"DROP PROCEDURE \"{_procedureNome}\"");

            // Building the scripts only produces strings; nothing reaches the database until the
            // Execute calls below.
            string queryHana = ObterQueryHana();
            // The T-SQL script runs its dynamic SQL differently from the HANA one. It checks for
            // the setting column with COL_LENGTH, which yields NULL for a missing table or column,
            // so the IF is false and the flag keeps its default of 1. Identifiers are spliced in
            // after each ']' is doubled. @CompanyDb and @list_of_cols_val_tab_del go to
            // sp_executesql as real parameters, so @CompanyDb appears both as a database name in
            // the text and as a compared value. Each count query returns one row, which INSERT ...
            // EXEC captures into a table variable and a scalar subquery reads back.
            string querySql = ObterQuerySql();

            // The creates are registered after the drops for each provider. Creating first would
            // collide with the procedure that still exists.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(queryHana);

            // Both procedures end with the same rule, shown here with sample values. A nonzero
            // errorId on entry returns at once, so an error set by an earlier step is kept. If the
            // settings column is absent, the flag stays 1, and a count of 2 sets errorId to 1
            // along with the message. If the column exists and holds 0, even a count of 3 leaves
            // errorId unchanged. A NULL flag becomes 0 through IsNull or IFNULL, so it also never
            // raises the error. An object type matching none of the three branches leaves the
            // count at 0.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(querySql);
        }

        /// <summary>
        /// This returns the HANA SQLScript body. The C# string is verbatim, so each "" becomes one
        /// double quote in the SQL text. Only {nomeProcedure} is replaced in C#. Every other
        /// {Token} stays literal so the procedure can substitute it with REPLACE at run time. For
        /// that reason the string must not become an interpolated $ string, which would consume the
        /// braces.
        /// </summary>
        private string ObterQueryHana()
        {
            // The HANA parameter pBillOfExchangeTablee keeps its doubled e. Its placeholder,
            // {BillOfExchangeTablee}, must match that spelling exactly, or REPLACE leaves the
            // braces in the generated SQL.
            return @"
-- =============================================
-- Author: Paulo Ferraz
-- Create date: 09/03/2021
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
                        
                        BEGIN

							DECLARE columnEnableNoteReturnLock NVARCHAR(20);
							DECLARE quantityBoeOpens int;
							DECLARE COLUMN_EXISTS INT;
                        	DECLARE bloqueiaDevolucaoNota int;
							DECLARE Query_Boe_Opens NVARCHAR(80000);
							DECLARE DinamicSql NVARCHAR(5000);
							DECLARE query_column_exists nvarchar(5000);
							
							IF (pErrorId <> 0)
                            THEN 
                                RETURN;
                            END IF;

                             IF((pObject_type <> '14' OR pObject_type <> '13' OR pObject_type <> '234000031') AND pTransaction_type <> 'A')
							THEN 

								RETURN;
								
                            END IF;
                        	
                        	bloqueiaDevolucaoNota = 1;
                        	quantityBoeOpens = 0;
                            oBJTYPE_FOR_INVOICES = '13';
                            oBJTYPE_FOR_CREDITNOTES = '14';
                            oBJTYPE_FOR_RETURN_REQUEST = '234000031';
                            transaction_type_add = 'A';
                            
							
							 columnEnableNoteReturnLock = 'EnableNoteReturnLock';
							 CREATE LOCAL TEMPORARY TABLE #tableTemp (""ColumnExists"" int);
							 
                        	 
                        	 query_column_exists = 'INSERT INTO #tableTemp SELECT count(*) AS [ColumnExists] FROM SYS.TABLE_COLUMNS
                        
                                                                             WHERE[COLUMN_NAME] = ''{columnEnableNoteReturnLock}'' 
                                                                             and[SCHEMA_NAME] = ''{DbName}'' 
                                                                             and[TABLE_NAME] = ''{SettingTable}''';

                            query_column_exists = REPLACE(query_column_exists, '[','""');
                            query_column_exists = REPLACE(query_column_exists, ']','""');
							query_column_exists = REPLACE(query_column_exists, '{DbName}', REPLACE(pDbName, '''', ''''''));
                            query_column_exists = REPLACE(query_column_exists, '{SettingTable}', REPLACE(pSettingTable, '''', ''''''));
                            query_column_exists = REPLACE(query_column_exists, '{columnEnableNoteReturnLock}', columnEnableNoteReturnLock);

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

                                 DinamicSql = REPLACE(DinamicSql, '[','""');
                                 DinamicSql = REPLACE(DinamicSql, ']','""');
								 DinamicSql = REPLACE(DinamicSql, '{DbName}', REPLACE(pDbName, '""', '""""'));
                                 DinamicSql = REPLACE(DinamicSql, '{SettingTable}', REPLACE(pSettingTable, '""', '""""'));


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
                                                                                                                   WHERE empresa.[CompanyDb] = ''{CompanyDbValue}''
                        												                    	        AND boletos.[Status] <> 5
                                                                                                                    AND boletos.[Status] <> 12
                                                                                                                    AND invCancel.[DocEntry] = ''{list_of_cols_val_tab_del}''';
                        
                        
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', REPLACE(pDbName, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', REPLACE(pSettingTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(pBillOfExchangeTablee, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(pBillOfExchangeInstallmentTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', REPLACE(pCompanyLocalTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', REPLACE(TRIM(pList_of_cols_val_tab_del), '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDbValue}', REPLACE(pCompanyDb, '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', REPLACE(pCompanyDb, '""', '""""'));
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
                                                                                                          WHERE empresas.[CompanyDb] = ''{CompanyDbValue}''
                        												                        AND boletos.[Status] <> 5
                                                                                                            AND boletos.[Status] <> 12
                                                                                                            AND notaDeDevolucao.[DocEntry] = ''{list_of_cols_val_tab_del}''';
                        
                        
                            

                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', REPLACE(pDbName, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', REPLACE(pSettingTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(pBillOfExchangeTablee, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(pBillOfExchangeInstallmentTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', REPLACE(pCompanyLocalTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', REPLACE(TRIM(pList_of_cols_val_tab_del), '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDbValue}', REPLACE(pCompanyDb, '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', REPLACE(pCompanyDb, '""', '""""'));
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'WITH (NOLOCK)','');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'IsNull','IfNull');
                               	Query_Boe_Opens = REPLACE(Query_Boe_Opens, '..','.');
                                
                                EXECUTE immediate Query_Boe_Opens;

								 SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens2;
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
                                                                                                          WHERE empresas.[CompanyDb] = ''{CompanyDbValue}''
                        												                        AND boletos.[Status] <> 5
                                                                                                            AND boletos.[Status] <> 12
                                                                                                            AND pedidoDeDevolucao.[DocEntry] = ''{list_of_cols_val_tab_del}''';
                        
                        
                            
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', REPLACE(pDbName, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', REPLACE(pSettingTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(pBillOfExchangeTablee, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(pBillOfExchangeInstallmentTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', REPLACE(pCompanyLocalTable, '""', '""""'));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', REPLACE(TRIM(pList_of_cols_val_tab_del), '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDbValue}', REPLACE(pCompanyDb, '''', ''''''));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', REPLACE(pCompanyDb, '""', '""""'));
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'WITH (NOLOCK)','');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, 'IsNull','IfNull');
                               	Query_Boe_Opens = REPLACE(Query_Boe_Opens, '..','.');
                                
                                EXECUTE immediate Query_Boe_Opens;

								 SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens3;
								 DROP TABLE #tableTempQuantityBoeOpens3;

							END IF;


							IF(IFNULL(quantityBoeOpens, 0) > 0 AND IFNULL(bloqueiaDevolucaoNota, 0) > 0)
                        	THEN
                              pErrorId = 1;
                              pErrorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.';
                            END IF;

END".Replace("{nomeProcedure}", _procedureNome);
        }

        /// <summary>
        /// This returns the SQL Server T-SQL body. It takes the same inputs as the HANA version,
        /// with errorId and errorMessage as OUTPUT parameters. Only {nomeProcedure} is replaced in
        /// C#, and the remaining {Token}s are replaced by the procedure itself.
        /// </summary>
        private string ObterQuerySql()
        {
            // The [{DbName}]..[{Table}] form uses the database's default schema for each table.
            // @Table_Setting is nvarchar(200), and with four brackets and two dots a DbName and
            // SettingTable totalling more than 194 characters would be cut off. The 50-character
            // parameters keep the total well below that.
            return @"
-- =============================================
-- Author: Paulo Ferraz
-- Create date: 09/03/2021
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

                        	IF((@object_type != '14' OR @object_type != '13' OR @object_type != '234000031') AND @transaction_type != 'A')
								RETURN;

                        	DECLARE @transaction_type_add NVARCHAR(1);
							DECLARE @OBJTYPE_FOR_INVOICES NVARCHAR(20);
							DECLARE @OBJTYPE_FOR_CREDITNOTES NVARCHAR(20);
                            DECLARE @OBJTYPE_FOR_RETURN_REQUEST NVARCHAR(20);
                            DECLARE @quantityBoeOpens int;
                        	DECLARE @columnEnableNoteReturnLock NVARCHAR(20);
							DECLARE @Query_Boe_Opens NVARCHAR(max); 
							DECLARE @BloqueiaDevolucaoNota int = 1;

                            IF(@errorId <> 0)
                                RETURN;
                            
							SET @quantityBoeOpens = 0;
							SET @OBJTYPE_FOR_CREDITNOTES = '14';
                            SET @OBJTYPE_FOR_INVOICES = '13';
                            SET @OBJTYPE_FOR_RETURN_REQUEST = '234000031'
							SET @transaction_type_add = 'A';


							SET @columnEnableNoteReturnLock = 'EnableNoteReturnLock';
                        
                            DECLARE @COLUMN_EXISTS INT;
							DECLARE @Table_Setting nvarchar(200) = '['+@DbName+']..['+@SettingTable+']';

							SET @COLUMN_EXISTS =  COL_LENGTH(@Table_Setting, @columnEnableNoteReturnLock);
                        
                           IF(@COLUMN_EXISTS > 0)
                           BEGIN
                                   DECLARE @DinamicSql  NVARCHAR(max);
                                   SET     @DinamicSql = 'SELECT 
                                    						 @BloqueiaDevolucaoNota=[EnableNoteReturnLock]
                                    					  FROM 
                                    						[{DbName}]..[{SettingTable}] 
                                    					  WITH (NOLOCK)'
                        
                        
									SET @DinamicSql = REPLACE(@DinamicSql, '{DbName}', REPLACE(@DbName, ']', ']]'))
									SET @DinamicSql = REPLACE(@DinamicSql, '{SettingTable}', REPLACE(@SettingTable, ']', ']]'))
                        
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
                                              WHERE empresas.[CompanyDb] = @CompanyDb
                                               AND boletos.[Status] <> 5
                                               AND boletos.[Status] <> 12
                                                   AND invCancel.DocEntry = @list_of_cols_val_tab_del'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', REPLACE(@DbName, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', REPLACE(@SettingTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(@BillOfExchangeTablee, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(@billOfExchangeInstallmentTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', REPLACE(@companyLocalTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', REPLACE(@CompanyDb, ']', ']]'))
                                SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								INSERT INTO @tableTempQuantityBoeOpens1 exec sp_executesql @Query_Boe_Opens, N'@CompanyDb nvarchar(50), @list_of_cols_val_tab_del nvarchar(255)', @CompanyDb, @list_of_cols_val_tab_del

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
                                              WHERE empresas.[CompanyDb] = @CompanyDb
                                               AND boletos.[Status] <> 5
                                               AND boletos.[Status] <> 12
                                               AND notaDeDevolucao.[DocEntry] = @list_of_cols_val_tab_del'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', REPLACE(@DbName, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', REPLACE(@SettingTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(@BillOfExchangeTablee, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(@billOfExchangeInstallmentTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', REPLACE(@companyLocalTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', REPLACE(@CompanyDb, ']', ']]'))
                                SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								INSERT INTO @tableTempQuantityBoeOpens2  exec sp_executesql @Query_Boe_Opens, N'@CompanyDb nvarchar(50), @list_of_cols_val_tab_del nvarchar(255)', @CompanyDb, @list_of_cols_val_tab_del

								SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens2)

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
                                              WHERE empresas.[CompanyDb] = @CompanyDb
                                               AND boletos.[Status] <> 5
                                               AND boletos.[Status] <> 12
                                               AND pedidoDeDevolucao.[DocEntry] = @list_of_cols_val_tab_del'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', REPLACE(@DbName, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', REPLACE(@SettingTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', REPLACE(@BillOfExchangeTablee, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', REPLACE(@billOfExchangeInstallmentTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', REPLACE(@companyLocalTable, ']', ']]'))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', REPLACE(@CompanyDb, ']', ']]'))
								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, 'IfNull', 'IsNull')

								INSERT INTO @tableTempQuantityBoeOpens3 exec sp_executesql @Query_Boe_Opens, N'@CompanyDb nvarchar(50), @list_of_cols_val_tab_del nvarchar(255)', @CompanyDb, @list_of_cols_val_tab_del

								SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens3)
                        
                        END


						IF IsNull(@quantityBoeOpens, 0) > 0 AND IsNull(@BloqueiaDevolucaoNota, 0) > 0
                        BEGIN
                            SET @errorId = 1
                            SET @errorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.'
                        END
END".Replace("{nomeProcedure}", _procedureNome);
        }

        public override void Down()
        {
        }
    }
}
