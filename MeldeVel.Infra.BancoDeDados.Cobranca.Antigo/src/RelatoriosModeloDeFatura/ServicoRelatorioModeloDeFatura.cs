/*
 * Builds the invoice-model report for a bill of exchange from the contract's stored query and
 * FastReport template. PrepararQuery fills the query's parameters from the bill's properties,
 * falls back to the company's properties, and then runs the query. ObtrRelatorioPdf renders that
 * table through ObterReport into a PDF and passes the result through the DevExpress PDF processor.
 * ObterFormatoCustomizado opens the template in the designer and returns the saved template.
 */
using FastReport;
using FastReport.Data;
using FastReport.Export.Pdf;
using FastReport.Utils;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using Obberel.Framework;
using System.Data;
using System.IO;
using DevExpress.Pdf;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.RelatoriosModeloDeFatura
{
    public class ServicoRelatorioModeloDeFatura
    {
        /// <summary>
        /// Returns null when the contract has no query. Each parameter row holds the parameter name
        /// in column 0 and gets its value in column 1.
        /// </summary>
        public DataTable PrepararQuery(ContractBank contract, BillOfExchange boe, CompanyLocal companyLocal = null)
        {
            var queryRelatorio = contract.QueryRelatorioModeloFatura;
            if (string.IsNullOrEmpty(queryRelatorio)) return null;
            var dadosParaQuery = StringContractLayoutQuery.GetParamQuery(queryRelatorio);
            if (dadosParaQuery != null)
            {
                foreach (DataRow dado in dadosParaQuery.Rows)
                {
                    var colunaQuery = dado[0];

                    // Parameter names are matched to public properties of the bill by reflection;
                    // an unknown name gives null, just like a property whose value is null.
                    var busca = boe.GetType().GetProperty(colunaQuery.ToString())?.GetValue(boe);

                    if (busca != null)
                    {
                        // The enum is stored as its integer value, so the query parameter gets a
                        // number and not the enum.
                        if (busca.GetType() == typeof(BoeDocTypeEnum))
                        {
                            dado[1] = ((BoeDocTypeEnum)busca).To<int>();
                        }
                        else
                        {
                            dado[1] = busca;
                        }
                    }
                    else
                    {
                        // The fallback uses the CompanyLocal passed in or, if none was passed,
                        // loads one by the bill's CompanyID; if the company has no such property
                        // either, the parameter is set to null.
                        var company = companyLocal ?? DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);

                        busca = company.GetType().GetProperty(colunaQuery.ToString())?.GetValue(company);

                        dado[1] = busca;
                    }
                }
            }
            var tabela = StringContractLayoutQuery.GetValidateQuery(queryRelatorio, dadosParaQuery);
            return tabela;
        }

        public MemoryStream ObtrRelatorioPdf(ContractBank contract, BillOfExchange boe,
            CompanyLocal companyLocal = null)
        {
            var dadosParaQuery = PrepararQuery(contract, boe, companyLocal);
            // When there is no query or it returns no rows, the method returns null and no PDF is
            // produced.
            if (dadosParaQuery == null || !(dadosParaQuery.Rows.Count > 0)) return null;
            var report = ObterReport(contract, dadosParaQuery);

            // Prepare must run before Export so that the pages exist to be written.
            report.Prepare();

            var memoryStream = new MemoryStream();
            var pdfExport = new PDFExport { PdfCompliance = PDFExport.PdfStandard.None };

            report.Export(pdfExport, memoryStream);

            var fileWithText = new MemoryStream();
            // The FastReport PDF is loaded into the DevExpress processor and saved again into a
            // separate stream, and that stream is what the caller gets.
            var pdfDocumentProcessor = new PdfDocumentProcessor();

            pdfDocumentProcessor.CreateEmptyDocument();
            pdfDocumentProcessor.LoadDocument(memoryStream);
            pdfDocumentProcessor.SaveDocument(fileWithText);

            return fileWithText;
        }

        public MemoryStream ObterFormatoCustomizado(ContractBank contractBank, DataTable dados = null)
        {
            var memoryStream = new MemoryStream();
            var report = ObterReport(contractBank, dados);
            // Design(true) opens the designer, and Save then writes the template as it stands when
            // the designer closes.
            report.Design(true);
            report.Save(memoryStream);
            return memoryStream;
        }

        private Report ObterReport(ContractBank contractBank, DataTable dados)
        {
            var report = new Report();
            // The locale folder and the Portuguese (Brazil) strings are set on every call, before
            // the template is loaded.
            Res.LocaleFolder = "Localization";
            Res.LoadLocale("Localization\\Portuguese (Brazil).frl");

            if (contractBank.RelatorioModeloFatura.Length > 0)
            {
                report.Report.Load(contractBank.RelatorioModeloFatura);
            }

            if (dados == null) return report;

            // The table is registered under "ModeloFatura" and that data source is enabled, so a
            // template bound to that name gets the query rows; when no data is given, the template
            // is returned unbound.
            report.RegisterData(dados, "ModeloFatura");

            report.GetDataSource("ModeloFatura").Enabled = true;
            return report;
        }
    }
}
