/*
 * Runs the unattended billing jobs for one company. These jobs locate DANFE PDFs and XML files for
 * authorised fiscal documents, print or email boletos and DANFEs, generate boletos for documents,
 * build remittance files per bank contract, and import, validate and process bank return files.
 * Each public entry point stores its optional error callback in a shared static field, which the
 * private helpers and ProcessBoeByNote then invoke, so that field must be set before those helpers
 * run. Fiscal status comes from raw SQL whose dialect (HANA or SQL Server) is picked at run time.
 * Return files need three stages: ImportReturnRemittanceForContract turns files into records, then
 * ProcessReturnRemittanceForContract validates Open records and processes Validated ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ServiceEnum;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Print;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;
using Obberel.DI;
using log4net;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico
{
    /// <summary>
    /// Static helper whose only mutable state is the shared error callback; the DANFE and XML
    /// lookups are extension methods on CompanyLocal and are also called statically inside this
    /// class.
    /// </summary>
    public static class ProcessHelper
    {
        /// <summary>
        /// Serves two purposes: it is the action code passed when a remittance is created, and it
        /// selects which of the contract's RemittanceActions supply the boleto statuses eligible
        /// for that remittance, so both uses stay tied to this one value.
        /// </summary>
        private const string ActionDefaultForRemittance = "01";

        public const int StatusNfeEstornoAutorizado = 24;
        /// <summary>
        /// The only StatusNfe value for which GetFileNameDanfe and GetFileNameXml return a path;
        /// any other status read from the process query makes them return an empty string.
        /// </summary>
        public const int StatusNfeAutorized = 4;
        /// <summary>
        /// log4net logger shared by every method; warnings here also record normal "file found"
        /// outcomes, not only problems.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessHelper));
        /// <summary>
        /// Shared by all calls: PrintBoeByService, SendBoeByService, the remittance and return
        /// entry points and ProcessGenerationBoes overwrite it, and ProcessBoeByNote reuses
        /// whatever the most recent entry point stored, possibly null, in which case the ?. calls
        /// do nothing.
        /// </summary>
        private static Action<string> _logDeErroServico;

        /// <summary>
        /// Each access builds a new list, so callers cannot change the codes; lookups upper-case
        /// the model code first, so "nfe" or "Nf-e" match as well.
        /// </summary>
        public static List<string> ModelNfe { get { return new List<string> { "55", "NF-E", "NFE" }; } }
        public static List<string> ModelNfse { get { return new List<string> { "99", "NFS-E", "NFSE" }; } }

        /// <summary>
        /// Model 21 and 22 codes are matched without upper-casing since they are digits; they send
        /// GetFileNameDanfe to the PathNfModel21/PathNfModel22 directories instead of the status
        /// query.
        /// </summary>
        public static List<string> ModelNf21 { get { return new List<string> { "21" }; } }
        public static List<string> ModelNf22 { get { return new List<string> { "22" }; } }

        #region Get danfe/xml

        /// <summary>
        /// Método para obter o nome do arquivo Danfe:
        /// Verificações necessárias no momento que é obtido o arquivo:
        /// 1. Verificar se a nota ja esta autorizada:
        /// Relatorios com nome diretorio incorreto:
        /// - Nosso Danfe : nota_nr* - CHAVE ACESSO.pdf
        /// - NF-e Serviço: NFSE_CHAVE ACESSO.pdf
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="docOrInstallment"></param>
        /// <returns></returns>
        public static string GetFileNameDanfe(this CompanyLocal companyLocal, DocOrInstallment docOrInstallment)
        {
            // 1.Verifica qual é a filial do documento / parcela, configuração feita em outro ponto
            if (docOrInstallment.ModelNfmCode == null)
            {
                // A null model code means the document carries no fiscal model; returning here
                // also keeps the later ModelNfmCode.ToUpper calls from throwing.
                return string.Empty;
            }
            // Starts from the given company and swaps in the document's branch record when the
            // document belongs elsewhere, because the directories and flags read below are per
            // branch.
            var companyFilial = companyLocal;
            // A CompanyId of 0 or one that differs from the passed company triggers a lookup of
            // the document itself to learn its branch (BPLId).
            if (docOrInstallment.CompanyId == 0 || docOrInstallment.CompanyId != companyLocal.Id)
            {
                // The numeric value of BoeDocTypeEnum is cast straight to eDocumentObjectType, so
                // the two enums must share numbering for the right document object to be opened.
                Obberel.DI.B1.Documents.Document doc = new Obberel.DI.B1.Documents.Document(companyLocal.CompanyDb, (Obberel.DI.B1.Documents.eDocumentObjectType)docOrInstallment.BoeDocTypeEnum.To<int>());
                if (doc.GetByKey(docOrInstallment.DocEntry))
                {
                    if (doc.BPLId > 0)
                    {
                        // Looks for the CompanyLocal row with the same CompanyDb and the
                        // document's BPLId; if none exists, or the document has no branch, the
                        // passed company is kept.
                        companyFilial = DbMeldeVel.GetAll<CompanyLocal>(new KeyValuePair<string, object>(CompanyLocal.FieldsName.CompanyDb, companyLocal.CompanyDb),
                                new KeyValuePair<string, object>(CompanyLocal.FieldsName.BPLId, doc.BPLId)).FirstOrDefault() ?? companyLocal;
                    }
                }
            }

            // Model 21 and 22 documents are resolved purely from the file system, without the
            // authorisation check applied to NF-e/NFS-e below.
            var docNota21 = ModelNf21.Contains(docOrInstallment.ModelNfmCode) || ModelNf22.Contains(docOrInstallment.ModelNfmCode);
            // 2. Verifica qual é o modelo do documento, se for nota21/22 procura o PDF no diretório configurado para o modelo
            if (docNota21)
            {
                // Each model needs its own directory; a blank one for the document's model logs a
                // warning and returns empty even when the other model's directory is set.
                if (string.IsNullOrEmpty(companyFilial.PathNfModel21.Trim()) && ModelNf21.Contains(docOrInstallment.ModelNfmCode))
                {
                    Log.Warn("Nos parametros da empresa não esta configurado o diretório para o PDF do documento de Modelo 21 ");
                    return string.Empty;
                }
                if (string.IsNullOrEmpty(companyFilial.PathNfModel22.Trim()) && ModelNf22.Contains(docOrInstallment.ModelNfmCode))
                {
                    Log.Warn("Nos parametros da empresa não esta configurado o diretório para o PDF do documento de Modelo 22 ");
                    return string.Empty;
                }

                // Example: branch BPLId 3, Serial 1234, SeriesStr "A" gives "Nota_Nr3_1234_A.pdf";
                // with no branch (BPLId 0) it is "Nota_Nr1234_A.pdf".
                var file21 = companyFilial.BPLId > 0 ? $"Nota_Nr{companyFilial.BPLId}_{docOrInstallment.Serial}_{docOrInstallment.SeriesStr}.pdf" : "Nota_Nr" + docOrInstallment.Serial + "_" + docOrInstallment.SeriesStr + ".pdf";

                // The same file name is looked up in the model 21 directory or, for model 22, in
                // the model 22 directory.
                var path = ModelNf21.Contains(docOrInstallment.ModelNfmCode) ? Path.Combine(companyFilial.PathNfModel21, file21) : Path.Combine(companyFilial.PathNfModel22, file21);

                // Only existence is checked; the file is not opened, so a file still being written
                // can be returned.
                if (!File.Exists(path))
                    return string.Empty;
                Log.Warn($"Arquivo de DANFE para o documento [DocEntry:{docOrInstallment.DocEntry}] localizado");
                return path;
            }

            // NF-e/NFS-e lookups need at least one of the two flags; the model-specific flag is
            // checked next by ValidatedDocumentForProcessDanfeAndXml.
            if (!companyFilial.UseTaxNfe && !companyFilial.UseTaxNfse)
            {
                Log.Warn("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFE / Usa TaxPlus NFS-E ");
                return string.Empty;
            }

            // Also rejects any model code outside the NF-e and NFS-e lists, since model 21/22 was
            // already handled above.
            if (!ValidatedDocumentForProcessDanfeAndXml(companyFilial, docOrInstallment.ModelNfmCode)) return string.Empty;

            // Uses the branch company (companyFilial), so the fiscal tables are filtered by the
            // branch's CompanyDb.
            var dt = GetDataTableNfeNfseProcess(companyFilial, docOrInstallment.DocEntry, docOrInstallment.BoeDocTypeEnum.To<int>(), docOrInstallment.ModelNfmCode);

            // No row means the document has no entry in the fiscal process tables yet, so the
            // caller treats it as "not found" and retries on a later run.
            if (dt.Rows.Count == 0)
            {
                Log.Warn($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {docOrInstallment.DocEntry}, " +
                        $"DocType: {docOrInstallment.BoeDocTypeEnum.FromBoeDocTypeEnumToString()}], do parceiro[{docOrInstallment.CardCode} - {docOrInstallment.CardName}] para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ");
                return string.Empty;
            }

            // Only the first row is read; the query is DISTINCT but can still return several rows,
            // and the first one decides.
            var statusNfe = dt.Rows[0].Field<int>("StatusNfe");
            var keyNfe = dt.Rows[0].Field<string>("KeyNfe");
            // IsCanceled comes back as an integer on HANA and as a bit on SQL Server;
            // DataRowExtensions.Field throws InvalidCastException if the wrong type is requested,
            // hence the branch.
            var nfeCanceled = Obberel.DI.Connection.Instance.IsHana ? dt.Rows[0].Field<int>("IsCanceled").To<bool>() : dt.Rows[0].Field<bool>("IsCanceled");

            // Se não esta autorizada, não baixa
            if ((statusNfe != StatusNfeAutorized) || nfeCanceled)
            {
                // A cancelled document is rejected even when its status is the authorised value.
                Log.Warn($"Não foi possível localizar o DANFE do Documento [DocEntry:{docOrInstallment.DocEntry}], do parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}],  por que não há uma chave de acesso válida com status Autorizada");
                Log.Warn("Aguardando chave de acesso válida com status Autorizada ");
                return string.Empty;
            }

            // 3 Validar NOTA/NFSE pois o caminho é diferente do taxnfe
            var file = ModelNfe.Contains(docOrInstallment.ModelNfmCode.ToUpper()) ? keyNfe + ".pdf" : "NFSE_" + keyNfe + ".pdf";
            // Example with access key K: an NF-e resolves to PathDanfe + "\K.pdf", anything else
            // to PathNfSe + "\NFSE_K.pdf"; Path.Combine with a single element returns it
            // unchanged, so the backslash added here is the separator.
            var filePath = ModelNfe.Contains(docOrInstallment.ModelNfmCode.ToUpper()) ? Path.Combine(new[] { companyFilial.PathDanfe + "\\" + file }) : Path.Combine(new[] { companyFilial.PathNfSe + "\\" + file });
            // Validar a existencia apenas e retornar o caminho do arquivo, que será enviado por e -mail mais tarde
            if (File.Exists(filePath))
            {
                Log.Warn($"Arquivo de DANFE para o documento [DocEntry:{docOrInstallment.DocEntry}] do parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}] localizado");
                return filePath;
            }

            // Logged as an error, unlike the earlier exits, because the document is authorised yet
            // its file is missing.
            Log.Error("Não foi possível localizar o arquivo [" + filePath + "] de Danfe no diretório especificado");
            return string.Empty;
        }

        /// <summary>
        /// Obtem o datatable contendo o Status e KeyNfe de acordo com o modelo do documento
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="docEntry"></param>
        /// <param name="docType"></param>
        /// <param name="modelNfmCode"></param>
        /// <returns></returns>
        public static DataTable GetDataTableNfeNfseProcess(CompanyLocal companyLocal, int docEntry, int docType, string modelNfmCode)
        {
            // NF-e codes query the invoice process tables, every other code the NFS-e tables; a
            // null model code throws on ToUpper here.
            var sql = ModelNfe.Contains(modelNfmCode.ToUpper()) ? GetSqlProcessInvoiceOne(companyLocal, docEntry, docType) : GetSqlProcessTaxNfse(companyLocal, docEntry, docType);

            // The same query call is used on both databases; the dialect differences live entirely
            // in the SQL text.
            return Obberel.DI.Connection.Instance.SqlServerQuery(sql);
        }

        /// <summary>
        /// Verifica a parametrização da empresa de acordo com o modelo do documento
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="modelNfmCode"></param>
        /// <returns></returns>
        public static bool ValidatedDocumentForProcessDanfeAndXml(CompanyLocal companyLocal, string modelNfmCode)
        {
            // Modelo 55/NFE/NF-E, Modelo 99/NFSE/NFS-E, só faz os procedimentos caso tenham marcado para usar o respectivo modelo na empresa
            if ((!ModelNfe.Contains(modelNfmCode.ToUpper()) && !ModelNfse.Contains(modelNfmCode.ToUpper())))
            {
                // Returns false for every model outside the two lists, including 21 and 22, which
                // GetFileNameDanfe resolves before calling this.
                Log.Warn("Modelo de documento não gera DANFE / NFSE");
                return false;
            }

            // An NF-e model needs UseTaxNfe regardless of the NFS-e flag.
            if (ModelNfe.Contains(modelNfmCode.ToUpper()) && !companyLocal.UseTaxNfe)
            {
                Log.Warn("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFE");
                return false;
            }

            // NF-e with its flag on passes; the NFS-e case is checked separately so each model
            // depends only on its own flag.
            if (ModelNfe.Contains(modelNfmCode.ToUpper()) && companyLocal.UseTaxNfe) return true;

            // Reaching the warning below means an NFS-e model with UseTaxNfse off.
            if (ModelNfse.Contains(modelNfmCode.ToUpper()) && companyLocal.UseTaxNfse) return true;

            // The only way to get here is an NFS-e code with its flag disabled, so this message
            // names that flag alone.
            Log.Warn("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFS-E");
            return false;
        }

        /// <summary>
        /// Método para obter o nome do arquivo XML:
        /// Verificações necessárias no momento que é obtido o arquivo:
        /// 1. Verificar se a nota ja esta autorizada:
        /// Relatorios com nome diretorio incorreto:
        /// - NF-e Serviço:  nfse-XXXXXXXXXXX.xml
        /// - NF-e Fiscal ( Modelo 55) : procNFE + Chave NFE + .xml
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="docEntry"></param>
        /// <param name="docType"></param>
        /// <param name="modelNfmCode"></param>
        /// <returns></returns>
        public static string GetFileNameXml(this CompanyLocal companyLocal, int docEntry, int docType, string modelNfmCode)
        {
            // 1 Se não estiver preenchidas as configurações para DANFE
            if (!companyLocal.UseTaxNfe && !companyLocal.UseTaxNfse)
            {
                // Unlike GetFileNameDanfe there is no branch resolution here; the passed company's
                // flags and directories are used as they are.
                Log.Warn("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFE / Usa TaxPlus NFS-E ");
                return string.Empty;
            }

            // Rejects unknown models and models whose flag is off; a null model code throws inside
            // that method.
            if (!ValidatedDocumentForProcessDanfeAndXml(companyLocal, modelNfmCode)) return string.Empty;

            // Returns at most the DISTINCT rows of the query; only row 0 is read below.
            var dt = GetDataTableNfeNfseProcess(companyLocal, docEntry, docType, modelNfmCode);

            if (dt.Rows.Count == 0)
            {
                // Same condition as in GetFileNameDanfe: the document is not yet in the fiscal
                // process tables.
                Log.Warn("Não foi possível identificar a chave de acesso e/ou o status do documento para procura do XML");
                Log.Warn("Aguardando chave de acesso válida com status Autorizada ");
                return string.Empty;
            }

            // Field<T> needs the exact column type; StatusNfe must come back as an int on both
            // databases.
            var statusNfe = dt.Rows[0].Field<int>("StatusNfe");
            var keyNfe = dt.Rows[0].Field<string>("KeyNfe");
            // Same database-specific typing of IsCanceled as in GetFileNameDanfe.
            var nfeCanceled = Obberel.DI.Connection.Instance.IsHana ? dt.Rows[0].Field<int>("IsCanceled").To<bool>() : dt.Rows[0].Field<bool>("IsCanceled");
            // BatchId must be a 64-bit column; it names the NFS-e XML file, while NF-e files are
            // named by access key.
            var batchId = dt.Rows[0].Field<long>("BatchId");

            // Se não esta autorizada, não baixa
            if ((statusNfe != StatusNfeAutorized) || nfeCanceled)
            {
                // Cancelled or not-yet-authorised documents never yield an XML path.
                Log.Warn($"Não foi possível localizar o XML do Documento [DocEntry:{docEntry}] por que não há uma chave de acesso válida com status Autorizada");
                Log.Warn("Aguardando chave de acesso válida com status Autorizada ");
                return string.Empty;
            }

            // Validar NOTA/NFSE pois o caminho é diferente do taxnfe
            var file = ModelNfe.Contains(modelNfmCode.ToUpper()) ? "procNFE"+ keyNfe : $"nfse-{batchId}";

            // Example: NF-e key K gives PathXml + "\procNFEK.xml"; an NFS-e with BatchId 42 gives
            // PathXmlNfSe + "\nfse-42.xml".
            var filePath = ModelNfe.Contains(modelNfmCode.ToUpper()) ? Path.Combine(new[] { companyLocal.PathXml + "\\" + file + ".xml" }) : Path.Combine(new[] { companyLocal.PathXmlNfSe + "\\" + file + ".xml" });

            // Validar a existencia apenas e retornar o caminho do arquivo, que será enviado por e-mail mais tarde
            if (File.Exists(filePath))
            {
                // Logged as a warning even though this is the success path.
                Log.Warn($"Arquivo de XML para o documento [DocEntry:{docEntry}] localizado");
                return filePath;
            }

            // Authorised but the file is absent from the configured directory.
            Log.Error("Não foi possível localizar o arquivo [" + filePath + "]  de Xml no diretório especificado");
            return string.Empty;
        }

        /// <summary>
        /// SQL para obter KeyNfe, StatusNfe e IsCanceled para o modelo de documento INVOICE ONE
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="docEntry"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private static string GetSqlProcessInvoiceOne(CompanyLocal companyLocal, int docEntry, int docType)
        {
            // Quoted company database name used to qualify the OINV table.
            var nameCompanySbo =  $"\"{companyLocal.CompanyDb}\"";
            // In a hosted environment the process tables are read from the company's own database;
            // otherwise from a separate "DBInvOne" database.
            var nameCompanyDbInvOne =  Obberel.DI.Connection.Instance.ConnectionParameter.IsHostedEnvironment ? nameCompanySbo : "\"DBInvOne\"";
            var nolock = " ";
            var isNull = "IFNULL";
            // Doubling single quotes keeps a company name containing a quote inside one SQL string
            // literal; null becomes an empty literal.
            var companyDbLiteral = (companyLocal.CompanyDb ?? string.Empty).Replace("'", "''");
            // On SQL Server a dot is appended so that the later ."Table" yields database..table,
            // using the default schema; e.g. CompanyDb SBO gives "SBO".."OINV" on SQL Server and
            // "SBO"."OINV" on HANA. NOLOCK hints and Isnull replace IFNULL for the same reason.
            if (!Obberel.DI.Connection.Instance.IsHana)
            {
                nameCompanyDbInvOne += '.';
                nameCompanySbo += '.';
                isNull = "Isnull";
                nolock = " with (nolock)";
            }
           
            // Joins the invoice table to Process rows of the same DocEntry whose CompanyId is
            // found through SettingCompany by company name; DocType filters Process, and
            // ProcessStatus.ID is returned as StatusNfe, which GetFileNameDanfe compares with
            // StatusNfeAutorized.
            var sql = $@"Select distinct 
                        ""proces"".""KeyNfe"" ,
                        ""procStatus"".""ID"" as ""StatusNfe"",
                        {isNull}(""proces"".""IsCanceled"",0) as ""IsCanceled"",
                        ""proces"".""BatchId"" as ""BatchId""
                     From
	                    {nameCompanySbo}.""OINV"" as ""inv0"" {nolock}
	                    inner join {nameCompanyDbInvOne}.""SettingCompany"" as ""settComp""  {nolock} On ""settComp"".""CompanyDb"" = '{companyDbLiteral}'
	                    Inner join {nameCompanyDbInvOne}.""Process"" as ""proces""  {nolock} On ""proces"".""DocEntry"" = ""inv0"".""DocEntry"" And ""proces"".""CompanyId"" = ""settComp"".""CompanyId""
	                    inner join {nameCompanyDbInvOne}.""ProcessStatus"" as ""procStatus""  {nolock} On ""procStatus"".""ID"" = ""proces"".""StatusId""
                     Where
	                    " + $" \"proces\".\"DocType\" = {docType}" + $@"
                        And ""inv0"".""DocEntry"" = {docEntry} ";

            // Returned text is run as-is; docType and docEntry are integers interpolated directly.
            return sql;
        }

        /// <summary>
        /// SQL para obter KeyNfe, StatusNfe e IsCanceled para o modelo de documento TAXNFSE
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="docEntry"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        private static string GetSqlProcessTaxNfse(CompanyLocal companyLocal, int docEntry, int docType)
        {
            // Hosted environments keep the NFS-e tables in the company database; otherwise they
            // live in "SBO_TaxOne".
            var nameCompanyTaxNfse = Obberel.DI.Connection.Instance.ConnectionParameter.IsHostedEnvironment ? companyLocal.CompanyDb : "\"SBO_TaxOne\"";
            var nolock = " ";
            var isNull = "IFNULL";
            var companyDbLiteral = (companyLocal.CompanyDb ?? string.Empty).Replace("'", "''");
            if (!Obberel.DI.Connection.Instance.IsHana)
            {
                // Same database..table construction for SQL Server as in GetSqlProcessInvoiceOne.
                nameCompanyTaxNfse += '.';
                isNull = "Isnull";
                nolock = " with (nolock)";
            }

            // SerialNfSe is aliased as KeyNfe so both queries expose the same column names
            // (KeyNfe, StatusNfe, BatchId, IsCanceled) to the callers; the Entidade join limits
            // rows to this company's entity.
            var sql = $@"Select 
                             distinct 
                            ""Doc"".""SerialNfSe"" as ""KeyNfe"" ,
                            ""Doc"".""StatusId"" as ""StatusNfe"",
                            ""Doc"".""BatchId"",
                            ""Doc"".""SerialNfSe"",
                            {isNull}(""Doc"".""IsCancel"",0) as ""IsCanceled""
                           from {nameCompanyTaxNfse}.""Doc"" {nolock} 
                             inner join {nameCompanyTaxNfse}.""Entidade"" as ""Ent""  {nolock} On ""Ent"".""CompanyDb"" = '{companyDbLiteral}' and ""Ent"".""ID"" = ""Doc"".""EntityId"" 
                           where ""DocType"" = {docType} and ""DocEntry"" = {docEntry}";

            // Returned text is run as-is through GetDataTableNfeNfseProcess.
            return sql;
        }

        #endregion

        /// <summary>
        /// Throws when the database or schema is absent and returns silently when present; in a
        /// hosted environment the company database is checked instead of the name passed in.
        /// </summary>
        public static void ValidateIfTheDataBaseExist(CompanyLocal companyLocal, string dataBaseName)
        {
            dataBaseName = Obberel.DI.Connection.Instance.ConnectionParameter.IsHostedEnvironment ? companyLocal.CompanyDb : dataBaseName;
            // HANA lists schemas, SQL Server lists databases from master; both alias the name as
            // DBNAME for the check below.
            var sql = Obberel.DI.Connection.Instance.IsHana ? "SELECT SCHEMA_NAME AS DBNAME FROM SCHEMAS " : "SELECT NAME AS DBNAME FROM MASTER..SYSDATABASES with (nolock) ";
            var dtDb = Obberel.DI.Connection.Instance.SqlServerQuery(sql);
            // Comparison is an exact, case-sensitive string match against each row.
            if (dtDb.Rows.Cast<DataRow>().Any(dr => dr["DBNAME"].ToString() == dataBaseName))
                return;
            throw new Exception("Banco de dados [ " + dataBaseName + " ] não instalado!");
        }

        /// <summary>
        /// Pegar os boletos para cada contrato
        /// Fazer a impressão dos boletos que estão aptos e que possuem email
        /// </summary>
        public static void PrintBoeByService(CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            // Must be set before the helpers below run, as they report through it.
            _logDeErroServico = logDeErroServico;
            // Boletos not yet printed, within the company's date window and in a printable status.
            var boesPrint = GetBillOfExchangesByProcess(companyLocal, ProcessGenericServiceEnum.PrintBoe);
            // Invoices and down payments flagged for DANFE printing, converted to DocOrInstallment
            // entries.
            var docsOrIntallment = GetDanfesByProcess(companyLocal, ProcessGenericServiceEnum.PrintDanfe);
            //Não possui Boletos ou Danfe
            if ((!boesPrint.Any() || boesPrint.Count() == 0) && !docsOrIntallment.Any())
            {
                Log.Warn("Nenhum boleto ou DANFE disponivel  para impressão");
                return;
            }

            // Grouped by contract ID, because each contract decides whether unconfirmed boletos
            // may be printed.
            var boesPerContract = boesPrint.GroupBy(ct => ct.ContractBank);

            foreach (var contractGroup in boesPerContract)
            {
                // Can be null for an unknown contract ID; GetBoesByContract then returns an empty
                // list, so PrintBoes is never reached with a null contract.
                var contract = DbMeldeVel.GetByKey<ContractBank>(contractGroup.Key);
                // Filters the whole list again by contract ID and by the statuses that contract
                // allows.
                var boesContract = GetBoesByContract(contractGroup, boesPrint);

                if (!boesContract.Any())
                {
                    Log.Info("Nenhum boleto disponivel para impressão");
                    continue;
                }

                // Prints one batch per document, DANFE first when required.
                PrintBoes(companyLocal, boesContract, contract);
            }
            // DANFEs are printed after all boletos, even when there were no boletos at all.
            PrintDanfes(companyLocal, docsOrIntallment);
        }

        /// <summary>
        /// Pegar os Danfes e Boletos para cada contrato
        /// Fazer o envio dos boletos que estão aptos e que possuem email
        /// </summary>
        public static void SendBoeByService(CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            // Must be set before the helpers below run, as they report through it.
            _logDeErroServico = logDeErroServico;
            // Already excludes boletos flagged with an earlier email error.
            var boesEmail = GetBillOfExchangesByProcess(companyLocal, ProcessGenericServiceEnum.SendEmail).ToList();
            // Documents flagged for email, fetched with the SendEmail process.
            var docsOrIntallment = GetDanfesByProcess(companyLocal, ProcessGenericServiceEnum.SendEmail);
            //Não possui Boletos ou Danfe
            if (!boesEmail.Any() && boesEmail.Count() == 0 && !docsOrIntallment.Any())
            {
                Log.Warn("Nenhum boleto ou DANFE disponivel para envio por e-mail");
                return;
            }

            // Same contract grouping as printing; the contract's confirmation rule also applies to
            // emails.
            var boesPerContract = boesEmail.GroupBy(ct => ct.ContractBank);

            foreach (var contractGroup in boesPerContract)
            {
                // An unknown contract yields an empty list and the group is skipped.
                var boesContract = GetBoesByContract(contractGroup, boesEmail);

                if (!boesContract.Any())
                {
                    Log.Warn("Nenhum boleto disponivel para envio por e-mail");
                    continue;
                }
                // Individual boletos are sent per document, then grouped boletos one by one.
                SendBoes(companyLocal, boesContract);
            }
            // DANFEs go out after boletos, whether or not any boleto was sent.
            SendDanfes(companyLocal, docsOrIntallment);
        }

        #region Gets

        /// <summary>
        ///  Pega os boletos de acordo com o serviço que esta rodando, seja ele imprimir ou enviar por e-mail
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="process">Seleciona o Serviço windows: ServiceEmailSender ou ServicePrintBoe </param>
        /// <returns></returns>
        private static List<BillOfExchange> GetBillOfExchangesByProcess(CompanyLocal companyLocal, ProcessGenericServiceEnum process)
        {
            // Used only as a column source and target for the query builder.
            var boesGenereds = DbMeldeVel.CreateObject<BillOfExchange>();
            var queryBillOfExchange = new TableQuery(boesGenereds, false);

            // An unset start date (DateTime.MinValue) falls back to today, limiting the run to
            // documents dated today or later.
            var dateDocOrBoeStart = companyLocal.DateDocOrBoeStart == DateTime.MinValue ? DateTime.Today : companyLocal.DateDocOrBoeStart;

            // Filters: this company, not generated by the bank, DocDate on or after the start, and
            // a counter (NumberOfPrints when printing, NumberOfBoeSent otherwise) that is null or
            // equal to false converted by To<int>; GetBoesPdfName raises NumberOfPrints after
            // printing, which removes the boleto from the next print run.
            var wheres = new List<WhereCollection>
            {
                new WhereCollection(new QueryParam(boesGenereds.Collumns[BillOfExchange.FieldsName.CompanyID], companyLocal.Id)){Relation = eRelationship.and},
                new WhereCollection(new QueryParam(boesGenereds.Collumns[BillOfExchange.FieldsName.BoeGeneretedBy], eCondition.Different, BoeGeneratedbyEnum.Bank.To<int>())){Relation = eRelationship.and},
                new WhereCollection(new QueryParam(boesGenereds.Collumns[BillOfExchange.FieldsName.DocDate], eCondition.GreaterEquals, dateDocOrBoeStart)){Relation = eRelationship.and},

                new WhereCollection
                {
                    new QueryParam(boesGenereds.Collumns[process == ProcessGenericServiceEnum.PrintBoe ? BillOfExchange.FieldsName.NumberOfPrints : BillOfExchange.FieldsName.NumberOfBoeSent], eCondition.IsNull)
                    {Relationship = eRelationship.or},
                    new QueryParam(boesGenereds.Collumns[process == ProcessGenericServiceEnum.PrintBoe ? BillOfExchange.FieldsName.NumberOfPrints : BillOfExchange.FieldsName.NumberOfBoeSent], eCondition.Equal, false.To<int>()) {Relationship = eRelationship.or}
                },

                new WhereCollection{Relation = eRelationship.and}
            };

            // Only generated, remitted or confirmed boletos are picked; GetBoesByContract may
            // narrow this to confirmed only.
            var boeStatus = new List<int>
            {
                BoeStatusEnum.Generated.To<int>(),
                BoeStatusEnum.Remittance.To<int>(),
                BoeStatusEnum.Confirmed.To<int>(),
            };

            // The status filter goes into the last, initially empty WhereCollection, created with
            // an "and" relation for that purpose.
            wheres[wheres.Count() - 1].Add(new QueryParam(boesGenereds.Collumns[BillOfExchange.FieldsName.Status], eCondition.Contain, boeStatus));
            // Added in list order, so the relations set above combine in that sequence.
            wheres.ForEach(l => { queryBillOfExchange.Wheres.Add(l); });

            var boesPrint = boesGenereds.FillCollection<BillOfExchange>(queryBillOfExchange);

            // The email run skips boletos marked with a sending error; printing keeps them.
            return process == ProcessGenericServiceEnum.SendEmail ? boesPrint.Where(b => b.ErroAoEnviarEmail == false).ToList() : boesPrint;
        }

        /// <summary>
        ///  Pega os DANFES de acordo com o serviço que esta rodando, seja ele imprimir ou enviar por e-mail
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="process">Seleciona o Serviço windows: ServiceEmailSender ou ServicePrintBoe </param>
        /// <returns></returns>
        private static List<DocOrInstallment> GetDanfesByProcess(CompanyLocal companyLocal, ProcessGenericServiceEnum process)
        {
            // Restricted to down payments and invoices.
            var printDocument = new PrintDocument(companyLocal);
            printDocument.ObjTypes.Add(BoeDocTypeEnum.DownPayments);
            printDocument.ObjTypes.Add(BoeDocTypeEnum.Invoice);

            // The process value decides which document flags GetDocuments looks at.
            var docs = printDocument.GetDocuments(true, companyLocal, process);
            var boesIsNotGenereds = new List<DocOrInstallment>();
            docs.ToDocOrInstallment(boesIsNotGenereds, companyLocal);
            return boesIsNotGenereds;
        }

        /// <summary>
        /// Faz a impressão dos Danfes
        /// </summary>
        private static void PrintDanfes(CompanyLocal companyLocal, List<DocOrInstallment> docsOrInstallment)
        {
            // Each document is handled on its own; a missing DANFE only skips that one.
            foreach (var doc in docsOrInstallment)
            {
                // Documents whose model never has a DANFE are skipped silently.
                if (!GetValDocumentGenerateDanfe(doc)) continue;

                // Resolves the branch and checks authorisation and file existence; empty means not
                // printable yet.
                var fileNameDanfe = GetFileNameDanfe(companyLocal, doc);
                if (string.IsNullOrEmpty(fileNameDanfe))
                {
                    // Sent both to the log and to the service callback so the failure is visible
                    // to the host service.
                    var message = $"O Danfe do documento [ DocType: {doc.BoeDocTypeEnum.FromBoeDocTypeEnumToString()}, DocEntry: {doc.DocEntry}, Empresa: {companyLocal.CompanyName} não encontrado para impressão!]";
                    Log.Error(message);
                    _logDeErroServico?.Invoke(message);
                }
                else
                {
                    // Prints the single DANFE file on the company's configured printer.
                    var boeP = new BillOfExchangePrint();
                    boeP.PrintByService(new List<string> { fileNameDanfe }, companyLocal.GetPrinterName());
                    // Atualizar o Status no SBO
                    doc.UpdateStatusPrintDanfeInSbo(true);
                }

            }
        }

        /// <summary>
        /// Faz o envio do Danfes por e-mail,usa os parametros informados no formulário de parametrização das configurações do Boleto e Danfe
        /// </summary>
        private static void SendDanfes(CompanyLocal companyLocal, List<DocOrInstallment> docsOrInstallment)
        {

            // Nothing is done when neither DANFE nor XML emailing is enabled.
            if (!companyLocal.SendDANFEInEmail && !companyLocal.SendXmlInEmail) return;

            foreach (var doc in docsOrInstallment)
            {
                // Same model filter as printing.
                if (!GetValDocumentGenerateDanfe(doc)) continue;

                // The DANFE path must resolve before the document is handed over, even when only
                // XML sending is enabled.
                var fileNameDanfe = GetFileNameDanfe(companyLocal, doc);
                if (string.IsNullOrEmpty(fileNameDanfe))
                {
                    // Logged only; unlike printing, this is not passed to the service callback.
                    Log.Error($"O Danfe do documento [ DocType: {doc.BoeDocTypeEnum.FromBoeDocTypeEnumToString()}, DocEntry: {doc.DocEntry}, Empresa: {companyLocal.CompanyName}, Parceiro [{doc.CardCode} - {doc.CardName}] não encontrado para o envio!]");
                }
                else
                {
                    var printDocumentHelper = new PrintDocumentHelper(companyLocal.CompanyDb);
                    // Passes an empty boleto list together with the document.
                    printDocumentHelper.ProcessServiceByDocument(companyLocal, new List<BillOfExchange>(), doc);
                }
            }
        }

        /// <summary>
        /// Imprime os boletos de acordo com as parametrizações do contrato
        /// </summary>
        private static void PrintBoes(CompanyLocal companyLocal, List<BillOfExchange> boesContract, ContractBank contract)
        {
            // Distinct (DocEntry, DocType) pairs, so a document with several installments is
            // printed once with all its boletos.
            var docsPrint = boesContract.Select(b => new { b.DocEntry, b.DocType }).GroupBy(b => new { b.DocEntry, b.DocType }).Select(b => new { b.Key.DocEntry, b.Key.DocType }).ToList();
            foreach (var doc in docsPrint)
            {
                // Reloads that one document with the PrintBoe process to get its current partner
                // and model data.
                var printDocument = new PrintDocument(companyLocal)
                {
                    DocEntry = doc.DocEntry,
                    ObjTypes = new List<BoeDocTypeEnum>() { doc.DocType }
                };

                var docs = printDocument.GetDocuments(true, companyLocal, ProcessGenericServiceEnum.PrintBoe);
                var boesIsNotGenereds = new List<DocOrInstallment>();
                docs.ToDocOrInstallment(boesIsNotGenereds, companyLocal);
                // The first entry stands for the whole document; none means GetDocuments no longer
                // returns it, so it is skipped.
                var docsOrInstallmentFirst = boesIsNotGenereds.FirstOrDefault();
                if (docsOrInstallmentFirst == null) continue;

                // Caso os boletos ainda não sejam gerados:
                var boeBankPrint = new BillOfExchangePrint();
                // IDs of this document's non-cancelled boletos, used to choose which contract
                // boletos to print.
                var boesDoc = boeBankPrint.GetBoeIdsNotCanceledBy(companyLocal.Id, docsOrInstallmentFirst.DocEntry, docsOrInstallmentFirst.BoeDocTypeEnum, -1);

                // Reported as an error and skipped; other documents continue.
                if (!boesDoc.Any())
                {
                    var errorMessage = $"Boleto do documento [DocType: {doc.DocType.FromBoeDocTypeEnumToString()}, DocEntry : {doc.DocEntry}, Empresa : {companyLocal.CompanyName}] não disponivel para impressão";
                    Log.Error(errorMessage);
                    _logDeErroServico?.Invoke(errorMessage);
                    continue;
                }

                // An empty list means nothing to print, for example when a required DANFE is not
                // yet available.
                var printBoeGeneratedPdfs = GetPdfsByPrint(companyLocal, boesContract, docsOrInstallmentFirst, boesDoc, contract);
                if (!printBoeGeneratedPdfs.Any()) continue;
                var printDocumentHelper = new PrintDocumentHelper(companyLocal.CompanyDb);
                // DANFE and boleto PDFs for one document go together in a single print request.
                printDocumentHelper.PrintBoesByServiceIfNeeded(printBoeGeneratedPdfs, companyLocal);
            }
        }

        /// <summary>
        /// Envia os boletos por e-mail
        /// Faz a separação em boletos individuais e agrupados e faz o envio por e-mail
        /// </summary>
        private static void SendBoes(CompanyLocal companyLocal, List<BillOfExchange> boesContract)
        {
            // Non-grouped boletos are sent per document, then grouped boletos per boleto; the
            // IsInstGrouped filter in each keeps a boleto from being sent by both.
            SendBoesNotGrouped(companyLocal, boesContract);
            SendBoesGrouped(companyLocal, boesContract);
        }

        private static void SendBoesNotGrouped(CompanyLocal companyLocal, List<BillOfExchange> boesContract)
        {
            // Boletos covering a single installment of one document.
            var boesIsNotGrouped = boesContract.Where(b => !b.IsInstGrouped).ToList();
            // One email job per company, document and type.
            var docsMail = boesIsNotGrouped.GroupBy(n => new { n.CompanyID, n.DocEntry, n.DocType }).Select(n => new { n.Key.DocEntry, n.Key.CompanyID, n.Key.DocType });
            foreach (var doc in docsMail)
            {
                var printDocument = new PrintDocument(companyLocal)
                {
                    DocEntry = doc.DocEntry,
                    ObjTypes = new List<BoeDocTypeEnum>() { doc.DocType }
                };

                // Reloads the document with the SendEmail process for its partner data.
                var docs = printDocument.GetDocuments(true, companyLocal, ProcessGenericServiceEnum.SendEmail);
                var boesIsNotGenereds = new List<DocOrInstallment>();
                docs.ToDocOrInstallment(boesIsNotGenereds, companyLocal);
                var docsOrInstallmentFirst = boesIsNotGenereds.FirstOrDefault();
                if (docsOrInstallmentFirst == null) continue;

                var boeBankPrint = new BillOfExchangePrint();
                // Only non-cancelled boletos of this document may be emailed.
                var boesDoc = boeBankPrint.GetBoeIdsNotCanceledBy(companyLocal.Id, doc.DocEntry, doc.DocType, -1);
                if (!boesDoc.Any())
                {
                    // Logged only; the service callback is not used here.
                    Log.Error($"Boletos do documento [DocType: {doc.DocType.FromBoeDocTypeEnumToString()}, DocEntry : {doc.DocEntry}, Empresa : {companyLocal.CompanyName}], Parceiro [{docsOrInstallmentFirst.CardCode} - {docsOrInstallmentFirst.CardName}] não disponivel para envio de e-mail");
                    continue;
                }

                // Sends only this contract's boletos that belong to the document and are not
                // grouped.
                var boesEmail = boesContract.Where(b => boesDoc.Contains(b.ID) && !b.IsInstGrouped).ToList();
                var printDocumentHelper = new PrintDocumentHelper(companyLocal.CompanyDb);
                printDocumentHelper.ProcessServiceByDocument(companyLocal, boesEmail, docsOrInstallmentFirst);
            }
        }

        private static void SendBoesGrouped(CompanyLocal companyLocal, List<BillOfExchange> boesContract)
        {
            // Each grouped boleto spans installments of one or more documents and is emailed on
            // its own.
            var boesIsGrouped = boesContract.Where(b => b.IsInstGrouped).ToList();

            foreach (var boe in boesIsGrouped)
            {
                // GetByKey runs before Installments is read, so the installments come from the
                // stored boleto.
                boe.GetByKey();
                var docsOrInstallmentList = new List<DocOrInstallment>();
                // Builds one DocOrInstallment per installment so the email can cover every
                // document the boleto pays.
                foreach (var inst in boe.Installments)
                {

                    var printDocument = new PrintDocument(companyLocal)
                    {
                        DocEntry = inst.DocEntry,
                        ObjTypes = new List<BoeDocTypeEnum>() { (BoeDocTypeEnum)inst.DocType }
                    };

                    var docs = printDocument.GetDocuments(true, companyLocal, ProcessGenericServiceEnum.SendEmail);
                    var boesIsNotGenereds = new List<DocOrInstallment>();
                    docs.ToDocOrInstallment(boesIsNotGenereds, companyLocal);
                    var docsOrInstallmentFirst = boesIsNotGenereds.FirstOrDefault();
                    // Installments whose document GetDocuments no longer returns are left out of
                    // the email.
                    if (docsOrInstallmentFirst == null) continue;

                    // Overwritten so the entry refers to the installment inside the grouped
                    // boleto, not the document's first one.
                    docsOrInstallmentFirst.InstallmentId = inst.InstallmentId;
                    docsOrInstallmentList.Add(docsOrInstallmentFirst);
                }

                var printDocumentHelper = new PrintDocumentHelper(companyLocal.CompanyDb);
                // Sends the grouped boleto once with all resolved documents.
                printDocumentHelper.ProcessServiceByBoe(companyLocal, boe, docsOrInstallmentList, true);
            }
        }

        /// <summary>
        /// Obtem os pdfs dos boletos para enviar para impressora
        /// </summary>
        private static List<string> GetPdfsByPrint(CompanyLocal companyLocal, List<BillOfExchange> boesContract, DocOrInstallment docOrInstallmentFirst, List<int> boesDoc, ContractBank contractBank)
        {
            // Order matters: the DANFE, when present, is added first and the boleto PDFs follow.
            var listOfPdfName = new List<string>();

            // The per-partner print override is consulted only when the setting enables it;
            // otherwise every partner gets boletos printed.
            var settings = Setting.GetSetting(true);
            var imprimirBoletoParceiro = true;
            if (settings.HabilitarCustomizacaoParceiroImprimirBoleto)
            {
                imprimirBoletoParceiro = BillOfExchangePrint.ObterParceiroImprimirBoleto(docOrInstallmentFirst.CardCode, companyLocal);
            }

            // Adicionando Danfe para impressões junto ao boleto
            var docNote = GetValDocumentGenerateDanfe(docOrInstallmentFirst);

            string filedanfe = string.Empty;
            // With automatic DANFE printing, a missing DANFE aborts the whole document, boletos
            // included; the empty list tells PrintBoes to print nothing, and the document is
            // retried on a later run.
            if (docNote && companyLocal.PrintDanfeAutomatic)
            {
                filedanfe = GetFileNameDanfe(companyLocal, docOrInstallmentFirst);
                if (string.IsNullOrEmpty(filedanfe))
                {
                    Log.Error("Boleto não impresso por que o danfe ainda não esta disponível");
                    return listOfPdfName;
                }
            }

            // Empty when the document has no DANFE model or automatic DANFE printing is off.
            if (!string.IsNullOrEmpty(filedanfe))
                listOfPdfName.Add(filedanfe);

            // A partner opted out of boleto printing leaves only the DANFE in the list.
            if (imprimirBoletoParceiro)
            {
                // Only contract boletos that are non-cancelled for this document.
                var boesGenerateByContractWithDoc = boesContract.Where(boe => boesDoc.Contains(boe.ID)).ToList();
                var printPdf = GetBoesPdfName(companyLocal, boesGenerateByContractWithDoc, listOfPdfName, contractBank);
                // Records in SBO whether any boleto PDF was produced for printing.
                docOrInstallmentFirst.UpdateStatusBoeSavedInSbo(printPdf);
            }

            // Runs at the end whether or not a DANFE path was added to the list.
            docOrInstallmentFirst.UpdateStatusPrintDanfeInSbo(true);
            return listOfPdfName;
        }

        /// <summary>
        /// Appends to the caller's list and returns true once at least one boleto was processed; an
        /// empty input returns false.
        /// </summary>
        private static bool GetBoesPdfName(CompanyLocal companyLocal, List<BillOfExchange> listBoes, List<string> listOfPdfName, ContractBank contractBank)
        {
            var emailService = new EmailService();

            var printPdf = false;
            // Obtem os pdfs dos boletos
            foreach (var boe in listBoes)
            {
                // Generates or locates the boleto's PDF files and adds their names to the print
                // list.
                var generatedPdfs = emailService.GetBoePdfFileName(companyLocal, boe, false, true, contractBank);
                listOfPdfName.AddRange(generatedPdfs);

                // Incrementando a quantides de boletos impressos
                boe.NumberOfPrints++;
                // Saved per boleto, so boletos already handled keep their count even if a later
                // one throws.
                boe.Update();
                printPdf = true;
            }
            return printPdf;
        }

        /// <summary>
        /// Obtem a validação do documento para gerar o Danfe, verificando o modelo do documento
        /// </summary>
        private static bool GetValDocumentGenerateDanfe(DocOrInstallment docOrInstallmentFirst)
        {
            // Example: "nfse" upper-cases to "NFSE" and is in ModelNfse, so true; "21" and "22"
            // are also true; any other code is false.
            var modelNfmCode = docOrInstallmentFirst.ModelNfmCode;
            // A document with no model code generates no DANFE.
            if (modelNfmCode == null) return false;
            var docNfeNfse = ModelNfe.Contains(modelNfmCode.ToUpper()) || ModelNfse.Contains(modelNfmCode.ToUpper());
            var docNota21 = ModelNf21.Contains(modelNfmCode.ToUpper()) || ModelNf22.Contains(modelNfmCode.ToUpper());
            var docNote = docNfeNfse || docNota21;
            return docNote;
        }

        /// <summary>
        /// Obtém os boletos do contrato e retorna apenas os boletos que estão disponiveis para impressão
        /// </summary>
        private static List<BillOfExchange> GetBoesByContract(IGrouping<int, BillOfExchange> contractGroup, List<BillOfExchange> boesPrint)
        {
            // The contract is reloaded by the group key; an unknown contract logs an error and
            // yields nothing.
            var contract = DbMeldeVel.GetByKey<ContractBank>(contractGroup.Key);
            if (contract == null)
            {
                Log.Error($"Contrato [{contractGroup.Key}] não cadastrado");
                return new List<BillOfExchange>();
            }

            List<BoeStatusEnum> listStatus;
            // Without the confirmation rule, generated, remitted and confirmed boletos may be
            // printed or sent.
            if (!contract.AllowPrintBoeOnlyAfterConfirmed)
            {
                listStatus = new List<BoeStatusEnum> { BoeStatusEnum.Confirmed, BoeStatusEnum.Generated, BoeStatusEnum.Remittance };
            }
            else
            {
                // With the confirmation rule, only boletos the bank has confirmed qualify.
                listStatus = new List<BoeStatusEnum> { BoeStatusEnum.Confirmed };
            }

            // boesPrint holds every contract's boletos, so the contract ID filter is needed here.
            var boesContract = boesPrint.Where(b => (b.ContractBank == contract.ID) && listStatus.Contains(b.Status)).ToList();
            return boesContract;
        }
        #endregion Gets

        #region Process
        /// <summary>
        /// Generates boletos for a single document and, when allowed, saves their PDFs; it does not
        /// set the error callback and uses the one stored by the last entry point.
        /// </summary>
        public static void ProcessBoeByNote(DocOrInstallment docOrInstallment)
        {
            // Loads the company from the document's CompanyId; this happens outside the try block,
            // so a missing company throws to the caller.
            var companyLocal = DbMeldeVel.CreateObject<CompanyLocal>();
            companyLocal.Id = docOrInstallment.CompanyId;
            if (!companyLocal.GetByKey())
                throw new Exception($"Empresa com o código {docOrInstallment.CompanyId} não foi encontrada");

            var docsOrInstallment = new List<DocOrInstallment> { docOrInstallment };
            var boeCreateService = new BillOfExchangeCreate();
            Log.DebugFormat($"Iniciando geração do boleto(s) para: {docOrInstallment.BoeDocTypeEnum.FromBoeDocTypeEnumToString()} " +
                                  $"DocEntry[{docOrInstallment.DocEntry}] - Empresa [{companyLocal.CompanyName}], " +
                                  $"Parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}]");

            try
            {
                // Creates boletos for the one-item list using the document's CompanyDb.
                var boesGenerateds = boeCreateService.CreateBy(docsOrInstallment, docOrInstallment.CompanyDb, 0m, 0m, 0m, new DateTime(), 0, true);

                Log.Debug($"Boleto(s) do documento DocEntry[{docOrInstallment.DocEntry}] - Empresa [{companyLocal.CompanyName}], Parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}], gerado(s) com sucesso ...");

                // Atualizar o Status no SBO
                docOrInstallment.UpdateStatusBoletoGeradoPeloServico(true);

                // Só salva os boletos localmente se o contrato não estiver marcado como "Imprime Boleto Apenas Após	Confirmar Boleto"
                var contract = DbMeldeVel.GetByKey<ContractBank>(boesGenerateds?.FirstOrDefault()?.ContractBank ?? 0);
                // The contract of the first generated boleto decides for the whole batch; PDFs are
                // saved only when the company saves boletos and the contract does not wait for
                // confirmation.
                if (boesGenerateds != null && boesGenerateds.Any() && companyLocal.SaveBoeInPath && !contract.AllowPrintBoeOnlyAfterConfirmed)
                {
                    // An empty save path logs a warning; no PDF is written and the saved status is
                    // not set.
                    if (string.IsNullOrEmpty(companyLocal.PathToSaveBoe))
                    {
                        Log.Warn($"Não foi possível salvar o(s) arquivo(s) do(s) boleto(s). Diretório não encontrado");
                    }
                    else
                    {
                        Log.Debug($"Salvando boleto(s) no diretório: {companyLocal.PathToSaveBoe}");
                        // Each boleto loads its own contract for PDF generation and is flagged
                        // BoeSavedByService so the save is not repeated.
                        boesGenerateds.ForEach(boe =>
                        {
                            var contractBank = DbMeldeVel.GetByKey<ContractBank>(boe.ContractBank);
                            var emailService = new EmailService();
                            emailService.GetBoePdfFileName(companyLocal, boe, false, true, contractBank);
                            boe.BoeSavedByService = true;
                            boe.Update();
                        });

                        //Atualizando status na tela de geração
                        docOrInstallment.UpdateStatusBoeSavedInSbo(true);
                        Log.Debug($"Boletos do documento DocEntry[{docOrInstallment.DocEntry}], Empresa[{companyLocal.CompanyName}], Parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}], salvos no diretório: {companyLocal.PathToSaveBoe}");
                    }
                }
            }
            catch (Exception e)
            {
                // A document without a payment method records the failed attempt in SBO and
                // reports through the callback.
                if (e is Exceptions.NotSetPayMethodException)
                {
                    var documentException = docsOrInstallment.FirstOrDefault();
                    if (documentException == null) return;
                    Log.Error(e.Message);
                    _logDeErroServico?.Invoke(e.Message);

                    docOrInstallment.UpdateAttemptToGenerateBoeDocSbo();
                }
                else if (e is Exceptions.BoeAlreadyGeneratedException || e is Exceptions.SaveBoeException)
                {
                    Log.Warn(e.Message);
                    //Boleto ja foi gerado nessa empresa/documento/parcela/contrato salva os pdfs localmente novamente
                    //e incrementa o numero de tentativas
                    var manager = new BillOfExchangeManagerHelper(companyLocal.CompanyDb);
                    // Each value in boesId is used below as the InstallmentID of a boleto for this
                    // document.
                    var boesId = manager.GetboesId(docOrInstallment.DocEntry, docOrInstallment.BoeDocTypeEnum, companyLocal.Id);
                    // No existing boletos: the attempt counter is raised and stored, so the
                    // failure count grows on each run.
                    if (!boesId.Any())
                    {
                        var document = docsOrInstallment.FirstOrDefault();
                        if (document == null) return;
                        document.AttemptToGenerateBoe = document.AttemptToGenerateBoe + 1;
                        document.UpdateAttemptToGenerateBoeDocSbo();
                    }

                    // Skipped when the document was already saved by the service or the company
                    // does not save boletos.
                    if (!docOrInstallment.BoeSavedByService && companyLocal.SaveBoeInPath)
                    {
                        bool boeSaved = false;

                        boesId.ForEach(installmentId =>
                        {
                            // Finds the boleto for this company, document, type and installment; a
                            // missing one just skips that installment.
                            var boeGenerated = DbMeldeVel.GetAll<BillOfExchange>(
                                new KeyValuePair<string, object>(BillOfExchange.FieldsName.CompanyID, docOrInstallment.CompanyId),
                                new KeyValuePair<string, object>(BillOfExchange.FieldsName.DocEntry,
                                    docOrInstallment.DocEntry),
                                new KeyValuePair<string, object>(BillOfExchange.FieldsName.DocType,
                                    docOrInstallment.BoeDocTypeEnum),
                                new KeyValuePair<string, object>(BillOfExchange.FieldsName.InstallmentID, installmentId))
                                .FirstOrDefault();

                            if (boeGenerated == null) return;

                            var contractbank = DbMeldeVel.GetByKey<ContractBank>(boeGenerated.ContractBank);
                            // Same confirmation rule as generation: unconfirmed boletos under a
                            // confirmation-only contract are not saved.
                            if (!contractbank.AllowPrintBoeOnlyAfterConfirmed || boeGenerated.Status == BoeStatusEnum.Confirmed)
                            {
                                var emailService = new EmailService();
                                emailService.GetBoePdfFileName(companyLocal, boeGenerated, false, true, contractbank);
                                boeGenerated.BoeSavedByService = true;
                                boeGenerated.Update();
                                boeSaved = true;
                            }
                        });
                        // The document is marked saved only if at least one PDF was written.
                        if (boeSaved)
                        {
                            Log.Debug($"Boletos do documento DocEntry[{docOrInstallment.DocEntry}], Empresa[{companyLocal.CompanyName}], Parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}], salvos no diretório: {companyLocal.PathToSaveBoe}");

                            //Atualizando status na tela de geração
                            docOrInstallment.UpdateStatusBoeSavedInSbo(true);
                        }
                    }
                }
                else
                {
                    // Any other error records an attempt, logs the message with a prefix and
                    // reports it through the callback.
                    var document = docsOrInstallment.FirstOrDefault();
                    if (document == null) return;
                    docOrInstallment.UpdateAttemptToGenerateBoeDocSbo();
                    document.AttemptToGenerateBoe = document.AttemptToGenerateBoe + 1;
                    var message = $"Ocorreu um erro inesperado: {e.Message}";
                    Log.Error(message);
                    _logDeErroServico?.Invoke(message);
                }
            }
        }

        /// <summary>
        /// Builds one remittance for the contract from eligible boletos and writes its files to the
        /// contract's remittance directory.
        /// </summary>
        public static void ProcessRemittanceForContract(ContractBank contract, CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            _logDeErroServico = logDeErroServico;
            var remittanceService = new BillOfExchangeRemittance();
            // Null when no boleto qualifies, which ends the run quietly.
            var remittance = GetRemittance(companyLocal, remittanceService, contract);
            if (remittance == null) return;
            // GetByKey reloads the remittance after processing so its sequence, boletos and files
            // reflect what was stored.
            remittanceService.Process(remittance.ID);
            remittance.GetByKey();

            Log.Debug($"Remessa nº [{remittance.SequenceRemittance}] com um total de boletos [{remittance.Boes.Count}] gerada para o contrato [{contract.ID} - {contract.Description}] ");

            remittance.GetByKey();
            // No files means nothing to write.
            if (!remittance.Files.Any()) return;
            foreach (var file in remittance.Files)
            {
                var archive = file.Archive;
                // Each archive is written to DirectoryPathOfRemittance; archive is passed by ref.
                Archives.ArchiveService.CreateFile(ref archive, contract.DirectoryPathOfRemittance, true);
            }

            var firstFile = remittance.Files.FirstOrDefault();
            if (firstFile == null) return;
            // Built from the remittance description for the log message only.
            var filePath = Path.Combine(contract.DirectoryPathOfRemittance, remittance.Description);
            Log.Debug($"Arquivo [{filePath}] da remessa nº [{remittance.SequenceRemittance}] salvo com sucesso");
        }

        /// <summary>
        /// Gera uma remessa de acordo com o contrato informado
        /// </summary>
        /// <returns></returns>
        private static Remittance GetRemittance(CompanyLocal companyLocal, BillOfExchangeRemittance remittanceService, ContractBank contract)
        {
            // Boletos in the statuses allowed by action "01", due today or later, excluding those
            // already in an open remittance.
            var boesForRemittance = GetBoesForRemittance(companyLocal, contract);

            if (boesForRemittance.Rows.Count == 0)
            {
                Log.Debug("Nenhum boleto disponivel para geração de remessa");
                return null;
            }

            var boesRemittance = new List<RemittanceBillOfExchange>();
            // Each row becomes a remittance item carrying the boleto ID, status, due date and
            // installment value.
            foreach (DataRow row in boesForRemittance.AsEnumerable())
            {
                var boeRemittance = DbMeldeVel.CreateObject<RemittanceBillOfExchange>();
                // The ID is read as object and then converted, so any numeric column type is
                // accepted.
                boeRemittance.BillOfExchangeID = row.Field<object>(BillOfExchange.FieldsName.ID).To<int>();
                // Status must come back as an int column or Field<int> throws.
                boeRemittance.CancelBoeStatus = (BoeStatusEnum)row.Field<int>(BillOfExchange.FieldsName.Status);
                boeRemittance.BoeDueDate = row[BillOfExchange.FieldsName.DueDate].To<DateTime>();
                boeRemittance.BoeInstallmentValue = row[BillOfExchange.FieldsName.InstallmentValue].To<decimal>();
                boesRemittance.Add(boeRemittance);
            }

            // Created with the default action code, the contract, a default DateTime and zero.
            var remittance = remittanceService.Add(ActionDefaultForRemittance, contract.ID, new DateTime(), 0);
            // Items are attached after creation; the remittance is processed later by the caller.
            remittanceService.AddBoes(remittance, boesRemittance);
            return remittance;
        }

        /// <summary>
        /// Obtem os boletos da SBO para inclusao em remessa, conforme os parametros do contrato
        /// </summary>
        private static DataTable GetBoesForRemittance(CompanyLocal companyLocal, ContractBank contract)
        {
            // Reloaded so RemittanceActions reflects the stored contract.
            contract.GetByKey();
            // Only actions with the default code contribute statuses; statusId ends up empty when
            // the contract has none.
            var actions = contract.RemittanceActions.Where(x => x.Code == ActionDefaultForRemittance).ToList();
            var statusId = new List<BoeStatusEnum>();
            actions.ForEach(status => statusId.Add(status.Status));
            // Unlike the print and email query, an unset DateDocOrBoeStart is passed on without
            // falling back to today.
            var billOfExchangeManager = new BillOfExchangeManagerHelper(companyLocal.CompanyDb)
            {
                Status = statusId,
                ContractBank = contract.ID,
                DueDateStart = DateTime.Today,
                DocDateStart = companyLocal.DateDocOrBoeStart
            };
            var dtbBoes = billOfExchangeManager.GetBillOfExchanges();
            // Boletos already in an open remittance must not be sent again.
            var dtbBoeRemOpen = billOfExchangeManager.GetBillOfExchangeInRemOpen();
            foreach (DataRow row in dtbBoeRemOpen.Rows)
            {
                // Example: a row whose first column is 17 builds the filter "[ID] = 17" and
                // removes that boleto from the candidates.
                var data = dtbBoes.Select(string.Format("[ID] = {0}", row[0]));
                foreach (var r in data) dtbBoes.Rows.Remove(r);
            }
            return dtbBoes;
        }
        #endregion Process

        #region Processo retorno banco
        /// <summary>
        /// Faz a importação da remessa e processa o retorno bancário do banco
        /// especificado no contrato banco em questão
        /// </summary>
        public static void ImportReturnRemittanceForContract(ContractBank contract, CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            // Stores the callback before importing, since import errors are reported through it.
            _logDeErroServico = logDeErroServico;

            // Cadastra os retornos bancarios na tabela do BoletoCloud , salvando os caminhos
            // e movendo os arquivos para outro diretorio definido no contrato
            ImportFileReturnBankOfContract(contract);
        }

        public static void ProcessReturnRemittanceForContract(ContractBank contract, CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            // Stores the callback used by both stages below.
            _logDeErroServico = logDeErroServico;

            // Validation runs first so that returns moved from Open to Validated here are
            // processed in the same call.
            ValidatingReturnBankOfContract(contract);

            // Picks up every Validated return of the contract, including those validated just
            // above.
            ProcessReturnBankOfContract(contract);
        }

        /// <summary>
        /// Faz o processo de retorno do banco, atualiza o status dos boletos, recebe os boletos (FI - Incoming Payment)
        /// </summary>
        /// <param name="contract"></param>
        private static void ProcessReturnBankOfContract(ContractBank contract)
        {
            // Returns must already be Validated; Open ones are handled by
            // ValidatingReturnBankOfContract.
            var service = new ReturnBankService(true);
            var returnsBankForProcess = DbMeldeVel.GetAll<ReturnBank>(
                new KeyValuePair<string, object>(ReturnBank.FieldsName.ContractBank, contract.ID),
                new KeyValuePair<string, object>(ReturnBank.FieldsName.Status, ReturnBankStatusType.Validated))
                .ToList();

            // Nothing to process for this contract.
            if (returnsBankForProcess.Count == 0)
            {
                Log.Debug($"Nenhum retorno disponivel para processamento no contrato [{contract.ID} - {contract.Description}] ");
                return;
            }

            // Returns flagged with a processing error are skipped; each one runs in its own try so
            // a failure does not stop the rest.
            foreach (var returnBankForProcess in returnsBankForProcess.Where(x => !x.ErroProcessamento))
            {
                try
                {
                    Log.Debug($"Aguarde..Processando retorno bancario [{returnBankForProcess.ID}] do contrato [{contract.ID} - {contract.Description}]");
                    service.ProcessReturn(returnBankForProcess.ID);
                    Log.Debug($"Retorno bancario [{returnBankForProcess.ID}] processado com sucesso");
                }
                catch (Exception e)
                {
                    Log.Error(e.Message);
                    _logDeErroServico?.Invoke(e.Message);
                }
            }
        }

        /// <summary>
        /// Moves Open returns of the contract through validation, one at a time.
        /// </summary>
        private static void ValidatingReturnBankOfContract(ContractBank contract)
        {
            var service = new ReturnBankService(true);
            var returnsBankForProcess = DbMeldeVel.GetAll<ReturnBank>(
                new KeyValuePair<string, object>(ReturnBank.FieldsName.ContractBank, contract.ID),
                new KeyValuePair<string, object>(ReturnBank.FieldsName.Status, ReturnBankStatusType.Open))
                .ToList();

            // Nothing to validate for this contract.
            if (returnsBankForProcess.Count == 0)
            {
                Log.Debug($"Nenhum retorno disponivel para validação no contrato [{contract.ID} - {contract.Description}] ");
                return;
            }

            // Same error-flag filter and per-item try as processing.
            foreach (var returnBankForProcess in returnsBankForProcess.Where(x => !x.ErroProcessamento))
            {
                try
                {
                    Log.Debug($"Aguarde..Validando retorno bancario  [{returnBankForProcess.ID}] do contrato [{contract.ID} - {contract.Description}]");
                    service.ValidateReturn(returnBankForProcess.ID);
                    Log.Debug($"Retorno bancario [{returnBankForProcess.ID}] validando com sucesso");
                }
                catch (Exception e)
                {
                    Log.Error(e.Message);
                    _logDeErroServico?.Invoke(e.Message);
                }
            }
        }

        /// <summary>
        /// Importa os arquivos de retorno bancario do diretório configurado no contrato banco
        /// </summary>
        /// <param name="contract"></param>
        private static void ImportFileReturnBankOfContract(ContractBank contract)
        {
            // A contract without a return directory is reported and skipped.
            if (string.IsNullOrEmpty(contract.DirectoryPathOfReturn))
            {
                var message = $"Diretório de retorno não configurado no contrato [{contract.ID} - {contract.Description}]";
                Log.Error(message);
                _logDeErroServico?.Invoke(message);
                return;
            }

            // A configured but absent directory is also reported and skipped.
            var dirOfReturn = new DirectoryInfo(contract.DirectoryPathOfReturn);
            if (!dirOfReturn.Exists)
            {
                var message = $"Diretório de retorno [{contract.DirectoryPathOfReturn}] não encontrado";
                Log.Error(message);
                _logDeErroServico?.Invoke(message);
                return;
            }

            // Patterns that identify return files; blank means the service cannot pick files on
            // its own.
            var filter = contract.FilterToIdentifyReturnFiles;
            if (string.IsNullOrEmpty(filter.Trim()))
            {
                var message = $"Filtro para identificação automática de arquivos de retorno pelo serviço não informado no contrato [{contract.ID} - {contract.Description}]";
                Log.Error(message);
                _logDeErroServico?.Invoke(message);
                return;
            }

            // Example: "*.ret;*.txt" searches the top directory for each pattern and joins the
            // results.
            var filesRemittanceReturn = filter.Split(';').SelectMany(filename => dirOfReturn.GetFiles(filename, SearchOption.TopDirectoryOnly)).ToArray();
            // Only logged; the loop below simply does nothing.
            if (filesRemittanceReturn.Length == 0)
            {
                Log.Debug($"Nenhum arquivo disponivel para processamento no contrato [{contract.ID} - {contract.Description}]");
            }

            var returnBankService = new ReturnBankService(true);
            foreach (var file in filesRemittanceReturn)
            {
                try
                {
                    Log.Debug($"Aguarde..Importando arquivo [{file.Name}] de Retorno bancário para o contrato [{contract.ID} - {contract.Description}]");

                    // "Importados" and "Erros" folders sit beside the file; a null DirectoryName
                    // falls back to the current directory.
                    var directorySuccess = Path.Combine(file.DirectoryName ?? ".\\", "Importados");
                    var directoryWithErrors = Path.Combine(file.DirectoryName ?? ".\\", "Erros");
                    var fileSuccess = Path.Combine(directorySuccess, file.Name);
                    var fileWithErrors = Path.Combine(directoryWithErrors, file.Name);

                    // Both folders are created up front so either move below has a target.
                    if (!Directory.Exists(directorySuccess))
                    {
                        Directory.CreateDirectory(directorySuccess);
                    }
                    if (!Directory.Exists(directoryWithErrors))
                    {
                        Directory.CreateDirectory(directoryWithErrors);
                    }

                    try
                    {
                        // Registers the return file for the contract with the contract's mode.
                        returnBankService.Add(contract.ID, file.FullName, contract.ModeId);
                    }
                    catch (Exceptions.ReturnFileNameExistException ex)
                    {
                        // A duplicate file name counts as already imported, so the file goes to
                        // the success folder and is not reported as a failure of the file itself.
                        file.MoveTo(fileSuccess);
                        Log.Error(ex.Message);
                        _logDeErroServico?.Invoke(ex.Message);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Any other import failure moves the file to the error folder so it is not
                        // picked up again.
                        file.MoveTo(fileWithErrors);
                        Log.Error(e.Message);
                        _logDeErroServico?.Invoke(e.Message);
                        continue;
                    }

                    // Moved only after a successful import; FileInfo.MoveTo throws if a file of
                    // that name is already there, which the outer catch logs while the file stays
                    // in place.
                    file.MoveTo(fileSuccess);
                    Log.Debug($"Arquivo [{file.Name}] importando para o contrato [{contract.ID} - {contract.Description}]");
                }
                catch (Exception e)
                {
                    Log.Error(e.Message);
                    _logDeErroServico?.Invoke(e.Message);
                }
            }
        }

        #endregion

        #region Processo de gerar boleto

        /// <summary>
        /// Fills missing payment methods, assigns contracts, then creates boletos per document, or
        /// grouped per contract when the contract asks for it.
        /// </summary>
        public static void ProcessGenerationBoes(List<DocOrInstallment> docsOrInstallments, CompanyLocal companyLocal, Action<string> logDeErroServico = null)
        {
            _logDeErroServico = logDeErroServico;
            try
            {
                // Preenche paymethod com o paymethod do Documento
                UpdatePeyMethodOfDocsOrInstallment(docsOrInstallments, companyLocal);

                // Preenche o contrato de todos, baseado nas regras de metodo de pagamento do contrato
                docsOrInstallments.UpdateContractOfDocsOrInstallment(companyLocal);

                // Filtra e retorna os DocOrInstallment que não possuem metodo de pagamento ou ContractBank
                var clients = docsOrInstallments.Where(d =>
                    string.IsNullOrEmpty(d.PeyMethod) || d.ContractBank == null).ToList();
                // Documents lacking a payment method or contract still go through ProcessBoeByNote
                // one by one, whose catch block records the failed attempt on the document.
                clients.GroupedDocOrInstallments(companyLocal);

                foreach (var client in clients)
                {
                    ProcessBoeByNote(client);
                }
                // Only documents with both a payment method and a contract reach the contract
                // loop.
                var docsOrInstallmentsToBoe = docsOrInstallments.Where(d => !string.IsNullOrEmpty(d.PeyMethod) && d.ContractBank != null).ToList();

                // One entry per distinct ContractBank value among those documents.
                var contractsBank = docsOrInstallmentsToBoe.Where(x => x.ContractBank != null).GroupBy(d => d.ContractBank).Select(d => d.Key);
                foreach (var contract in contractsBank)
                {
                    // Documents matched by contract ID.
                    var docsOrInstallmentsOfContract = docsOrInstallmentsToBoe.Where(c => c.ContractBank.ID == contract.ID).ToList();
                    // Contracts without automatic grouping get one ProcessBoeByNote call per
                    // document.
                    if (!contract.GroupedBoeOnAutomaticGeneration)
                    {
                        docsOrInstallmentsOfContract.GroupedDocOrInstallments(companyLocal);
                        foreach (var item in docsOrInstallmentsOfContract)
                        {
                            ProcessBoeByNote(item);
                        }
                    }
                    else
                    {
                        // Grouping contracts build boletos from a preview that may merge
                        // installments.
                        CreateBoeGroupedByContract(companyLocal, docsOrInstallmentsOfContract, contract);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole run; remaining documents wait for the next call.
                Log.Error(e.Message);
                _logDeErroServico?.Invoke(e.Message);
            }
        }

        private static void CreateBoeGroupedByContract(CompanyLocal companyLocal, List<DocOrInstallment> docsOrInstallmentOfContract, ContractBank contract)
        {
            var boeCreateService = new BillOfExchangeCreate();
            // Preview boletos, where one boleto may cover several installments.
            var boesGroupeds = boeCreateService.CreatePreviewBy(docsOrInstallmentOfContract, companyLocal.CompanyDb, 0m, 0m, 0m, new DateTime(), true, true, 0, true);

            foreach (var boe in boesGroupeds)
            {
                // More than one installment marks a grouped boleto.
                var isInstGrouped = boe.Installments.Count > 1;
                var installments = string.Empty;
                if (isInstGrouped)
                {
                    // Example: installments 123/1 and 124/2 give "123/1 - 124/2 - " for the log.
                    boe.Installments.ToList().ForEach(installment => installments += $"{installment.Document}/{installment.InstallmentId} - ");
                }

                var message = isInstGrouped
                    ? $"Gerando boleto agrupado para a empresa [{companyLocal.CompanyName}], parceiro [{boe.CardCode} - {boe.CardName}], Documentos/Parcelas [{installments}]"
                    : $"Gerando boleto da empresa [{companyLocal.CompanyName}], parceiro [{boe.CardCode} - {boe.CardName}], Documento/Parcela [{boe.Document} / {boe.InstallmentID}]";
                Log.Debug(message);

                // Each boleto is stored separately, so a later failure leaves earlier ones stored.
                boeCreateService.AddBoeFromPreview(new List<BillOfExchange> { boe });
                // Confirmation-only contracts skip saving; BoeSavedByService stays false, so
                // UpdateDocumentsBySavedBoe leaves those documents out.
                if (contract.AllowPrintBoeOnlyAfterConfirmed)
                {
                    //Boe só deve ser salvo apos confirmação
                    continue;
                }
                var emailService = new EmailService();
                // Writes the boleto PDFs, then flags the boleto as saved by the service.
                emailService.GetBoePdfFileName(companyLocal, boe, false, true, contract);
                boe.BoeSavedByService = true;
                boe.Update();

                message = isInstGrouped ?
                    $"Boleto [{boe.ID}] agrupado da empresa [{companyLocal.CompanyName}], parceiro [{boe.CardCode} - {boe.CardName}], Documentos/Parcelas [{installments}], Salvos no diretório: {companyLocal.PathToSaveBoe}"
                    : $"Boleto [{boe.ID}] da empresa [{companyLocal.CompanyName}], parceiro [{boe.CardCode} - {boe.CardName}], Documento/Parcela [{boe.Document} / {boe.InstallmentID}], Salvos no diretório: {companyLocal.PathToSaveBoe}";
                Log.Debug(message);
            }

            // Runs after the loop, marking only the documents whose boletos were saved.
            UpdateDocumentsBySavedBoe(boesGroupeds, companyLocal);
        }

        /// <summary>
        /// de acordo com os boleto já gerados e agrupados, atualiza o docOrIsntallment que é referencia de tela de Geração de Boleto
        /// </summary>
        private static void UpdateDocumentsBySavedBoe(List<BillOfExchange> boesGroupeds, CompanyLocal companyLocal)
        {
            // Entries built here only carry the keys needed to flag documents on the generation
            // screen.
            var docsOrInstallments = new List<DocOrInstallment>();
            // Boletos not saved by the service are left out.
            boesGroupeds.Where(b => b.BoeSavedByService).ToList().ForEach(b =>
            {
                if (!b.IsInstGrouped)
                {
                    // A single-installment boleto maps to one document and installment.
                    var docOrInstallment = new DocOrInstallment
                    {
                        CompanyDb = companyLocal.CompanyDb,
                        BoeDocTypeEnum = b.DocType,
                        InstallmentId = b.InstallmentID,
                        DocEntry = b.DocEntry,
                        CardCode = b.CardCode,
                        CardName = b.CardName,
                        CompanyId = companyLocal.Id,
                        Serial = b.Document
                    };
                    docsOrInstallments.Add(docOrInstallment);
                }
                else
                {
                    // Grouped boletos are reloaded so each installment's document can be flagged.
                    b.GetByKey();
                    foreach (var inst in b.Installments)
                    {
                        var docOrInstallment = new DocOrInstallment
                        {
                            CompanyDb = companyLocal.CompanyDb,
                            BoeDocTypeEnum = (BoeDocTypeEnum)inst.DocType,
                            InstallmentId = inst.InstallmentId,
                            DocEntry = inst.DocEntry,
                            CardCode = b.CardCode,
                            CardName = b.CardName,
                            CompanyId = companyLocal.Id,
                            Serial = inst.Document
                        };
                        docsOrInstallments.Add(docOrInstallment);
                    }
                }
            });

            // Called on the collected list before every entry is flagged as saved in SBO.
            docsOrInstallments.GroupedDocOrInstallments(companyLocal);
            docsOrInstallments.ForEach(d => d.UpdateStatusBoeSavedInSbo(true));
        }

        /// <summary>
        /// Uses the company's default payment method only for documents that have none; with no
        /// company default, documents are left untouched.
        /// </summary>
        private static void UpdatePeyMethodOfDocsOrInstallment(List<DocOrInstallment> docsOrInstallments, CompanyLocal companyLocal)
        {
            if (!string.IsNullOrEmpty(companyLocal.PayMethodCod))
            {
                docsOrInstallments.Where(d => string.IsNullOrEmpty(d.PeyMethod)).ToList().ForEach(d =>
                {
                    d.PeyMethod = companyLocal.PayMethodCod;
                });
            }
        }
        #endregion
    }
}
