/*
 * Recreates one database procedure on SQL Server or HANA, depending on the engine the migration
 * runs against. It drops the procedure and creates it again from text built in C#. Up drops the
 * object named by _procedureNome, asks ObterQueryHana and ObterQuerySql for their scripts, and
 * runs each one under its own engine filter. Both scripts define the same check: count linked slip
 * rows whose status is not 5 for the given document key, read an optional lock setting, and report
 * error 1 when both are positive. Down runs nothing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// The migration number sets the run order against the other migrations. It has to stay
    /// unchanged once applied, because the runner records applied versions by this number.
    /// </summary>
    [Migration(20191105122135, "Recriação da procedure [TransNotificationValidateMeldeVel]")]
    public class _20191105122135_Recriacao_Procedure_TransNotificationValidateMeldeVel : Migration
    {
        /// <summary>
        /// This one name is used for both DROP statements and substituted into both CREATE texts,
        /// so the procedure that is dropped and the one that is created always match.
        /// </summary>
        public static readonly string _procedureNome = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaMigrationCobranca("TransNotificationValidateMeldeVel");
        /// <summary>
        /// The DROP and CREATE statements run in the order they are declared in this method. For
        /// each engine, the drop therefore comes before the create of the same name. ObterQueryHana
        /// and ObterQuerySql only build strings and touch no database, so calling both on every run
        /// costs nothing beyond the string work. Neither builder's result depends on which engine
        /// is connected.
        /// </summary>
        public override void Up()
        {
            // The procedure must already exist when this runs, because the DROP has no existence
            // check and fails on a database without it, which aborts the migration. Dropping
            // before creating is what lets the CREATE statements below succeed on a database that
            // already has the procedure.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql($"DROP PROCEDURE {_procedureNome}");
            // On HANA the name is wrapped in double quotes so that it keeps its exact case. This
            // matches the quoted name used by the HANA CREATE PROCEDURE below.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql($"DROP PROCEDURE \"{_procedureNome}\"");

            // Both scripts are built up front, but each one is executed only under its own
            // IfDatabase filter.
            var queryHana = ObterQueryHana();

            // ObterQuerySql, like ObterQueryHana, replaces only {nomeProcedure} with
            // _procedureNome in C#. Every other brace token, such as {DbName} or {CompanyDb},
            // stays in the created procedure's body. The procedure fills those tokens in itself
            // each time it is called, from its own parameters. So the returned text is identical
            // on every run for a given procedure name.
            var querySql = ObterQuerySql();

            // IfDatabase limits each Execute.Sql to the matching engine, so only one of the two
            // CREATE statements runs for a given connection.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.Sql(queryHana);

            // T-SQL requires CREATE PROCEDURE to open its batch, and this text has only -- comment
            // lines ahead of it, so it goes out as a statement of its own. The name is spliced in
            // unquoted, unlike the HANA version, so _procedureNome must be valid as a bare T-SQL
            // identifier. Inside the procedure, the two IF blocks test @object_type against '13'
            // and '14', each with @transaction_type 'A'. Any other pair leaves @quantityBoeOpens
            // at 0, and no error is set.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql(querySql);
        }

        /// <summary>
        /// Builds the HANA SQLScript text for the procedure. Table and schema names arrive as
        /// parameters, so every query that touches them is dynamic SQL.
        /// </summary>
        private string ObterQueryHana()
        {
            // In this verbatim string each "" becomes one double quote, so REPLACE(x, '[', '""')
            // reaches HANA as REPLACE(x, '[', '"'), turning the bracketed names into HANA quoted
            // identifiers. For CompanyDb, the quoted token is replaced first with
            // ESCAPE_DOUBLE_QUOTES, then the bare token in the WHERE literal with
            // ESCAPE_SINGLE_QUOTES. For example, with pCompanyDb = ABC, [{CompanyDb}].[INV1]
            // becomes "{CompanyDb}"."INV1", then "ABC"."INV1", while ''{CompanyDb}'' becomes
            // 'ABC'. EXECUTE IMMEDIATE returns no value here, so each count passes through a local
            // temporary table that is read into a variable and dropped.
            return @"
-- =============================================
-- Author: Paulo Souza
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
                        	OUT pErrorId INT,	
                        	OUT pErrorMessage NVARCHAR(5000)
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
							
							--DROP TABLE #tableTempQuantityBoeOpens
                        	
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

                            query_column_exists = REPLACE(query_column_exists, '[','""');
                            query_column_exists = REPLACE(query_column_exists, ']','""');
							query_column_exists = REPLACE(query_column_exists, '{DbName}', ESCAPE_SINGLE_QUOTES(pDbName));
                            query_column_exists = REPLACE(query_column_exists, '{SettingTable}', ESCAPE_SINGLE_QUOTES(pSettingTable));
                            query_column_exists = REPLACE(query_column_exists, '{columnEnableNoteReturnLock}', ESCAPE_SINGLE_QUOTES(columnEnableNoteReturnLock));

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
								 DinamicSql = REPLACE(DinamicSql, '{DbName}', ESCAPE_DOUBLE_QUOTES(pDbName));
                                 DinamicSql = REPLACE(DinamicSql, '{SettingTable}', ESCAPE_DOUBLE_QUOTES(pSettingTable));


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
                                                                                                                    AND invCancel.[DocEntry] = ''{list_of_cols_val_tab_del}''';
                        
                        
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '""{CompanyDb}""', '""' || ESCAPE_DOUBLE_QUOTES(pCompanyDb) || '""');
								 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', ESCAPE_DOUBLE_QUOTES(pDbName));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', ESCAPE_DOUBLE_QUOTES(pSettingTable));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', ESCAPE_DOUBLE_QUOTES(pBillOfExchangeTablee));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', ESCAPE_DOUBLE_QUOTES(pBillOfExchangeInstallmentTable));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', ESCAPE_DOUBLE_QUOTES(pCompanyLocalTable));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', ESCAPE_SINGLE_QUOTES(pList_of_cols_val_tab_del));
                                 Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', ESCAPE_SINGLE_QUOTES(pCompanyDb));
                                 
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
                                                                                                            AND notaDeDevolucao.[DocEntry] = ''{list_of_cols_val_tab_del}''';
                        
                        
                            

                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '[','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, ']','""');
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '""{CompanyDb}""', '""' || ESCAPE_DOUBLE_QUOTES(pCompanyDb) || '""');
								Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{DbName}', ESCAPE_DOUBLE_QUOTES(pDbName));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{SettingTable}', ESCAPE_DOUBLE_QUOTES(pSettingTable));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{BillOfExchangeTablee}', ESCAPE_DOUBLE_QUOTES(pBillOfExchangeTablee));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{billOfExchangeInstallmentTable}', ESCAPE_DOUBLE_QUOTES(pBillOfExchangeInstallmentTable));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{companyLocalTable}', ESCAPE_DOUBLE_QUOTES(pCompanyLocalTable));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{list_of_cols_val_tab_del}', ESCAPE_SINGLE_QUOTES(pList_of_cols_val_tab_del));
                                Query_Boe_Opens = REPLACE(Query_Boe_Opens, '{CompanyDb}', ESCAPE_SINGLE_QUOTES(pCompanyDb));
                                
                                EXECUTE immediate Query_Boe_Opens;

								 SELECT ""QuantityBoeOpens"" INTO quantityBoeOpens FROM #tableTempQuantityBoeOpens2;
								 DROP TABLE #tableTempQuantityBoeOpens2;

							END IF;


							IF(IFNULL(quantityBoeOpens, 0) > 0 AND IFNULL(bloqueiaDevolucaoNota, 0) > 0)
                        	THEN
                              pErrorId = 1;
                              pErrorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.';
                            END IF;

END".Replace("{nomeProcedure}", _procedureNome);
        }

        /// <summary>
        /// Builds the T-SQL text for the procedure. It has the same parameters and the same rule as
        /// the HANA version: set error 1 when non-cancelled slips are linked and the lock setting
        /// is enabled.
        /// </summary>
        private string ObterQuerySql()
        {
            // In this verbatim string '' stays two single quotes, which T-SQL reads as a quote
            // inside the literal. Only {nomeProcedure} is replaced in C#; the other tokens are
            // filled in at run time. COL_LENGTH returns NULL when the column or table is missing,
            // and NULL > 0 is not true. In that case @BloqueiaDevolucaoNota keeps its default of 1
            // and the lock stays on. Each token is replaced together with its surrounding brackets
            // by QUOTENAME of the parameter. For example, '[{DbName}]' with @DbName = 'abc'
            // becomes '[abc]', and any ']' inside the name is doubled. @CompanyDb and
            // @list_of_cols_val_tab_del are passed to sp_executesql as real parameters in the
            // WHERE clause, so only the database and table names are spliced into the text. INSERT
            // ... EXEC into a table variable is how the count from the dynamic query is brought
            // back into @quantityBoeOpens. @errorId and @errorMessage are assigned only when open
            // slips exist and the lock is enabled. Otherwise the procedure leaves them as the
            // caller passed them.
            return @"
-- =============================================
-- Author: Paulo Souza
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
                        	
                        	DECLARE @transaction_type_add NVARCHAR(1);
							DECLARE @OBJTYPE_FOR_INVOICES NVARCHAR(20);
							DECLARE @OBJTYPE_FOR_CREDITNOTES NVARCHAR(20);
                            DECLARE @quantityBoeOpens int;
                        	DECLARE @columnEnableNoteReturnLock NVARCHAR(20);
							DECLARE @Query_Boe_Opens NVARCHAR(max); 
							

							DECLARE @BloqueiaDevolucaoNota int = 1;
                            
							SET @quantityBoeOpens = 0;
							SET @OBJTYPE_FOR_CREDITNOTES = '14';
                            SET @OBJTYPE_FOR_INVOICES = '13';
							SET @transaction_type_add = 'A';


							SET @columnEnableNoteReturnLock = 'EnableNoteReturnLock';
                        
                            DECLARE @COLUMN_EXISTS INT;
							DECLARE @Table_Setting nvarchar(200) = QUOTENAME(@DbName)+'..'+QUOTENAME(@SettingTable);

							SET @COLUMN_EXISTS =  COL_LENGTH(@Table_Setting, @columnEnableNoteReturnLock);
                        
                           IF(@COLUMN_EXISTS > 0)
                           BEGIN
                                   DECLARE @DinamicSql  NVARCHAR(max);
                                   SET     @DinamicSql = 'SELECT 
                                    							 @BloqueiaDevolucaoNota=[EnableNoteReturnLock]
                                    						  FROM 
                                    							[{DbName}]..[{SettingTable}] 
                                    						  WITH (NOLOCK)'
                        
                        
									SET @DinamicSql = REPLACE(@DinamicSql, '[{DbName}]', QUOTENAME(@DbName))
									SET @DinamicSql = REPLACE(@DinamicSql, '[{SettingTable}]', QUOTENAME(@SettingTable))
                        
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
                                                  WHERE empresa.CompanyDb = @CompanyDb
                                                   AND boletos.[Status] <> 5
                                                   AND invCancel.DocEntry = @list_of_cols_val_tab_del'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{DbName}]', QUOTENAME(@DbName))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{SettingTable}]', QUOTENAME(@SettingTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{BillOfExchangeTablee}]', QUOTENAME(@BillOfExchangeTablee))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{billOfExchangeInstallmentTable}]', QUOTENAME(@billOfExchangeInstallmentTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{companyLocalTable}]', QUOTENAME(@companyLocalTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{CompanyDb}]', QUOTENAME(@CompanyDb))

								INSERT INTO @tableTempQuantityBoeOpens1 exec sp_executesql @Query_Boe_Opens, N'@CompanyDb NVARCHAR(50), @list_of_cols_val_tab_del nvarchar(255)', @CompanyDb, @list_of_cols_val_tab_del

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
                                              WHERE empresas.CompanyDb = @CompanyDb
                                               AND boletos.[Status] <> 5
                                               AND notaDeDevolucao.DocEntry = @list_of_cols_val_tab_del'

								SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{DbName}]', QUOTENAME(@DbName))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{SettingTable}]', QUOTENAME(@SettingTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{BillOfExchangeTablee}]', QUOTENAME(@BillOfExchangeTablee))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{billOfExchangeInstallmentTable}]', QUOTENAME(@billOfExchangeInstallmentTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{companyLocalTable}]', QUOTENAME(@companyLocalTable))
                        		SET @Query_Boe_Opens = REPLACE(@Query_Boe_Opens, '[{CompanyDb}]', QUOTENAME(@CompanyDb))

								INSERT INTO @tableTempQuantityBoeOpens2  exec sp_executesql @Query_Boe_Opens, N'@CompanyDb NVARCHAR(50), @list_of_cols_val_tab_del nvarchar(255)', @CompanyDb, @list_of_cols_val_tab_del

								SET @quantityBoeOpens = (SELECT QuantityBoeOpens FROM  @tableTempQuantityBoeOpens2)

						END


						IF IsNull(@quantityBoeOpens, 0) > 0 AND IsNull(@BloqueiaDevolucaoNota, 0) > 0
                        BEGIN
                            SET @errorId = 1
                            SET @errorMessage = 'Há Boletos NÃO CANCELADOS vinculados à Nota Fiscal que está sendo cancelada.'
                        END
END".Replace("{nomeProcedure}", _procedureNome);
        }

        /// <summary>
        /// Down contains no statements, so rolling this version back leaves in place the procedure
        /// created by Up and does not restore any earlier definition. A later migration that drops
        /// or recreates this procedure has to expect it to still exist after such a rollback.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
