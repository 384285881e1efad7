/*
 * Runs one-off upgrade routines that bring existing billing data and schema into line with newer
 * code. The routines remove duplicate rows, create indexes, change column types, set settings
 * flags and fill new columns from related tables. Some go through the DbMeldeVel object layer,
 * loading, changing and saving entities one by one. Others send raw SQL through the shared
 * Connection.Instance, building either SAP HANA or SQL Server text depending on IsHana. Each
 * method stands alone and is called separately, but CreateConstrintInDb needs duplicate bills
 * removed first, because a unique index cannot be built over duplicate keys.
 */
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using Obberel.DI;
using System.Linq;
using System.Data.SqlClient;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo 
{
    class UpdateDataBaseContract
    {
        /// <summary>
        /// Groups remittance actions by contract, code and status, and marks every extra member of
        /// a group as Removed, keeping the first row in the order GetAll returns them. For example,
        /// three actions with contract 5, code 2 and status 1 form one group of three, and Skip(1)
        /// hands two of them to SaveLines.
        /// </summary>
        public static void FixDuplicateAcetionsForVersion()
        {
            var contractsGroupedByCodeAndStatusReturns = DbMeldeVel.GetAll<ContractBankRemittanceAction>()
                .GroupBy(c => new { c.ContractBankID, c.Code, c.Status }).Where(c => c.Count() > 1).ToList();



            // Returning here skips SaveLines entirely when no group has more than one row.
            if (!contractsGroupedByCodeAndStatusReturns.Any()) return;

            var actionsToDelete = contractsGroupedByCodeAndStatusReturns
                .SelectMany(c => c.Skip(1)).ToList();

            // The state has to be set before SaveLines, because SaveLines gets only these rows and
            // their Removed state is all that tells it what to do with them.
            actionsToDelete.SetState(eState.Removed);
            DbMeldeVel.SaveLines(actionsToDelete);

        }

        /// <summary>
        /// Adds a unique index on OurNumber plus ContractBank in the bill-of-exchange table, so two
        /// bills under one contract can no longer share a number.
        /// </summary>
        public static void CreateConstrintInDb()
        {
         
            try
            {
                var tableName = BillOfExchange.Definition.TableName;
                var connection = Connection.Instance;

                // The HANA branch sends CREATE UNIQUE INDEX with no existence check. The SQL
                // Server branch checks first and does nothing if an index with that name is
                // already in SYSINDEXES.
                if (connection.IsHana)
                {
                    connection.SqlServerExecute($@"CREATE UNIQUE INDEX ""IX_BillOfExchange"" ON ""{tableName}"" ( "+@"""OurNumber"", ""ContractBank"")", null);
                }
                else
                {
                    var sql = @"IF NOT EXISTS(SELECT 1 FROM SYSINDEXES WHERE NAME ='IX_BillOfExchange')
                      BEGIN
                        BEGIN TRANSACTION
                          CREATE UNIQUE NONCLUSTERED INDEX IX_BillOfExchange ON {0}
	                       ( OurNumber, ContractBank
	                        ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            --ALTER TABLE dbo.BillOfExchange SET (LOCK_ESCALATION = TABLE)
                        COMMIT
                     END";

                    // The only placeholder is {0}, which becomes the unquoted table name. The
                    // script contains no other braces, so string.Format leaves the rest unchanged.
                    sql = string.Format(sql, tableName);
                    connection.SqlServerExecute(sql, null);
                }
            }
            catch (SqlException)
            {
                throw new Exception($"Existem boletos duplicados!!! procure o suporte para solucionar o problema.");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Saves every contract, but fills CorrespondingBankEnum only for contracts whose
        /// CorrespondingBank is 0. The value is taken from the four per-bank boolean flags.
        /// </summary>
        public static void UpdateCorrespondingBankContract()
        {
            var contracts = DbMeldeVel.GetAll<ContractBank>();

            foreach (var c in contracts)
            {
                // Reloads the contract by its key, so the flags checked below and the later Update
                // work on the full stored record.
                c.GetByKey();
                if (c.CorrespondingBank == 0)
                {
                    c.CorrespondingBank = 0;
                    // The checks are independent ifs, so when more than one flag is set the last
                    // match wins. For example, if both the Fdic and Sifra flags are true, the
                    // result is SifraCorrespondingBank237.
                    if (c.FdicCorrespondenteBradesco)
                        c.CorrespondingBankEnum = ECorrespondingBank.FDicCorrespondingBank237;
                    if (c.NAFomentoMercantil)
                        c.CorrespondingBankEnum = ECorrespondingBank.NaFomentCorrespondingBank237;
                    if (c.LsInterbankCorrespondenteBradesco)
                        c.CorrespondingBankEnum = ECorrespondingBank.LsInterBankCorrespondingBank237;
                    if (c.SifraCorrespondenteBradesco)
                        c.CorrespondingBankEnum = ECorrespondingBank.SifraCorrespondingBank237;
                }

                // Update runs for every contract, including ones skipped by the CorrespondingBank
                // test, so those are written back unchanged.
                c.Update();
            }

        }

        /// <summary>
        /// Renames the corresponding-bank record with Id 1, if there is one. A failed Update is
        /// swallowed, so this routine never stops a caller's sequence.
        /// </summary>
        public static void UpdateCorrespondingBankName()
        {
            // The filter on Id 1 runs in memory after GetAll loads every record.
            var c = DbMeldeVel.GetAll<CorrespondingBank>().FirstOrDefault(x => x.Id == 1);

            if (c == null) return;
            c.GetByKey();
            c.Description = $@"Banco SIFRA como correspondente Bradesco";

            try
            {
                c.Update();
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Turns EnableNoteReturnLock on in every Setting row, calling Update on each row
        /// separately.
        /// </summary>
        public static void UpdateSetingsEnableNoteReturnLock()
        {
            var lstSettings = DbMeldeVel.GetAll<Setting>(); 
            lstSettings.ForEach(s =>
            {
                s.EnableNoteReturnLock = true;
                s.Update();
            });
        }

        /// <summary>
        /// Turns UpdatePaymentFormByUser off in every Setting row. Like the method above, it saves
        /// each row individually and does not use a batch.
        /// </summary>
        public static void UpdateSetingsUpdatePaymentFormByUser()
        {
            var lstSettings = DbMeldeVel.GetAll<Setting>();
            lstSettings.ForEach(s =>
            {
                s.UpdatePaymentFormByUser = false;
                s.Update();
            });
        }

        /// <summary>
        /// On SQL Server only, runs two cursor scripts in order. The first fills a missing CardName
        /// on bills. The second copies bill fields, CardName included, into return occurrences, so
        /// it relies on the first having run.
        /// </summary>
        public static void UpdateNewFieldsInBoeAndReturnBankOcurrences()
        {
            try
            {
                var connection = Connection.Instance;

                // HANA databases are left untouched by this routine.
                if (connection.IsHana)
                {
                    return;
                }

                // In a hosted environment the company database from the connection parameters is
                // used; otherwise the DbMeldeVel database name is used.
                var db = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? Connection.Instance.ConnectionParameter.CompanyDb : new DbMeldeVel().DataBaseName;

                // The prefix ends up as the quoted name followed by a dot, and the script adds
                // another dot. A database named Billing therefore gives "Billing"..Table, which
                // SQL Server resolves using the default schema.
                db = "\"" + db + "\".";

                var boeTableName = BillOfExchange.Definition.TableName;
                // Only the company table name is quoted. The bill and occurrence table names go
                // into the SQL as they are.
                var pyameterTableName = "\"" +CompanyLocal.Definition.TableName + "\"";
                var ocurencesTableName = ReturnBankOcurrence.Definition.TableName;

                // The outer cursor walks each company that has bills with an empty CardName. It
                // reads that company's database name from the company table and skips the company
                // when the lookup returns NULL. The inner cursor then looks up each bill's
                // CardCode in that database with sp_executesql and writes the name found back onto
                // the bill. @CardName is reset to NULL before each lookup, so an unmatched code
                // stores NULL instead of the previous bill's name. Everything runs inside one
                // transaction.
                var strSqlSql = $@"SET NOCOUNT ON;    
                                DECLARE @Db nvarchar(50),  
                                @CompanyId int, 
                                @SQL nvarchar(200),
                                @BoeId int,
                                @CardCode nvarchar(10),
                                @CardName nvarchar(100),
                                @ParameterList nvarchar(100); 

                                BEGIN

                                    BEGIN TRANSACTION;

                                    DECLARE BoeCompanyId CURSOR FOR   
                                            SELECT CompanyId  
                                            FROM {db}.{boeTableName} 
                                            WHERE Isnull([CardName],'') = ''
                                            group by CompanyId;  
  
                                        OPEN BoeCompanyId  
  
                                        FETCH NEXT FROM BoeCompanyId   
                                        INTO @CompanyId;

                                        WHILE @@FETCH_STATUS = 0  
                                        BEGIN  

                                            SET @Db = (SELECT CompanyDb from {db}.{pyameterTableName} where Id = @CompanyId);

							if(Isnull(@Db,'X') != 'X')
							begin
    
								DECLARE Boe CURSOR FOR   
								SELECT Id,CardCode 
								FROM {db}.{boeTableName} 
								WHERE Isnull([CardName],'') = ''
								and  CompanyId = @CompanyId;
 
  
								OPEN Boe  
								FETCH NEXT FROM Boe   
								INTO @BoeId,@CardCode;

								WHILE @@FETCH_STATUS = 0  
								BEGIN  

									SET @SQL='SELECT @CardName = CardName FROM '+QUOTENAME(@Db)+'..OCRD Where CardCode = @CardCode'
									SET @ParameterList = '@CardName nvarchar(100) OUTPUT'
									SET @CardName = NULL;

									EXECUTE sp_executesql @SQL, N'@CardCode nvarchar(10), @CardName nvarchar(100) output', @CardCode, @CardName output;



									   Update {db}.{boeTableName}  set [CardName] =@CardName
									   Where CompanyID=@CompanyId
									   and Id = @BoeId;


									   FETCH NEXT FROM Boe   
									INTO @BoeId,@CardCode;

								END;   						
								CLOSE Boe;  
								DEALLOCATE Boe;  
							END;

                                            FETCH NEXT FROM BoeCompanyId   
                                            INTO @CompanyId;

                                        END   
                                      COMMIT;
                                END;";

                // Both scripts are sent with no parameters. The first is already fully built by
                // interpolation, while the second is filled in by string.Format below.
                connection.SqlServerExecute(strSqlSql, null);

                // For each occurrence that points at a bill but has no DocEntry yet, this script
                // reads the document, installment, company and customer fields from that bill and
                // copies them onto the occurrence. The @@ROWCOUNT test matters because a SELECT
                // that finds no bill leaves the variables holding the previous bill's values, and
                // without the test those values would be written onto this occurrence.
                strSqlSql = @"SET NOCOUNT ON;  
  
                                    DECLARE 
                                        @OccurenceId int,
                                        @BoeId int,
                                        @DocType int,
                                        @DocEntry int,
                                        @Document nvarchar(10),
                                        @InstallmentID int,
                                        @CompanyID int,
                                        @CardCode nvarchar(10),
                                        @CardName nvarchar(100);

                                    BEGIN

                                        BEGIN TRANSACTION;

                                        DECLARE OccurrencesCur CURSOR FOR   
                                        SELECT Id ,BillOfExchange 
                                        FROM {0}.{2} 
                                        WHERE Isnull(BillOfExchange,0) <> 0
                                        AND   Isnull(DocEntry,0) =0;
  
                                        OPEN OccurrencesCur  
  
                                        FETCH NEXT FROM OccurrencesCur   
                                        INTO @OccurenceId,@BoeId;

                                        WHILE @@FETCH_STATUS = 0  
                                        BEGIN  

                                          select 
	                                          @DocType = DocType,
	                                          @DocEntry = DocEntry,
	                                          @Document=Document,
	                                          @InstallmentID=InstallmentID,
	                                          @CompanyID=CompanyID,
	                                          @CardCode=CardCode,
	                                          @CardName=CardName 
                                          from 
                                            {0}.{1} where Id = @BoeId;
                                          IF @@ROWCOUNT > 0
 
                                           Update 
                                             {0}.{2}  
                                           set 
	                                         [DocType] =@DocType,
	                                         [DocEntry] = @DocEntry,
	                                         [Document] = @Document,
	                                         [InstallmentId] = @InstallmentID,
	                                         [CompanyId] = @CompanyID,
	                                         [CardCode] = @CardCode,
	                                         [CardName] = @CardName

                                           Where Id = @OccurenceId;
      

                                        FETCH NEXT FROM OccurrencesCur   
                                        INTO @OccurenceId,@BoeId;

                                        END   
                                          COMMIT;
                                          CLOSE OccurrencesCur;  
                                          DEALLOCATE OccurrencesCur;  
                                    END;";

                // {0} is the database prefix, {1} the bill table and {2} the occurrence table.
                // This text is verbatim and not interpolated, so these are its only braces.
                strSqlSql = string.Format(strSqlSql, db, boeTableName, ocurencesTableName);

                connection.SqlServerExecute(strSqlSql, null);


            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização dos campos de Boleto na tabela [ReturnBankOcurrence] de Ocorrencias de Retorno de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sets IsProcessed on return occurrences from the status of their parent return. For
        /// example, an occurrence under a status 2 return with PayDocEntry 15 becomes 1, and one
        /// with PayDocEntry 0 becomes 0. Occurrences under a status of 4 or higher are not changed,
        /// and neither are those whose PayDocEntry is NULL or negative under status 0 to 2.
        /// </summary>
        public static void UpdateNewFieldsInReturnBankOcurrences()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var ocurencesTableName = ReturnBankOcurrence.Definition.TableName;
                var returnBank = ReturnBank.Definition.TableName;
                // On HANA the quoted name acts as the schema, giving "Db"."Table". On SQL Server
                // the extra dot gives "Db".."Table".
                if (!connection.IsHana)
                {
                    database += ".";
                }

                // Every occurrence under a status 3 return is marked processed, whatever its
                // PayDocEntry.
                connection.SqlServerExecute($@"UPDATE {database}.""{ocurencesTableName}"" set ""IsProcessed"" = 1 where ""ReturnOfBank"" in (Select ""ID"" from {database}.""{returnBank}"" where ""Status"" = 3) ", null);
                connection.SqlServerExecute($@"UPDATE {database}.""{ocurencesTableName}"" set ""IsProcessed"" = 1 where ""ReturnOfBank"" in (Select ""ID"" from {database}.""{returnBank}"" where ""Status"" < 3)  and ""PayDocEntry"" > 0", null);
                connection.SqlServerExecute($@"UPDATE {database}.""{ocurencesTableName}"" set ""IsProcessed"" = 0 where ""ReturnOfBank"" in (Select ""ID"" from {database}.""{returnBank}"" where ""Status"" < 3)  and ""PayDocEntry"" = 0", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização dos campos de Boleto na tabela [ReturnBankOcurrence] de Ocorrencias de Retorno de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Fills a missing ReturnDateFile on each bank return with the earliest OccurrenceDate
        /// among its occurrences. A return with no occurrences gets MIN over no rows, which is
        /// NULL, so it stays empty.
        /// </summary>
        public static void UpdateReturnDateFileInReturnOfBank()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var ocurencesTableName = ReturnBank.Definition.TableName;
                var returnBankOccurrenceTableName = ReturnBankOcurrence.Definition.TableName;
                if (!connection.IsHana)
                {
                    database += ".";
                }

                // Inside the subquery, the outer row is referred to by its full database and table
                // name, because the outer table has no alias.
                connection.SqlServerExecute($@"UPDATE {database}.""{ocurencesTableName}"" SET ""ReturnDateFile"" = (SELECT MIN(T2.""OccurrenceDate"") FROM  {database}.""{returnBankOccurrenceTableName}"" T2 WHERE T2.""ReturnOfBank"" = {database}.""{ocurencesTableName}"".ID)  WHERE ""ReturnDateFile"" IS NULL", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização da data do arquivo na tabela [ReturnOfBank] de Retorno de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// Creates a plain, non-unique index on the ReturnOfBank column of the occurrence table. It
        /// does this only on SQL Server and only when no index with that name exists, so it can be
        /// run more than once.
        /// </summary>
        public static void CreateIndexOnReturBankOcurrences()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var ocurencesTableName = ReturnBankOcurrence.Definition.TableName;

                if (connection.IsHana)
                {
                    return;
                }

                // The prefix gets the extra dot here instead of inside an IsHana test, because
                // HANA has already returned above.
                database += ".";

                var strSql = $@"IF NOT EXISTS(SELECT 1 FROM SYSINDEXES WHERE NAME ='IdxReturnOfBankIdOnReturnBankOcurrence')
                      BEGIN
                        BEGIN TRANSACTION
                          CREATE INDEX IdxReturnOfBankIdOnReturnBankOcurrence ON {database}.{ocurencesTableName}(ReturnOfBank) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) COMMIT END";

                connection.SqlServerExecute(strSql, null);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Creates a new CorrespondingBank object and calls UpdateValues on it. Any exception is
        /// rewrapped with its message only.
        /// </summary>
        public static void CriarNovoBancoCorrespondenteBradesco()
        {
            try
            {
                var objCorrespondingBank = DbMeldeVel.CreateObject<CorrespondingBank>();

                objCorrespondingBank.UpdateValues();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Changes the Parameter table's UserName column to NVARCHAR(100). SQL Server and HANA need
        /// different syntax: ALTER COLUMN name type on SQL Server, and ALTER (name type) on HANA.
        /// </summary>
        public static void AlterarTamanhoDoCampoUsuarioDaTabelaParameter()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var tableName = Parameter.Definition.TableName;
                if (!connection.IsHana)
                {
                    database += ".";
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER COLUMN ""UserName"" NVARCHAR(100)", null);
                }
                else
                {
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER (""UserName"" NVARCHAR(100))", null);
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Fills a missing DateCreate on each bill with the earliest DateCreate from its history
        /// rows whose Status is 1. A bill with no such history row keeps NULL.
        /// </summary>
        public static void AtualizaDataDeCriacaoDoBoleto()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var boeTableName = BillOfExchange.Definition.TableName;
                var boeHistTableName = BillOfExchangeHist.Definition.TableName;
                if (!connection.IsHana)
                {
                    database += ".";
                }

                connection.SqlServerExecute($@"UPDATE {database}.""{boeTableName}"" SET ""DateCreate"" = (SELECT MIN(T2.""DateCreate"") FROM  {database}.""{boeHistTableName}"" T2 WHERE T2.""BillOfExchange"" = {database}.""{boeTableName}"".ID and T2.""Status""= 1)  WHERE ""DateCreate"" IS NULL", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização da data de çriação na tabela [BillOfExchange] de boleto de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deletes bills whose OurNumber contains the text in the LIKE pattern anywhere. The % on
        /// both sides also matches the text at the start or end of the value.
        /// </summary>
        public static void RemoverBoletoTesteDoCobranca()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var boeTableName = BillOfExchange.Definition.TableName;

                if (!connection.IsHana)
                {
                    database += ".";
                }

                connection.SqlServerExecute($@"DELETE FROM  {database}.""{boeTableName}"" WHERE ""OurNumber"" like '%Nosso%'", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro ao tentar excluir o boleto teste da tabela [BillOfExchange] de boleto de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sets Description on every occurrence row, since there is no WHERE clause, to the largest
        /// Description among its reason rows. An occurrence with no reason rows gets NULL, and any
        /// text it already had is replaced. When there are several reasons, MAX picks the one that
        /// sorts last.
        /// </summary>
        public static void UpdateNewFieldsInReturnBankOcurrencesDescription()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var ocurencesTableName = ReturnBankOcurrence.Definition.TableName;
                var ocurencesReasonTableName = ReturnBankOcurrenceReason.Definition.TableName;
                if (!connection.IsHana)
                {
                    database += ".";
                }

                // The occurrence column names come from the FieldsName constants. The reason
                // table's Description column is written literally.
                connection.SqlServerExecute($@"UPDATE {database}.""{ocurencesTableName}"" set ""{ReturnBankOcurrence.FieldsName.Description}"" = (Select Max(""Description"") from {database}.""{ocurencesReasonTableName}"" Where ""{ReturnBankOcurrenceReason.FieldsName.ReturnOfBankOccId}"" =  {database}.""{ocurencesTableName}"".""{ReturnBankOcurrence.FieldsName.ID}"" )  ", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização do campo [Description] na tabela [ReturnBankOcurrence] de Ocorrencias de Retorno de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Changes the UserName column of the bill parameter table to NVARCHAR(100), using the same
        /// SQL Server and HANA syntax split as the Parameter table routine.
        /// </summary>
        public static void AlterColumnUserNameInParameterBillOfExchange()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var tableName = ParameterBillOfExchange.Definition.TableName;

                if (!connection.IsHana)
                {
                    database += ".";
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER COLUMN ""UserName"" NVARCHAR(100)", null);
                }
                else
                {
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER (""UserName"" NVARCHAR(100))", null);
                }
            }
            catch (SqlException)
            {
                throw new Exception("Erro na Alteração do campo [UserName] na tabela [ReturnBankOcurrence] de Ocorrencias de Retorno de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Copies UseCreditDateForPay, cast to int, into TipoDataBaixaRetorno on every contract.
        /// For example, a stored 1 becomes 1 and a 0 becomes 0, and a NULL stays NULL.
        /// </summary>
        public static void AtualizaTipoDataBaixaRetornoNoContrato()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var tableName = ContractBank.Definition.TableName;
                if (!connection.IsHana)
                {
                    database += ".";
                }

                connection.SqlServerExecute($@"UPDATE {database}.""{tableName}"" set ""{ContractBank.FieldsName.TipoDataBaixaRetorno}"" = CAST(""UseCreditDateForPay"" as int) ", null);
            }
            catch (SqlException)
            {
                throw new Exception("Erro na atualização do campo [TipoDataBaixaRetorno] na tabela [ContractBank]");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


       
        /// <summary>
        /// Changes DiscountComission in the remittance table to decimal(16,6). That type holds up
        /// to 10 digits before the point and 6 after, so 1234567890.123456 fits but 12345678901.0
        /// does not.
        /// </summary>
        public static void AlterColumnDiscountComissionInRemittance()
        {
            try
            {
                var connection = Connection.Instance;
                var database = "\"" + connection.ConnectionParameter.Database + "\"";
                var tableName = Remittance.Definition.TableName;

                if (!connection.IsHana)
                {
                    database += ".";
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER COLUMN ""{Remittance.FieldsName.DiscountComission}"" decimal(16,6)", null);
                }
                else
                {
                    connection.SqlServerExecute($@"ALTER TABLE {database}.""{tableName}"" ALTER (""{Remittance.FieldsName.DiscountComission}"" decimal(16,6))", null);
                }
            }
            catch (SqlException)
            {
                throw new Exception("Erro na Alteração do campo [DiscountComission] na tabela [Remittance] de remessa de cobrança bancaria");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

    }
}
