/*
 * Replaces a billing stored procedure on SQL Server or SAP HANA during a FluentMigrator run. The
 * procedure checks whether an invoice or credit note being added is linked to bank slips that are
 * still open, and it reports an error when it is. Up drops the existing procedure and creates it
 * again from a full script written for each database. The shared prefixed name is put into the
 * DROP statements and into both scripts, so every statement targets the same object. The two
 * scripts take the same parameters and apply the same logic, each in its own dialect.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// The timestamp sets where this runs in the migration order. It must stay unique and sort
    /// after the migration that first created this procedure, because Up drops the procedure before
    /// recreating it.
    /// </summary>
    [Migration(20210210113520, "Recriação da procedure [TransNotificationValidateMeldeVel]")]
    public class _20210210113520_Recriacao_Procedure_TransNotificationValidateMeldeVel : Migration
    {
        /// <summary>
        /// This is the procedure name after the billing-migration prefix is applied. The same value
        /// goes into both DROP statements and replaces {nomeProcedure} in both scripts, so all of
        /// them always refer to the same object.
        /// </summary>
        public static readonly string _procedureNome = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaMigrationCobranca("TransNotificationValidateMeldeVel");
        /// <summary>
        /// Up replaces the procedure instead of altering it: it drops the procedure, then creates
        /// it again from the full script. Only the statements registered for the database in use
        /// are run.
        /// </summary>
        public override void Up()
        {
            // On SQL Server the DROP has no existence check. The procedure must already exist, or
            // this statement fails and the migration stops before the CREATE runs.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql($"DROP PROCEDURE {_procedureNome}");
            // On HANA the name is double-quoted so the prefixed name keeps its exact case. The
            // CREATE in the HANA script quotes it the same way, so the DROP and the CREATE point
            // at the same object.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql($"DROP PROCEDURE \"{_procedureNome}\"");

            // Both scripts are built whether or not they will be used. IfDatabase then picks which
            // one actually runs.
            var ddlHana = ObterQueryHana();
            // Only the {nomeProcedure} placeholder is filled in on the C# side. Placeholders such
            // as {DbName}, {CompanyDb} and {list_of_cols_val_tab_del} stay in the procedure text
            // as literals. The procedure replaces them with its parameter values each time it
            // runs, so table and database names are chosen per call, not at migration time.
            var ddlSql = ObterQuerySql();

            // CREATE runs after DROP for each database. Swapping the order would fail, because the
            // name would still be taken.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(ddlHana);
            // This script is sent as one statement that holds only the CREATE PROCEDURE, with
            // comment lines before it. There is no GO separator, so nothing else may be added to
            // this string without putting the procedure body at risk.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(ddlSql);
        }

         
        /// <summary>
        /// The HANA body builds every dynamic query with square-bracket identifiers, fills the
        /// placeholders with REPLACE, then turns each '[' and ']' into a double quote. For example,
        /// with pDbName = DB and pSettingTable = CFG, [{DbName}].[{SettingTable}] becomes
        /// "DB"."CFG". EXECUTE IMMEDIATE returns no value here, so each count or setting is first
        /// written into a local temporary table, read back with SELECT INTO, and the table is then
        /// dropped, which lets the same name be created again in the session. The lock flag starts
        /// at 1 and is overwritten only when SYS.TABLE_COLUMNS shows that the column exists.
        /// </summary>
        private string ObterQueryHana() => @"
-- =============================================
-- Author: Carlos Mendes
-- Create date: 17/10/2019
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

                            IF((pObject_type <> '14' OR pObject_type <> '13') AND pTransaction_type <> 'A')
							THEN 

								RETURN;
								
                            END IF;
                        	
                        	bloqueiaDevolucaoNota = 1;
                        	quantityBoeOpens = 0;
                            oBJTYPE_FOR_INVOICES = '13';
                            oBJTYPE_FOR_CREDITNOTES = '14';
                            transaction_type_add = 'A';
                            
							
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
                        																						   	        AND boletos.[Status] <> 5
                                                                                                                    AND boletos.[Status] <> 12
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
                        																						    	                        AND boletos.[Status] <> 5
                                                                                                            AND boletos.[Status] <> 12
                                                                                                            AND notaDeDevolucao.[DocEntry] = {list_of_cols_val_tab_del}';
                        
                        
                            

								Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', pDbName);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', pSettingTable);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', pBillOfExchangeTablee);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', pBillOfExchangeInstallmentTable);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', pCompanyLocalTable);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', pList_of_cols_val_tab_del);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', pCompanyDb);
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
                                
                                EXECUTE immediate Query_Boe_Opens;

								 SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens2;
								 DROP TABLE #tableTempQuantityBoeOpens2;

							END IF;


							IF(IFNULL(quantityBoeOpens, 0) > 0 AND IFNULL(bloqueiaDevolucaoNota, 0) > 0)
                        	THEN
                              pErrorId = 1;
                              pErrorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.';
                            END IF;

END"
.Replace("{nomeProcedure}", _procedureNome)
;


        private string ObterQuerySql() => @"
-- =============================================
-- Author: Carlos Mendes
-- Create date: 17/10/2019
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

                        	IF((@object_type != '14' OR @object_type != '13') AND @transaction_type != 'A')
								RETURN;

                        	DECLARE @transaction_type_add NVARCHAR(1);
							DECLARE @OBJTYPE_FOR_INVOICES NVARCHAR(20);
							DECLARE @OBJTYPE_FOR_CREDITNOTES NVARCHAR(20);
                            DECLARE @quantityBoeOpens int;
                        	DECLARE @columnEnableNoteReturnLock NVARCHAR(20);
							DECLARE @Query_Boe_Opens NVARCHAR(max); 
							DECLARE @BloqueiaDevolucaoNota int = 1;

                            IF(@errorId <> 0)
                                RETURN;
                            
							SET @quantityBoeOpens = 0;
							SET @OBJTYPE_FOR_CREDITNOTES = '14';
                            SET @OBJTYPE_FOR_INVOICES = '13';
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
                                                  Inner JOIN [{CompanyDb}]..[INV6] parcelaNota On parcelaNota.DocEntry = invNota.DocEntry
                                                  INNER JOIN [{CompanyDb}]..[INV1] invCancel On (
                                                                 invCancel.BaseEntry = invNota.DocEntry 
                                                             And invCancel.BaseType = invNota.ObjType 
                                                             And invCancel.BaseLine = invNota.LineNum
                                                         )
                                                  INNER JOIN (
                                                   SELECT ID = convert(int, T1_0.ID),
                                    	                T1_0.OurNumber,
                                    	                T1_0.Comments,
                                    	                T1_0.ControlKey, 
                                    	                T1_0.ContractBank,
                                    	                T1_0.DocEntry,
                                    	                T1_0.InstallmentId ,
                                    	                T1_0.CompanyID,
                                    	                T1_0.Status,
                                    	                T1_0.Situation,
                                    	                T1_0.ModeId,
                                    	                T1_0.IsInstGrouped,
                                    	                T1_0.DocType
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                        
                                                   UNION ALL
                        
                                                   SELECT ID = convert(int, T1_1.ID),
                                    	                T1_0.OurNumber,
                                    	                T1_0.Comments,
                                    	                T1_0.ControlKey, 
                                    	                T1_0.ContractBank,
                                    	                T1_1.DocEntry,
                                    	                T1_1.InstallmentId ,
                                    	                T1_0.CompanyID,
                                    	                T1_0.Status,
                                    	                T1_0.Situation,
                                    	                T1_0.ModeId,
                                    	                T1_0.IsInstGrouped,
                                    	                T1_1.DocType
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                                                        INNER JOIN [{DbName}]..[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.BoeId = T1_0.ID
                                                   ) boletos ON (
                                    	                parcelaNota.DocEntry = boletos.DocEntry
                                                    AND parcelaNota.ObjType = boletos.DocType
                                                    AND parcelaNota.InstlmntID = boletos.InstallmentID
                                                    )
                                                  INNER JOIN [{DbName}]..[{companyLocalTable}] empresa WITH (NOLOCK) ON boletos.CompanyID = empresa.ID
                                                  WHERE empresa.CompanyDb = ''{CompanyDb}''
                                                   AND boletos.[Status] <> 5
                                                   AND boletos.[Status] <> 12
                                                   AND invCancel.DocEntry = {list_of_cols_val_tab_del}'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', @SettingTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', @companyLocalTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)

								INSERT INTO @tableTempQuantityBoeOpens1 exec (@Query_Boe_Opens)

								SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens1)
                        
                            END

							IF @object_type = @OBJTYPE_FOR_CREDITNOTES AND @transaction_type = @transaction_type_add
                            BEGIN
							    DECLARE @tableTempQuantityBoeOpens2 table(QuantityBoeOpens int);
                        
                                 SET @Query_Boe_Opens =  'SELECT 
                                                  Count(''A'') AS QuantityBoeOpens 
                                                 FROM 
                                                  [{CompanyDb}]..[RIN1] notaDeDevolucao WITH (NOLOCK)
                                                  INNER JOIN [{CompanyDb}]..[ORIN] cabecalhoNotaDevolucao On notaDeDevolucao.DocEntry = cabecalhoNotaDevolucao.DocEntry
                                                  INNER JOIN [{CompanyDb}]..[INV1] notaFiscal WITH (NOLOCK) ON ( 
                                                    notaDeDevolucao.BaseEntry = notaFiscal.DocEntry 
                                                   AND notaDeDevolucao.BaseLine  = notaFiscal.LineNum 
                                                   AND notaDeDevolucao.BaseType  = notaFiscal.ObjType 
                                                  )
                                                  INNER JOIN [{CompanyDb}]..[INV6] parcelasNotaFiscal WITH (NOLOCK) ON notaFiscal.DocEntry = parcelasNotaFiscal.DocEntry
                                                  INNER JOIN (
                                                   SELECT ID = convert(int, T1_0.ID),
                                    	                T1_0.OurNumber,
                                    	                T1_0.Comments,
                                    	                T1_0.ControlKey, 
                                    	                T1_0.ContractBank,
                                    	                T1_0.DocEntry,
                                    	                T1_0.InstallmentId ,
                                    	                T1_0.CompanyID,
                                    	                T1_0.Status,
                                    	                T1_0.Situation,
                                    	                T1_0.ModeId,
                                    	                T1_0.IsInstGrouped,
                                    	                T1_0.DocType
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                        
                                                   UNION ALL
                        
                                                   SELECT ID = convert(int, T1_1.ID),
                                    	                T1_0.OurNumber,
                                    	                T1_0.Comments,
                                    	                T1_0.ControlKey, 
                                    	                T1_0.ContractBank,
                                    	                T1_1.DocEntry,
                                    	                T1_1.InstallmentId ,
                                    	                T1_0.CompanyID,
                                    	                T1_0.Status,
                                    	                T1_0.Situation,
                                    	                T1_0.ModeId,
                                    	                T1_0.IsInstGrouped,
                                    	                T1_1.DocType
                                                   FROM [{DbName}]..[{BillOfExchangeTablee}] T1_0
                                                   INNER JOIN [{DbName}]..[{billOfExchangeInstallmentTable}] T1_1 ON T1_1.BoeId = T1_0.ID
                                                  ) boletos ON 
                                    	                parcelasNotaFiscal.DocEntry = boletos.DocEntry 
                                                    AND parcelasNotaFiscal.ObjType = boletos.DocType 
                                                    AND parcelasNotaFiscal.InstlmntID = boletos.InstallmentID
                                                  INNER JOIN [{DbName}]..[{companyLocalTable}] empresas WITH (NOLOCK) ON boletos.CompanyID = empresas.ID
                                              WHERE empresas.CompanyDb = ''{CompanyDb}''
                                               AND boletos.[Status] <> 5
                                               AND boletos.[Status] <> 12
                                               AND notaDeDevolucao.DocEntry = {list_of_cols_val_tab_del}'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{DbName}', @DbName)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{SettingTable}', @SettingTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{BillOfExchangeTablee}', @BillOfExchangeTablee)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{billOfExchangeInstallmentTable}', @billOfExchangeInstallmentTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{companyLocalTable}', @companyLocalTable)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{list_of_cols_val_tab_del}', @list_of_cols_val_tab_del)
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '{CompanyDb}', @CompanyDb)

								INSERT INTO @tableTempQuantityBoeOpens2  exec (@Query_Boe_Opens)

								SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens2)

						END


						IF IsNull(@quantityBoeOpens, 0) > 0 AND IsNull(@BloqueiaDevolucaoNota, 0) > 0
                        BEGIN
                            SET @errorId = 1
                            SET @errorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.'
                        END
END"
.Replace("{nomeProcedure}", _procedureNome)
;
        /// <summary>
        /// Down has no statements. Rolling back this migration leaves the recreated procedure in
        /// place on both databases.
        /// </summary>
        public override void Down()
        { }
    }
}
