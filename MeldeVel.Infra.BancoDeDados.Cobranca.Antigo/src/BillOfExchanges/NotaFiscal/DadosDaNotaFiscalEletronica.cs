/*
 * Reads the electronic invoice data for one document. GetQueryNfe builds SQL text that joins the
 * company's OINV table with the Process, ProcessStatus and SettingCompany tables.
 * ObterChaveDaNotaFiscal runs that text through Connection.Instance, requires exactly one row and
 * maps it to a NotaFiscal, using ObterStatusDaNota to turn the status ID into a two-character
 * code. Where the tables live depends on whether the connection is hosted and whether it is HANA.
 */
using Obberel.DI;
using System;
using System.Data;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges.NotaFiscal
{
    internal class DadosDaNotaFiscalEletronica
    {
        public class NotaFiscal
        {
            public string ChaveDaNota { get; set; }
            public string StatusDaNota { get; set; }
            public string TipoDeEmissao { get; set; }
            public string NumeroDaNota { get; set; }
            public decimal ValorTotal { get; set; }
            public DateTime DataEmissao { get; set; }
        }
        public const string NOME_DA_CHAVE_DA_NOTA = "CHAVE_DA_NOTA";
        public const string NOME_DO_STATUS_DA_NOTA = "STATUS_DA_NOTA";
        public const string NOME_DO_TIPO_DA_NOTA = "TIPO_DA_NOTA";
        public const string NOME_DO_DATA_DE_EMISSAO = "DATA_EMISSAO";
        public const string NOME_DO_NUMERO_DA_NOTA = "NUMERO_DA_BOTA";
        public const string NOME_DO_VALOR_TOTAL = "VALOR_TOTAL";

        public DadosDaNotaFiscalEletronica.NotaFiscal ObterChaveDaNotaFiscal(BoeDocTypeEnum docType, string companyDb, int docEntry)
        {
            // Convert.ToInt32 yields the enum's number, for example 13 for BoeDocTypeEnum.Invoice,
            // which the query compares with Process.DocType.
            var QueryNfe = GetQueryNfe(companyDb, docEntry, Convert.ToInt32(docType));
            var dados = Connection.Instance.SqlServerQuery(QueryNfe).AsEnumerable().ToList();
            // Zero rows and more than one row both throw, so Single below always receives exactly
            // one row. The query's distinct merges identical rows first.
            if (!dados.Any())
                throw new Exception(string.Format("Não foi encontrado chave da nota fiscal de saída [{0}].[OINV] e DocEntry [{1}].", companyDb, docEntry));

            if (dados.Count > 1)
                throw new Exception(string.Format("Foi encontrado mais de uma chave da nota fiscal de saída [{0}].[OINV] e DocEntry [{1}].", companyDb, docEntry));

            var chave = dados.Single();
            var notaFiscal = new NotaFiscal();

            notaFiscal.ChaveDaNota = chave.Field<string>("ChaveDaNota");
            // The query keeps only rows whose status is Authorized or that are marked canceled. A
            // canceled row with status 10 therefore maps to "02", and an authorized one maps to
            // "01".
            notaFiscal.StatusDaNota = ObterStatusDaNota(chave.Field<int>("StatusDaNota"));
            // The emission type is fixed at "01" for every note, whatever the row holds.
            notaFiscal.TipoDeEmissao = "01";
            // Serial is read as an int and turned into text, so the column must come back as an
            // integer.
            notaFiscal.NumeroDaNota = chave.Field<int>("NumeroDaNota").ToString();
            notaFiscal.DataEmissao = chave.Field<DateTime>("DataEmissao");
            notaFiscal.ValorTotal = chave.Field<decimal>("ValorTotal");
            return notaFiscal;
        }

        private static string ObterStatusDaNota(int statusDoInvoice)
        {
            switch (statusDoInvoice)
            {
                case (int)MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo.TaxOneDocumentStatusEnum.Authorized:
                    return "01";
                default:
                    return "02";
            }
        }

        private static string GetQueryNfe(string companyDb, int docEntry, int docType)
        {
            // companyDb is used twice. As a quoted identifier, embedded double quotes are doubled,
            // so AB"C becomes "AB""C". As the literal for SettingCompany.CompanyDb, single quotes
            // are doubled. Null becomes an empty string in both cases, and docEntry and docType
            // are integers placed unquoted.
            string TabelaInvoice = "\"" + (companyDb ?? string.Empty).Replace("\"", "\"\"") + "\"";
            string companyDbLiteral = (companyDb ?? string.Empty).Replace("'", "''");

            // When hosted, the process tables are read under the company's own qualifier;
            // otherwise they are read from "DBInvOne".
            string DB_Sift_API = Connection.Instance.ConnectionParameter.IsHostedEnvironment ? TabelaInvoice : "\"DBInvOne\"";

            // On SQL Server the extra dot gives names such as "X".."OINV", which uses the
            // database's default schema. On HANA the single dot reads as schema and table.
            if (!Connection.Instance.IsHana)
            {
                DB_Sift_API += ".";
                TabelaInvoice += ".";
            }

            var query = $@"Select distinct 
                     ""proces"".""KeyNfe"" as ""ChaveDaNota"",
                     ""procStatus"".""ID"" as ""StatusDaNota"",
                     ""inv0"".""Serial"" as ""NumeroDaNota"",
                     ""inv0"".""DocDate"" as ""DataEmissao"",
                     ""inv0"".""DocTotal"" as ""ValorTotal""
                From
	                {TabelaInvoice}.""OINV"" as ""inv0""
	                inner join {DB_Sift_API}.""SettingCompany"" as ""settComp"" On ""settComp"".""CompanyDb"" = '{companyDbLiteral}'
	                Inner join {DB_Sift_API}.""Process"" as ""proces"" On ""proces"".""DocEntry"" = ""inv0"".""DocEntry"" And ""proces"".""CompanyId"" = ""settComp"".""CompanyId""
	                inner join {DB_Sift_API}.""ProcessStatus"" as ""procStatus"" On ""procStatus"".""ID"" = ""proces"".""StatusId""
                Where
	                (""proces"".""StatusId"" = {(int)MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo.TaxOneDocumentStatusEnum.Authorized} or ""proces"".""IsCanceled"" = 1)
                    AND ""proces"".""DocType"" = {docType}
                    And ""inv0"".""DocEntry"" = {docEntry} ";

            return query;
        }
    }
}
