/*
 * Turns stored bill-of-exchange records into payment-slip PDFs and sends them to a printer,
 * optionally together with invoice-template reports and DANFE files. Print and ViewByPdf group
 * slips by bank contract, fill each CobreBemX billing document through ObterDadosDaImpressao, and
 * increment and persist each slip's print counter. Print and PrintByPdf may also group by document
 * entry. GetBoesPdfContentMemoryStream renders every slip: it takes HTML from GetFullHtmlBoeToPdf,
 * which takes it from GetHtml and its chain of bank-specific text patches, and converts it with
 * NReco into one MemoryStream per slip. PrintDocumentStreamAndFileName prints the DANFE file and
 * those streams either through RawPrint or through a DevExpress PDF processor, depending on a
 * setting. A business-partner user field can suppress slip output, and GetBoeIdsNotCanceledBy
 * separately collects the IDs of non-canceled slips for a document.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Linq;
    using System.IO;

    using CobreBemX;

    using DevExpress.Pdf;

    using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
    using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.RelatoriosModeloDeFatura;

    using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
    using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico;
    using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;
    using static MeldeVel.Infra.Tipos.Extensoes.ExtencoesParaArquivos;

    using NReco.PdfGenerator;

    using Obberel.DI;
    using Obberel.DI.B1;
    using Obberel.DI.B1.BusinessPartners;
    using Obberel.DI.B1.Documents;
    using Obberel.DI.B1.Helpers;
    using Obberel.Framework;

    using Settings;

    public class BillOfExchangePrint
    {
        /// <summary>
        /// Typed as Object but holding a string, so CodigoCarteira.Equals(_carteira121) in GetHtml
        /// compares string contents. The same value is spliced into the search patterns of
        /// AtualizaBoletoHtmlBancoAbcCaterira121ParaCarteira110.
        /// </summary>
        private readonly Object _carteira121 = "121";
        private const String BancoDaycovalSa = "BANCO DAYCOVAL SA";

        /// <summary>
        /// Used as the index of the first element after splitting CodigoCarteira on '-', in both
        /// payer-layout helpers near the end of the class.
        /// </summary>
        private const Int32 Zero = 0;
        private static readonly log4net.ILog Log =
            log4net.LogManager.GetLogger(typeof(BillOfExchangePrint));

        /// <summary>
        /// Sentinel default for installmentId in GetBoeIdsNotCanceledBy; while the argument equals
        /// it, neither query gets an installment filter.
        /// </summary>
        public const Int32 NotSearchyByInstallment = -1;

        /// <summary>
        /// When true, GeraLogSeForChamadoPelaApiEmDebug writes its messages at debug level. GetHtml
        /// passes the flag on to the BillOfExchangeHelper it creates.
        /// </summary>
        public Boolean ChamadoPelaApiEmDebug { get; set; }

        /// <summary>
        /// Expression-bodied, so every read constructs a new ServicoRelatorioModeloDeFatura;
        /// nothing is cached between slips.
        /// </summary>
        private ServicoRelatorioModeloDeFatura _servicoRelatorioModeloDeFatura =>
            new ServicoRelatorioModeloDeFatura();
        #region Imprimir boletos

        /// <summary>
        /// Entry point for printing a batch. Slips are grouped by contract. Contracts that use
        /// neither query layout nor tag addressing are handed whole to PrintByPdf. The others are
        /// printed per document entry, so that each DANFE is followed by its own slips.
        /// boesWithDocOrInstallment maps slip ID to its source document or installment and must
        /// contain every ID used below.
        /// </summary>
        public void Print(List<BillOfExchange> pBoes, CompanyLocal companyLocal, Parameters.Parameter param, Dictionary<Int32, DocOrInstallment> boesWithDocOrInstallment)
        {
            var helper = new BillOfExchangeHelper();

            // One contract lookup and LoadLayout per distinct ContractBank value. Every step
            // inside works on the slips of that key only.
            foreach (var boesFromContractBank in pBoes.GroupBy(p => p.ContractBank))
            {
                var contract = DbMeldeVel.GetByKey<ContractBank>(boesFromContractBank.Key, "Contrato");
                contract.LoadLayout();

                // Simple layout path: the whole contract group shares one account, is filled once
                // with isFirst true, and is then printed through PrintByPdf, which decides about
                // the DANFE itself.
                if (!contract.UseQueryLayout && !contract.UseTagAddressRecipient)
                {
                    var formBoes = pBoes.Where(b => b.ContractBank == boesFromContractBank.Key).ToList();
                    var contaCorrente = helper.GetContaCorrente(contract, contract.ModeId);
                    // isFirst is true only for the first slip of the group; ObterDadosDaImpressao
                    // clears it after that slip, so only that slip receives the account's custom
                    // receipt HTML.
                    ObterDadosDaImpressao(companyLocal, boesFromContractBank, helper, contract, contaCorrente, true);

                    // The counter is incremented and saved before any PDF is produced. A later
                    // rendering or printing failure therefore still leaves the slips counted as
                    // printed.
                    formBoes.ForEach(c =>
                                         {
                                             c.NumberOfPrints++;
                                             c.Update();
                                         });

                    var boesIds = formBoes.Select(b => b.ID);
                    // Narrows the ID-to-document map to this contract's slips and turns it into
                    // the key/value list that PrintByPdf expects.
                    var docsInsts = boesWithDocOrInstallment.Where(x => boesIds.Contains(x.Key)).ToList();
                    PrintByPdf(formBoes, param, companyLocal, docsInsts);
                }
                else
                {
                    // Query-layout or tag-address path: the slips are regrouped by the DocEntry of
                    // their mapped document.
                    var boesIdsForContract = pBoes.Where(x => x.ContractBank == boesFromContractBank.Key).Select(x => x.ID).ToList();

                    // Grouping by an anonymous type gives value equality on DocEntry, so two slips
                    // of one invoice (for example two installments sharing a DocEntry) land in the
                    // same group.
                    var agrupamentoDeBoletosPorDocEntry =
                        boesWithDocOrInstallment
                            .Where(b => boesIdsForContract.Contains(b.Key))
                            .GroupBy(d => new { docEntry = d.Value.DocEntry })
                            .ToList();

                    // Stays true unless the partner customization below switches it. The value
                    // from the previous slip carries over to the next one.
                    var isFirst = true;
                    var settings = Setting.GetSetting(true);

                    foreach (var group in agrupamentoDeBoletosPorDocEntry)
                    {
                        // Takes every mapped ID with this DocEntry from the whole map. The
                        // intersection with boesFromContractBank on the next line keeps only slips
                        // of the current contract.
                        var boesIds = boesWithDocOrInstallment.Where(x => x.Value.DocEntry == group.Key.docEntry).Select(x => x.Key).ToList();

                        var boesFromDocEntry = boesFromContractBank.Where(b => boesIds.Contains(b.ID)).ToList();
                        // Collects the invoice-template report streams that
                        // GetBoesPdfContentMemoryStream adds, keyed by slip.
                        // PrintDocumentStreamAndFileName reads them to print each report after its
                        // slip.
                        var docsOrInsts = new Dictionary<BillOfExchange, System.IO.MemoryStream>();

                        var boesFromDocEntryWithApliedLayouts = new Dictionary<BillOfExchange, System.IO.MemoryStream>();

                        // Each ID group is handled on its own, with a fresh account from
                        // GetContaCorrente. This keeps one slip's filled document and custom texts
                        // out of the next slip's HTML.
                        foreach (var boeId in boesFromDocEntry.GroupBy(x => x.ID).ToList())
                        {
                            var contaCorrente = helper.GetContaCorrente(contract, contract.ModeId);

                            ObterDadosDaImpressao(companyLocal, boeId, helper, contract, contaCorrente, true);

                            var boesFromDoc = boeId.Where(x => x.ID == boeId.Key).ToList();
                            boesFromDoc.ForEach(b =>
                            {
                                b.NumberOfPrints++;
                                b.Update();
                            });

                            // With the partner customization on, the first slip's CardCode decides
                            // whether a PDF is rendered for this slip at all. A partner whose user
                            // field says not to print gets no slip, but the DANFE below is still
                            // handled.
                            if (settings.HabilitarCustomizacaoParceiroImprimirBoleto)
                            {
                                isFirst =
                                    ObterParceiroImprimirBoleto(boesFromDoc.FirstOrDefault()?.CardCode,
                                                                companyLocal);
                            }

                            // Starts empty, so a slip suppressed by the partner check adds nothing
                            // to the collection.
                            var docsOrInstsWithLayout = new Dictionary<BillOfExchange, System.IO.MemoryStream>();
                            if (isFirst)
                                docsOrInstsWithLayout = GetBoesPdfContentMemoryStream(boesFromDoc, docsOrInsts);

                            if (docsOrInstsWithLayout == null)
                            {
                                continue;
                            }

                            // Dictionary.Add throws if the same slip key is already present, so a
                            // slip mapped twice within one DocEntry would raise here.
                            docsOrInstsWithLayout.ToList().ForEach(d => boesFromDocEntryWithApliedLayouts.Add(d.Key, d.Value));

                        }

                        // Without the customization, a DocEntry with no rendered slips is skipped
                        // entirely, DANFE included. With the customization on, processing goes on
                        // so that the DANFE is printed even when the partner has no slips printed.
                        if (!boesFromDocEntryWithApliedLayouts.Any() && !settings.HabilitarCustomizacaoParceiroImprimirBoleto)
                        {
                            continue;
                        }

                        // The first map entry with this DocEntry supplies the document whose DANFE
                        // file is looked up.
                        var danfeDocument = boesWithDocOrInstallment.FirstOrDefault(x => x.Value.DocEntry == group.Key.docEntry).Value;

                        var danfeFileName = ProcessHelper.GetFileNameDanfe(companyLocal, danfeDocument);

                        // The DANFE print status is written back before
                        // PrintDocumentStreamAndFileName runs, so a print failure still leaves the
                        // status set.
                        if (!String.IsNullOrEmpty(danfeFileName))
                        {
                            danfeDocument.UpdateStatusPrintDanfeInSbo(true);
                        }

                        // Prints the DANFE (if a file name was found), then each slip with its
                        // matching invoice report, using the counts and printer from param.
                        PrintDocumentStreamAndFileName(param, boesFromDocEntryWithApliedLayouts, danfeFileName, docsOrInsts);
                    }
                }
            }
        }
        #endregion Imprimir boletos

        #region Imprimir boletos via serviço

        /// <summary>
        /// Merges the given PDF files, in list order, into one new DevExpress document and prints
        /// it once on the named printer.
        /// </summary>
        public void PrintByService(List<String> filesNames, String printerName)
        {
            try
            {
                Log.Debug("Preparando impressão do documento");
                var pdfProcessor = new PdfDocumentProcessor();
                Log.Debug("Carregando documento");
                pdfProcessor.CreateEmptyDocument();
                // AppendDocument reads each path as given. An unreadable file surfaces as a
                // library exception, which the catch below does not handle.
                filesNames.ForEach(d => pdfProcessor.AppendDocument(d));

                var printerSettings = new PrinterSettings
                {
                    PrinterName = printerName
                };

                var pdfPrinterSetting = new PdfPrinterSettings(printerSettings);
                Log.Debug("Iniciando impressão ...");
                pdfProcessor.Print(pdfPrinterSetting);
                Log.Debug("Impressão finalizada ...");
            }
            catch (Servico.Exceptions.PrinterException e)
            {

                // Only PrinterException is caught and logged; every other exception propagates to
                // the caller.
                Log.Error(e.Message);
            }

        }

        #endregion
   
        #region VisualizarBoletos Em PDF

        /// <summary>
        /// Produces slip PDFs for display instead of printing them. The returned map holds one
        /// stream per slip, while listaDeBoletoComRelatorioFatura is filled in place with the
        /// invoice-template reports. A null list throws ArgumentNullException before anything is
        /// read or updated.
        /// </summary>
        public Dictionary<BillOfExchange, System.IO.MemoryStream> ViewByPdf(
            List<BillOfExchange> pBoes, Dictionary<BillOfExchange, System.IO.MemoryStream> listaDeBoletoComRelatorioFatura)
        {
            if (listaDeBoletoComRelatorioFatura == null) throw new ArgumentNullException(nameof(listaDeBoletoComRelatorioFatura));
            var helper = new BillOfExchangeHelper();

            var boesForPrint = new List<BillOfExchange>();
            foreach (var boesFromContractBank in pBoes.GroupBy(x => x.ContractBank))
            {
                // Reset per contract, so the first ID group of each contract is filled with
                // isFirst true and every later group with false.
                var isFirst = true;

                // The inner grouping runs over the slips of the current contract only. Each ID
                // group is rendered with the contract of the current outer key.
                foreach (var contractGroup in boesFromContractBank.GroupBy(x => x.ID))
                {
                    // The contract and company are reloaded for every ID group. The company comes
                    // from the contract's CompanyID rather than from a parameter, unlike Print.
                    var contract = DbMeldeVel.GetByKey<ContractBank>(boesFromContractBank.Key, "Contrato");
                    contract.LoadLayout();

                    var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(contract.CompanyID, "company");

                    var contaCorrente = helper.GetContaCorrente(contract, contract.ModeId);

                    ObterDadosDaImpressao(companyLocal, contractGroup, helper, contract, contaCorrente, isFirst);

                    // Only the first slip of each ID group is counted and rendered. Groups are
                    // formed by ID, so each group normally holds one record per ID.
                    var boe = contractGroup.FirstOrDefault();

                    if (boe != null)
                    {
                        boe.NumberOfPrints = boe.NumberOfPrints + 1;
                        boe.Update();
                        boesForPrint.Add(boe);
                    }
                    isFirst = false;
                }
            }

            // All collected slips are rendered in one call; GetBoesPdfContentMemoryStream regroups
            // them by contract itself.
            var docsOrInsts = GetBoesPdfContentMemoryStream(boesForPrint, listaDeBoletoComRelatorioFatura);
            return docsOrInsts;
        }

        #endregion VisualizarBoletos Em PDF

        #region Imprimir boletos Em PDF
        /// <summary>
        /// Prints slips whose data is already filled. Without a parameter, or with PrintDanfe off,
        /// all slips go out in one call with no DANFE. Otherwise the slips are split by DocEntry,
        /// and each group is preceded by its DANFE.
        /// </summary>
        public void PrintByPdf(List<BillOfExchange> boes, Parameters.Parameter parameter, CompanyLocal companyLocal, List<KeyValuePair<Int32, DocOrInstallment>> boesWithDocOrInstallment)
        {
            // Caso não imprima Danfe

            var docsOrInsts = new Dictionary<BillOfExchange, System.IO.MemoryStream>();
            var settings = Setting.GetSetting(true);
            var isFirst = true;
            // A null parameter also selects this branch, and the same null is then passed on to
            // PrintDocumentStreamAndFileName.
            if (parameter == null || !parameter.PrintDanfe)
            {
                if (settings.HabilitarCustomizacaoParceiroImprimirBoleto)
                {
                    // Here one partner check on the first slip's CardCode decides for the whole
                    // list; a false result sends an empty dictionary, so nothing is printed.
                    isFirst = ObterParceiroImprimirBoleto(boes.FirstOrDefault()?.CardCode, companyLocal);
                }

                Dictionary<BillOfExchange, System.IO.MemoryStream> boesPdfContentMemoryStream = new Dictionary<BillOfExchange, System.IO.MemoryStream>();
                if (isFirst)
                    boesPdfContentMemoryStream = GetBoesPdfContentMemoryStream(boes, docsOrInsts);
                PrintDocumentStreamAndFileName(parameter, boesPdfContentMemoryStream, string.Empty, docsOrInsts);
                return;
            }

            // Caso Imprimir Danfe

            var agrupamentoDeBoletosPorDocEntry =
                boesWithDocOrInstallment
                    .GroupBy(d => new { docEntry = d.Value.DocEntry })
                    .ToList();

            // docsOrInsts is shared across all DocEntry groups and keeps growing. Lookups by slip
            // ID in PrintDocumentStreamAndFileName still pick the right report for each slip.
            foreach (var group in agrupamentoDeBoletosPorDocEntry)
            {
                var boesIds = boesWithDocOrInstallment.Where(x => x.Value.DocEntry == group.Key.docEntry).Select(x => x.Key).ToList();

                var boesFromDocEntry = boes.Where(b => boesIds.Contains(b.ID)).ToList();
                // The check is repeated per group using that group's first slip. With the
                // customization off, isFirst stays true for every group.
                if (settings.HabilitarCustomizacaoParceiroImprimirBoleto)
                {
                    isFirst = ObterParceiroImprimirBoleto(boesFromDocEntry.FirstOrDefault()?.CardCode, companyLocal);
                }

                Dictionary<BillOfExchange, System.IO.MemoryStream> boesFromDocEntryMemoryStreamApliedLayouts = new Dictionary<BillOfExchange, System.IO.MemoryStream>();
                // Rendered only when the partner check allows it. Otherwise the empty dictionary
                // still lets the DANFE of this group be printed.
                if (isFirst)
                    boesFromDocEntryMemoryStreamApliedLayouts = GetBoesPdfContentMemoryStream(boesFromDocEntry, docsOrInsts);

                // FirstOrDefault over a list of key/value pairs returns a default pair with a null
                // Value if nothing matches. The grouping guarantees at least one match here.
                var danfeDocument = boesWithDocOrInstallment.FirstOrDefault(x => x.Value.DocEntry == group.Key.docEntry).Value;

                var danfeFileName = ProcessHelper.GetFileNameDanfe(companyLocal, danfeDocument);

                if (!String.IsNullOrEmpty(danfeFileName))
                {
                    danfeDocument.UpdateStatusPrintDanfeInSbo(true);
                }

                // The DANFE file name may be empty, in which case only the slips and reports of
                // this group are printed.
                PrintDocumentStreamAndFileName(parameter, boesFromDocEntryMemoryStreamApliedLayouts, danfeFileName, docsOrInsts);
            }
        }
        #endregion Imprimir boletos

        /// <summary>
        /// Chama função customizada para B1 que verificar se devido a parceiro não é para imprimir boleto. 
        /// Retorna true caso ainda deva ser impresso ou falso caso não deva ser impresso.
        /// </summary>
        public static Boolean ObterParceiroImprimirBoleto(String cardCode, CompanyLocal companyLocal)
        {
            // The business partner is read from the company database named in companyLocal.
            var businessPartnerPay = B1Helper.GetBusinessPartner(cardCode, companyLocal.CompanyDb);

            // The user field must be registered as a column before GetByKey so that its value is
            // loaded with the record.
            businessPartnerPay.Collumns.Add(new TableAdapterField("U_ImprimirBoleto", "Imprimir Boleto", SboAdoType.SGv_Alpha));

            businessPartnerPay.GetByKey();

            String valueImprimirBoleto = businessPartnerPay.Collumns["U_ImprimirBoleto"].GetString();

            // An empty or missing value counts as printable. Only the exact text "1" also allows
            // printing, so "0" or "N" return false.
            var imprimirBoleto = String.IsNullOrEmpty(valueImprimirBoleto) || valueImprimirBoleto == "1";

            return imprimirBoleto;
        }

        #region Métodos de apoio
        /// <summary>
        /// Sends one batch to the printer named by parameter.PrinterBOE, choosing the RawPrint path
        /// or the DevExpress path from the UsarProcessadorAlternativoImpressaoBoleto setting. Order
        /// is always DANFE first, then each slip followed by its invoice report.
        /// relatorioFaturaContent is matched to slips by ID.
        /// </summary>
        private static void PrintDocumentStreamAndFileName(Parameters.Parameter parameter, Dictionary<BillOfExchange, System.IO.MemoryStream> pdfContents, String danfeFileName, Dictionary<BillOfExchange, System.IO.MemoryStream> relatorioFaturaContent)
        {

            var settings = Setting.GetSetting(true);

            // RawPrint path: each copy is a separate job, so NrPrintDanfe and NrPrintBoe act as
            // independent repeat counts; a count of zero prints nothing for that kind.
            if (!settings.UsarProcessadorAlternativoImpressaoBoleto)
            {

                var rawPrint = new RawPrint.Printer();

                if (!String.IsNullOrEmpty(danfeFileName))
                {
                    for (var x = 0; x < parameter.NrPrintDanfe; x++)
                    {
                        rawPrint.PrintRawFile(parameter.PrinterBOE, danfeFileName, false);
                    }
                }

                if (pdfContents == null)
                {
                    return;
                }

                // Each slip stream is sent NrPrintBoe times under file names such as
                // Boleto3333_1.pdf and Boleto3333_2.pdf for slip 3333 and two copies.
                pdfContents.ToList().ForEach(
                    (p) =>
                    {
                        for (var x = 0; x < parameter.NrPrintBoe; x++)
                        {
                            rawPrint.PrintRawStream(
                                parameter.PrinterBOE,
                                p.Value,
                                $"Boleto{p.Key.ID}_{x + 1}.pdf",
                                false);
                        }

                        // Returning from the lambda only skips the report lookup for this slip;
                        // the ForEach continues with the next slip.
                        if (!relatorioFaturaContent.Any()) return;

                        // No match yields a default pair whose Key is null. Only a matching,
                        // non-empty report is printed, and only once, whatever NrPrintBoe is.
                        var relatorioFatura = relatorioFaturaContent.FirstOrDefault(x => x.Key.ID == p.Key.ID);
                        if (relatorioFatura.Key != null && relatorioFatura.Value.Length > 0)
                        {
                            rawPrint.PrintRawStream(parameter.PrinterBOE, relatorioFatura.Value, $"RelatorioFatura{relatorioFatura.Key.ID}.pdf", false);
                        }
                    });

                return;
            }

            // DevExpress path: everything is appended into one document and printed as a single
            // job.
            var pdfProcessor = new PdfDocumentProcessor();

            var printerSettings = new PrinterSettings
            {
                PrinterName = parameter.PrinterBOE
            };

            var pdfPrinterSetting = new PdfPrinterSettings(printerSettings);

            // With equal counts the job uses printer copies. For example, NrPrintBoe =
            // NrPrintDanfe = 2 appends DANFE, slip and report once each and prints two copies of
            // the whole document, reports included.
            if (parameter.NrPrintBoe == parameter.NrPrintDanfe)
            {
                pdfPrinterSetting.Settings.Copies = (Int16)parameter.NrPrintBoe;
            }

            pdfProcessor.CreateEmptyDocument();

            // With different counts the pages are repeated instead. NrPrintDanfe = 1 and
            // NrPrintBoe = 3 append the DANFE once and each slip three times, and print one copy.
            if (!String.IsNullOrEmpty(danfeFileName))
            {
                if (parameter.NrPrintDanfe == parameter.NrPrintBoe)
                {
                    pdfProcessor.AppendDocument(danfeFileName);
                }
                else
                {
                    for (var x = 0; x < parameter.NrPrintDanfe; x++)
                    {
                        pdfProcessor.AppendDocument(danfeFileName);
                    }
                }
            }

            if (pdfContents == null)
            {
                return;
            }

            // The report for a slip is appended right after that slip's copies, keeping each slip
            // and its report together in the merged document.
            pdfContents.ToList().ForEach(
                c =>
                {
                    if (parameter.NrPrintDanfe == parameter.NrPrintBoe)
                    {
                        pdfProcessor.AppendDocument(c.Value);
                    }
                    else
                    {
                        for (var x = 0; x < parameter.NrPrintBoe; x++)
                        {
                            pdfProcessor.AppendDocument(c.Value);
                        }
                    }

                    if (!relatorioFaturaContent.Any()) return;

                    var relatorioFatura = relatorioFaturaContent.FirstOrDefault(x => x.Key.ID == c.Key.ID);
                    if (relatorioFatura.Key != null)
                    {
                        pdfProcessor.AppendDocument(relatorioFatura.Value);
                    }
                });

            // Printed only once everything has been appended. A null pdfContents returns earlier,
            // before this call.
            pdfProcessor.Print(pdfPrinterSetting);
        }

        /// <summary>
        /// Renders each slip to an A4 PDF stream and returns them keyed by slip. As a side effect,
        /// it adds an invoice-template report to relatorioFaturaContent for every slip whose
        /// contract asks for one. The contract is loaded per distinct ContractBank.
        /// </summary>
        public Dictionary<BillOfExchange,System.IO.MemoryStream> GetBoesPdfContentMemoryStream(List<BillOfExchange> boes, Dictionary<BillOfExchange, System.IO.MemoryStream> relatorioFaturaContent)
        {
            var dictionaryBoeStream = new Dictionary<BillOfExchange,System.IO.MemoryStream>() ;
            foreach (var contractsGroup in boes.GroupBy(x => x.ContractBank))
            {
                GeraLogSeForChamadoPelaApiEmDebug($"Buscando o contrato {contractsGroup.Key}");
                var contract = DbMeldeVel.GetByKey<ContractBank>(contractsGroup.Key, "Contrato");
                contract.LoadLayout();

                GeraLogSeForChamadoPelaApiEmDebug($"Buscando o Boletos do contrato {contractsGroup.Key}");
                var filteredBoes = boes.Where(b => b.ContractBank == contractsGroup.Key).ToList();


                // Each slip gets its own converter and stream. HTML comes from GetFullHtmlBoeToPdf
                // with isTest false, so the real CobreBemX HTML from GetHtml is used.
                filteredBoes.ForEach(boe =>
                                        {
                                            GeraLogSeForChamadoPelaApiEmDebug($"Buscando o HTML do Beto do contrato {boe.ID}");
                                            var boeHtml = GetFullHtmlBoeToPdf(boe, false, contract);
                                            GeraLogSeForChamadoPelaApiEmDebug($"Criando o HTML Converter do Boleto {boe.ID}");
                                            // Sets A4 explicitly as 210 by 297 mm, with no top or
                                            // bottom margin, 5 and 9 mm side margins and zoom 2.
                                            var htmlConverter = new HtmlToPdfConverter
                                            {
                                                Size = NReco.PdfGenerator.PageSize.A4,
                                                PageWidth = 210,
                                                PageHeight = 297,
                                                Margins =
                                                {
                                                    Top = 0,
                                                    Bottom = 00,
                                                    Left = 5,
                                                    Right = 9,
                                                },
                                                Zoom = 2
                                            };
                                            GeraLogSeForChamadoPelaApiEmDebug($"Criando o Memory Stream do Boleto {boe.ID}");
                                            var memoryStream = new System.IO.MemoryStream();
                                            GeraLogSeForChamadoPelaApiEmDebug($"Convertendo o Html do Boleto {boe.ID} em Stream");
                                            // The PDF is written into memoryStream, and that
                                            // stream is returned as it is after conversion.
                                            htmlConverter.GeneratePdf(boeHtml, null, memoryStream);

                                            // The report is requested only when the contract
                                            // enables it and its template is non-empty. A null
                                            // result simply leaves the slip without a report.
                                            if (contract.ImprimirModeloFaturaComBoleto && contract.RelatorioModeloFatura.Length > 0)
                                            {
                                                var memoryStreamRelatorioFatura = _servicoRelatorioModeloDeFatura.ObtrRelatorioPdf(contract, boe, null);
                                                if (memoryStreamRelatorioFatura != null)
                                                {
                                                    relatorioFaturaContent.Add(boe, memoryStreamRelatorioFatura);
                                                }
                                            }

                                            // Add throws if the same slip appears twice in boes,
                                            // and likewise at the report Add above.
                                            dictionaryBoeStream.Add(boe, memoryStream);
                                        });
            }
            return dictionaryBoeStream;
        }

        /// <summary>
        /// Fills the CobreBemX document for every slip in the group, in order. It checks
        /// bank-issued slips, copies the custom receipt for the first slip only, adds early-payment
        /// discount lines and converts newlines in the statement text. When document is given, that
        /// single object is reused for every slip instead of creating one per slip.
        /// </summary>
        private void ObterDadosDaImpressao(CompanyLocal companyLocal, IGrouping<int, BillOfExchange> item, BillOfExchangeHelper helper, ContractBank contract, ContaCorrente conta, Boolean isFirst, IDocumentoCobranca document = null)
        {
            foreach (var boe in item)
            {
                // With isFirst passed on, GetDocumentoCobranca can treat the first slip of the
                // group differently from the rest.
                var doc = document ?? helper.GetDocumentoCobranca(contract, conta, boe, isFirst);

                if (doc.BancoEmiteBoleto)
                {
                    ValidaBancoImpressao(contract, boe);
                }

                // Runs only while isFirst is still true, that is, for the first slip.
                NaoVazioHtmlReciboPersonalizado(conta, isFirst, doc);

                if (contract.EnableAdvancementDiscount)
                {
                    RealizaCalculoDesconto(boe, contract, doc, conta, companyLocal);
                }

                QuebrarLinhaPadroBoletoDemonstrativo(doc);

                // Only the local copy changes, so the caller's variable keeps its value.
                isFirst = false;
            }
        }

        /// <summary>
        /// Turns line breaks in the statement text into HTML breaks, so "Linha1\nLinha2" becomes
        /// "Linha1&lt;BR&gt;Linha2" in the rendered slip.
        /// </summary>
        private static void QuebrarLinhaPadroBoletoDemonstrativo(IDocumentoCobranca doc)
        {
            if (doc.PadroesBoleto.Demonstrativo != null && doc.PadroesBoleto.Demonstrativo.Contains("\n"))
                doc.PadroesBoleto.Demonstrativo = doc.PadroesBoleto.Demonstrativo.Replace("\n", "<BR>");
        }

        /// <summary>
        /// Copies the account's custom receipt template into the document, dropping the page-break
        /// marker, only for the first slip and only if the template is not blank.
        /// </summary>
        private static void NaoVazioHtmlReciboPersonalizado(ContaCorrente conta, Boolean isFirst, IDocumentoCobranca doc)
        {
            if (isFirst && !string.IsNullOrWhiteSpace(conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado))
            {
                doc.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado =
                    conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado.Replace(
                        "<#QuebraPaginaHTML>", string.Empty);
            }
        }

        /// <summary>
        /// Called only for documents flagged BancoEmiteBoleto. It throws when the contract says the
        /// bank issues the slip or generates its number, which stops the whole batch at the first
        /// such slip.
        /// </summary>
        private static void ValidaBancoImpressao(ContractBank contract, BillOfExchange billOfExchange)
        {
            if (contract.BankEmitBillOfExchange || contract.BankGenerateOurNumber)
                throw new Exception("Boleto [" + billOfExchange.OurNumber + "],a visualização/impressão somente pode ser realizada pelo banco.");
        }

        /// <summary>
        /// Checks the three discount slots independently and in order 1, 2, 3. Each active slot
        /// appends its own line to InstrucoesCaixa, so up to three discount lines can appear.
        /// </summary>
        private void RealizaCalculoDesconto(BillOfExchange billOfExchange, ContractBank contract, IDocumentoCobranca doc, ContaCorrente conta, CompanyLocal companyLocal)
        {
            if (contract.AdvancementDiscount1Enum != AdvancementDiscountBoeEnum.None)
                FormataBoletoDesconto(billOfExchange, doc, conta, contract.AdvancementDiscount1Enum,
                                      contract.AdvInstamentUserField1, contract.AdvDiscountPrcnt1, companyLocal, contract.AdvDiscountDaysExp1,contract);

            if (contract.AdvancementDiscount2Enum != AdvancementDiscountBoeEnum.None)
                FormataBoletoDesconto(billOfExchange, doc, conta, contract.AdvancementDiscount2Enum,
                                      contract.AdvInstamentUserField2, contract.AdvDiscountPrcnt2, companyLocal, contract.AdvDiscountDaysExp2,contract);

            if (contract.AdvancementDiscount3Enum != AdvancementDiscountBoeEnum.None)
                FormataBoletoDesconto(billOfExchange, doc, conta, contract.AdvancementDiscount3Enum,
                                      contract.AdvInstamentUserField3, contract.AdvDiscountPrcnt3, companyLocal, contract.AdvDiscountDaysExp3,contract);
        }

        /// <summary>
        /// Dispatches one slot: a fixed percentage from the contract, or a percentage read from an
        /// installment user field. None does nothing, and any other enum value throws.
        /// </summary>
        private void FormataBoletoDesconto(BillOfExchange billOfExchange, IDocumentoCobranca doc, ContaCorrente conta, AdvancementDiscountBoeEnum desconto, string advInstamentUser, Int32 advDiscountPrcnt, CompanyLocal companyLocal, Int32 advDiscountDaysExp,ContractBank contract)
        {
            switch (desconto)
            {
                case AdvancementDiscountBoeEnum.PercentualFixed:
                    CalculaDescontoFixo(billOfExchange, doc, conta, advDiscountPrcnt, advDiscountDaysExp,contract);
                    break;

                case AdvancementDiscountBoeEnum.PortionUser:
                    CalculaDescontoPorCampoUsuario(billOfExchange, doc, conta, advInstamentUser,
                                                   companyLocal, advDiscountDaysExp,contract);
                    break;

                case AdvancementDiscountBoeEnum.None:
                    break;

                default:
                    throw new Exception("[Desconto por Antecipação] não identificado tipo de desconto valido.");
            }
        }

        /// <summary>
        /// Reads the discount percentage from a user field of the document's installment table,
        /// using the slip's own DocEntry and InstallmentID.
        /// </summary>
        private Decimal BuscaPercentualDesconto(BillOfExchange billOfExchange, CompanyLocal companyLocal, string advInstamentUser)
        {
            var dbName = companyLocal.CompanyDb;
            // The table name is the suffix for the slip's DocType plus "6", and the column is "U_"
            // plus the configured name, so "Desc" reads U_Desc.
            var tableName = DocumentObjectType.GetTableNameSufix(billOfExchange.DocType) + "6";
            var docEntry = billOfExchange.DocEntry;
            var fieldName = "U_" + advInstamentUser;
            var instalmentId = billOfExchange.InstallmentID;

            var percent = new BillOfExchangeCreate().GetDocUserField(dbName, tableName, fieldName, docEntry, instalmentId);
            return percent;
        }

        /// <summary>
        /// Same lookup as BuscaPercentualDesconto, but with explicit document keys, so each grouped
        /// installment can be read separately.
        /// </summary>
        private Decimal BuscaPercentualDescontoPorParcela(int docEntry, int instalmentId,
           BoeDocTypeEnum docType, CompanyLocal companyLocal, string advInstamentUser)
        {
            var dbName = companyLocal.CompanyDb;
            var tableName = DocumentObjectType.GetTableNameSufix(docType) + "6";
            var fieldName = "U_" + advInstamentUser;
            var percent = new BillOfExchangeCreate().GetDocUserField(dbName, tableName, fieldName, docEntry, instalmentId);
            return percent;
        }

        /// <summary>
        /// Builds a discount line from user-field percentages. For grouped slips the amounts are
        /// summed per installment, otherwise the slip value is used. The date shown is the due date
        /// minus advDiscountDaysExp days.
        /// </summary>
        private void CalculaDescontoPorCampoUsuario(BillOfExchange billOfExchange, IDocumentoCobranca doc, ContaCorrente conta, string advInstamentUser, CompanyLocal companyLocal, Int32 advDiscountDaysExp, ContractBank contract)
        {
            double advValue = 0;
            Decimal percent;
            // Grouped example: installments of 500 at 2% and 300 at 5% give 10 + 15 = 25. The
            // slip's DocType is used for every installment lookup.
            if (billOfExchange.IsInstGrouped)
            {
                var insts = DbMeldeVel.GetAll<BillOfExchangeInstallment>(new KeyValuePair<String, Object>(BillOfExchangeInstallment.FieldsName.BoeId, billOfExchange.ID));
                foreach (var inst in insts)
                {
                    percent = BuscaPercentualDescontoPorParcela(inst.DocEntry, inst.InstallmentId.To<Int32>(), billOfExchange.DocType, companyLocal, advInstamentUser);
                    advValue += inst.InstallmentValue.To<double>() * ((double)percent / 100);
                }

                // The date is formatted as dd/MM/yyyy; with advDiscountDaysExp 10 it falls ten
                // days before DueDate.
                var expirationDate = billOfExchange.DueDate.AddDays(-advDiscountDaysExp.To<double>()).ToString("dd/MM/yyyy");
                doc.PadroesBoleto.InstrucoesCaixa += FormataInstrucoesCaixa(expirationDate, advValue, conta.NumeroBanco,contract);
            }
            else
            {
                percent = BuscaPercentualDesconto(billOfExchange, companyLocal, advInstamentUser);
                advValue = billOfExchange.ValueDocument.To<double>() *
                           ((double)percent / 100);

                var expirationDate = billOfExchange.DueDate.AddDays(-advDiscountDaysExp.To<double>()).ToString("dd/MM/yyyy");

                doc.PadroesBoleto.InstrucoesCaixa += FormataInstrucoesCaixa(expirationDate, advValue, conta.NumeroBanco,contract);
            }
        }

        /// <summary>
        /// Fixed discount: ValueDocument times the contract percentage, for example 1000 at 5%
        /// gives 50, valid until advDiscountDaysExp days before the due date.
        /// </summary>
        private void CalculaDescontoFixo(BillOfExchange billOfExchange, IDocumentoCobranca doc, ContaCorrente conta, Int32 advDiscountPrcnt, Int32 advDiscountDaysExp, ContractBank contract)
        {
            var advValue = billOfExchange.ValueDocument.To<double>() *
                           ((Double)advDiscountPrcnt / 100);

            var expirationDate = billOfExchange.DueDate.AddDays(-advDiscountDaysExp.To<double>()).ToString("dd/MM/yyyy");

            doc.PadroesBoleto.InstrucoesCaixa += FormataInstrucoesCaixa(expirationDate, advValue, conta.NumeroBanco,contract);
        }

        /// <summary>
        /// Returns one HTML line, starting with &lt;br&gt;, for the cashier instructions. A
        /// discount of zero or less gives an empty string, so nothing is appended.
        /// </summary>
        private string FormataInstrucoesCaixa(string dataDesconto, double valorDesconto, string numeroBanco, ContractBank contract)
        {
            // Per-day mode spreads the amount over 30 days, so 60 becomes 2.00 per day of early
            // payment. The n2 format follows the current culture's separators.
            if (contract.DescontoPorDiaDeAnteripacao)
            {
               return valorDesconto.To<decimal>() > decimal.Zero ? string.Format("<br>Desconto de R$ {0:n2} por dia de antecipação", (valorDesconto / 30)) : string.Empty;
            }
            else
            {
               return valorDesconto.To<decimal>() > decimal.Zero ? string.Format("<br>Até o dia {0} aplicar desconto de R$ {1:n2}", dataDesconto, valorDesconto) : string.Empty;
            }
        }
        #endregion Métodos de apoio

        #region Cobre Bem Novo

        /// <summary>
        /// Shows a sample slip for a contract's layout using fixed sample payer and slip values. It
        /// fills one new CobreBemX document from the contract settings and lets the account print
        /// it. No stored slip is read or written.
        /// </summary>
        public void ViewLayout(ContractBank pContractBank)
        {
            var helper = new BillOfExchangeHelper();
            var conta = helper.GetContaCorrente(pContractBank, pContractBank.ModeId);

            var businesspartner = new BusinessPartner();
            var businesspartnerAddress = new BusinessPartnerAddress();
            var businesspartnerfiscalID = new BusinessPartnerFiscalID();
            var boe = new BillOfExchange();

            businesspartnerfiscalID.Collumns["TaxId0"].Value = "99.999.999/9999-99";
            businesspartnerfiscalID.Collumns["TaxId4"].Value = "999.999.999-99";
            businesspartner.CardName = "Empresa Exemplo Ltda";
            businesspartnerAddress.Collumns["AddrType"].Value = "Comercial";
            businesspartnerAddress.Collumns["Street"].Value = "Rua Exemplo";
            businesspartnerAddress.Collumns["StreetNo"].Value = "100";
            businesspartnerAddress.Collumns["Building"].Value = "Ed. Exemplo";
            businesspartnerAddress.Collumns["Block"].Value = "Bairro Exemplo";
            businesspartnerAddress.Collumns["City"].Value = "Cidade Exemplo";
            businesspartnerAddress.Collumns["State"].Value = "Estado Exemplo";
            businesspartnerAddress.Collumns["ZipCode"].Value = "00000000";
            // This overwrites the caller's contract object, so ValidaLowReturnCode below never
            // sets CodigoBaixaDevolucao for the preview.
            pContractBank.LowReturnCode = LowReturnCodeType.None;
            boe.ID = 3333;
            boe.DocType = BoeDocTypeEnum.Boe;
            boe.DocEntry = 989898;
            boe.Document = "777777";
            boe.InstallmentID = 1;
            boe.DocDate = new DateTime(2011, 12, 12);
            boe.DueDate = new DateTime(2012, 12, 02);
            boe.ValueDocument = 10000;
            boe.ValueDiscount = 100;
            boe.ValueAbatment = 0;
            boe.OtherIncreases = 0;
            boe.ValueFineLate = pContractBank.Fine;
            boe.ValueInterestDaysOfLate = pContractBank.Interest;

            // Adds a new document to the account's collection; every property below is set on that
            // entry.
            var doc = conta.DocumentosCobranca.Add;

            doc.CNPJSacado = businesspartnerfiscalID.TaxId0;
            doc.CPFSacado = businesspartnerfiscalID.TaxId4;

            doc.NomeSacado = businesspartner.CardName;
            doc.EnderecoSacado = $"{businesspartnerAddress.AddrType} {businesspartnerAddress.Street}, {businesspartnerAddress.StreetNo} - {businesspartnerAddress.Building}";
            doc.BairroSacado = businesspartnerAddress.Block;
            doc.CidadeSacado = businesspartnerAddress.City;
            doc.EstadoSacado = businesspartnerAddress.State;
            doc.CepSacado = businesspartnerAddress.ZipCode.RemoveCharacter("-.", "");

            ValidaLowReturnCode(pContractBank, doc);

            doc.NumeroControle = boe.ID.ToString(CultureInfo.InvariantCulture);
            doc.NumeroDocumento = NumeroDocumento(boe);
            doc.DataDocumento = boe.DocDate.ToString("dd/MM/yyyy");
            doc.DataVencimento = boe.DueDate.ToString("dd/MM/yyyy");
            doc.BancoEmiteBoleto = pContractBank.BankEmitBillOfExchange;
            doc.BancoGeraNossoNumero = pContractBank.BankGenerateOurNumber;
            doc.Aceite = pContractBank.Accepted;
            doc.Moeda = pContractBank.CurrencySimbol;
            doc.TipoDocumentoCobranca = pContractBank.DocumentType;
            // The statement shows the document number only when the contract asks for it;
            // otherwise it is empty.
            doc.PadroesBoleto.Demonstrativo = pContractBank.CheckIfNumberNote ? "Número da Nota: " + boe.Document : string.Empty;

            if (!string.IsNullOrEmpty(boe.OurNumber))
                doc.NossoNumero = boe.OurNumber;
            if (!string.IsNullOrEmpty(boe.DigitalLine))
                doc.LinhaDigitavel = boe.DigitalLine;

            doc.ValorDocumento = boe.ValueDocument.To<double>();
            doc.ValorDesconto = boe.ValueDiscount.To<double>();
            doc.ValorAbatimento = boe.ValueAbatment.To<double>();
            doc.ValorOutrosAcrescimos = boe.OtherIncreases.To<double>();
            doc.ValorMultaAtraso = boe.ValueFineLate.To<double>();
            doc.ValorJurosDiaAtraso = boe.ValueInterestDaysOfLate.To<double>();

            // In percentage mode the percentages are set and the fine and interest values from the
            // sample slip stay as they are. Otherwise the values are overwritten with the contract
            // amounts.
            if (pContractBank.FineInPercent)
            {
                doc.PercentualMultaAtraso = pContractBank.Fine.To<double>();
                doc.PercentualJurosDiaAtraso = pContractBank.Interest.To<double>();
            }
            else
            {
                doc.ValorMultaAtraso = pContractBank.Fine.To<double>();
                doc.ValorJurosDiaAtraso = pContractBank.Interest.To<double>();
            }

            if (pContractBank.Protest > 0) doc.DiasProtesto = pContractBank.Protest;
            doc.NaoGerarMensagemMulta = !pContractBank.MessageFine;
            doc.NaoGerarMensagemJuros = !pContractBank.MessageInterest;
            doc.NaoGerarMensagemProtesto = !pContractBank.MessageProtest;

            // For protest in business days, the built-in protest message is turned off and a
            // custom instruction is put in front of the account's existing cashier text.
            if (!doc.NaoGerarMensagemProtesto && pContractBank.ProtestInBusinessDays)
            {
                doc.NaoGerarMensagemProtesto = true;
                conta.PadroesBoleto.InstrucoesCaixa = $"<b>Protestar {doc.DiasProtesto} dias úteis após o vencimento<br></b>" + conta.PadroesBoleto.InstrucoesCaixa;
            }

            // Hands the filled account to CobreBemX to print the sample.
            conta.ImprimeBoletos();
        }

        /// <summary>
        /// Metodo para retornar o HTML de Impressão de Boletos
        /// </summary>
        public string GetFullHtmlBoeToPdf(BillOfExchange boe, Boolean isTest, ContractBank contractBank)
        {
            GeraLogSeForChamadoPelaApiEmDebug($"Buscando o Path do Logo das Imagesn para o Boleto {boe.ID} ");
            // A contract with custom bank images uses an extracted folder; all others use the
            // default image folder. Relative src attributes are later resolved against this
            // folder.
            var imagePath = contractBank.UseCustomImageForBanks ? BillOfExchangeImages.ExtractImagesCustomsAndGetPath(contractBank.CustomImageForBanksId)
                                                                :  BillOfExchangeImages.GetPathImages();


            GeraLogSeForChamadoPelaApiEmDebug($"Verificando a existencia do arquivo o Path do Logo das Images para o Boleto {boe.ID}");
            // Logo and campaign images are copied into the image folder only when the file there
            // differs, overwriting any older copy.
            if (contractBank.PathForImageLogo.VerificaSeOArquivoExiste())
            {
                var filename = new FileInfo(contractBank.PathForImageLogo).Name;
                var filePath = Path.Combine(imagePath, filename);

                if (!contractBank.PathForImageLogo.VerificaSeOsArquivosSaoIguais(filePath))
                    File.Copy(contractBank.PathForImageLogo, filePath, true);
            }
            if (contractBank.CampaignImagePath.VerificaSeOArquivoExiste())
            {
                var filename = new FileInfo(contractBank.CampaignImagePath).Name;
                var filePath = Path.Combine(imagePath, filename);

                if (!contractBank.CampaignImagePath.VerificaSeOsArquivosSaoIguais(filePath))
                    File.Copy(contractBank.CampaignImagePath, filePath, true);
            }


            GeraLogSeForChamadoPelaApiEmDebug($"Obter o HTML do Boleto {boe.ID} pelo Metodo GETHTML ");
            // isTest takes a bundled sample page instead of a real slip. GetHtml may return null,
            // which concatenates as an empty body.
            var htmlBoleto = isTest ? Properties.Resources.index : GetHtml(boe);

            // Wraps the fragment in a full UTF-8 page with page-break styles and fixed bar image
            // widths, so the NReco conversion gets a complete document.
            htmlBoleto = @"
                <html style=""page-break-before: always; page-break-after: always;"">
                   <head>
                <base href="""">
                <basefont face=""Times New Roman"" size=1 color=black></basefont>
                <title>Boleto de Cobrança</title>
                <meta http-equiv='Content-Type' content=""text/html; charset=utf-8"">                
                <style>
                img.w { width: 3;  height: 50; }
                img.n { width: 1;  height: 50; }
                table.qp { page-break-after: never }
                
                  </style>
                </head>
                <body>" + htmlBoleto + "</body></html>";

            // Every src=" is prefixed with the image folder, so a relative src="logo.png" points
            // into that folder. The template and the logo tags inserted by GetHtml both rely on
            // this.
            htmlBoleto = htmlBoleto.Replace("src=\"", "src=\"" + imagePath);
            GeraLogSeForChamadoPelaApiEmDebug($"Retornando o HTML do Boleto {boe.ID} pelo Metodo GetFullHtmlBoeToPdf ");
            return htmlBoleto;
        }

        #region Imprimir boletos via metodo GetHtml

        /// <summary>
        /// Metodo para obter o StringHTML do CobreBem que sera usado pela API
        /// </summary>
        private string GetHtml(BillOfExchange boe)
        {
            // Builds the CobreBemX HTML for one slip and then applies text patches that depend on
            // the bank number and on the contract's correspondent and beneficiary settings. The
            // order of patches matters, because several branches return early.
            GeraLogSeForChamadoPelaApiEmDebug($"Criando BillOfExchangeHelper  Boleto {boe.ID} no Metodo GETHTML ");
            var helper = new BillOfExchangeHelper(){ChamadoPelaApiEmDebug = this.ChamadoPelaApiEmDebug};
            var contract = DbMeldeVel.GetByKey<ContractBank>(boe.ContractBank);
            // ObterDadosDaImpressao expects an IGrouping, so the single slip is wrapped in a
            // one-element group keyed by its ID.
            var item = new List<BillOfExchange>() { boe }.GroupBy(x => x.ID)
                .FirstOrDefault();
            var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);
            GeraLogSeForChamadoPelaApiEmDebug($"Criando conta corrente para  Boleto {boe.ID} no Metodo GETHTML ");
            var conta = helper.GetContaCorrente(contract, contract.ModeId);
            GeraLogSeForChamadoPelaApiEmDebug($"Criar Doccumento de Cobrança para Boleto {boe.ID} atravez Metodo GetDocumentoCobranca ");
            // Created with isFirst false and passed on as the fixed document, so
            // ObterDadosDaImpressao fills exactly this object and does not copy the custom
            // receipt.
            var document = helper.GetDocumentoCobranca(contract, conta, boe, false);

            // The e-mail layout name is derived from the print layout, so a print layout "Padrao"
            // gives "PadraoImpressao".
            conta.PadroesBoleto.PadroesBoletoEmail.LayoutBoletoEmail = conta.PadroesBoleto.PadroesBoletoImpresso.LayoutBoleto + "Impressao";
            GeraLogSeForChamadoPelaApiEmDebug($"Obter Dados de Impressão para Boleto {boe.ID} no metodo GetHtml");
            ObterDadosDaImpressao(companyLocal, item, helper, contract, conta, false, document);

            // With a readable logo file, only its file name goes into the account and into the
            // <#LogotipoCedente> tokens. GetFullHtmlBoeToPdf later turns that name into a full
            // path.
            if (!string.IsNullOrEmpty(contract.PathForImageLogo))
            {

                if (contract.PathForImageLogo.VerificaSeOArquivoExiste())
                {
                    var imagePath = BillOfExchangeImages.GetPathImages();

                    var filename = new FileInfo(contract.PathForImageLogo).Name;
                    var filePath = Path.Combine(imagePath, filename);
                    conta.PadroesBoleto.PadroesBoletoImpresso.ArquivoLogotipo = filename;
                    conta.PadroesBoleto.PadroesBoletoEmail.URLLogotipo = filename;

                    if (!contract.PathForImageLogo.VerificaSeOsArquivosSaoIguais(filePath))
                        File.Copy(contract.PathForImageLogo, filePath, true);


                    var reciboPersonalizado = conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado;

                    if (!String.IsNullOrEmpty(reciboPersonalizado))
                    {
                        // Replace only touches templates that contain the token; a template
                        // without it stays unchanged.
                        var newRecibo = reciboPersonalizado
                            .Replace("<#LogotipoCedente>", "<img src=\"" + filename + "\">");

                        conta.PadroesBoleto.PadroesBoletoImpresso.HTMLReciboPersonalizado = newRecibo;
                    }

                    var versoBoletoPersonalizado = conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado;

                    if (!String.IsNullOrEmpty(versoBoletoPersonalizado))
                    {
                        var newVerso = versoBoletoPersonalizado
                            .Replace("<#LogotipoCedente>", "<img src=\"" + filename + "\">");

                        conta.PadroesBoleto.PadroesBoletoImpresso.PadroesVersoBoleto.HTMLVersoPersonalizado = newVerso;
                    }
                }
            }

            // Query layouts change the account's layout using data for this slip before the HTML
            // is generated.
            if (contract.UseQueryLayout)
            {
                helper.AtualizaLayoutBoletoComTabela(contract, conta, boe);
            }

            if (!String.IsNullOrEmpty(contract.CampaignImagePath))
            {
                helper.AtualizaCampanhaLayoutPersonalizado(contract, conta);

                if (contract.CampaignImagePath.VerificaSeOArquivoExiste())
                {
                    var imagePath = BillOfExchangeImages.GetPathImages();

                    var filePath = Path.Combine(imagePath, new FileInfo(contract.CampaignImagePath).Name);

                    if (!contract.CampaignImagePath.VerificaSeOsArquivosSaoIguais(filePath))
                        File.Copy(contract.CampaignImagePath, filePath, true);
                }
            }
            GeraLogSeForChamadoPelaApiEmDebug($"Obtendo o HTML do Boleto {boe.ID} através metodo conta.GeraHTMLBoleto");
            var contractService = new ContractService();
            // When the account holds more than one document, the entry at index 1 is taken,
            // otherwise the one at index 0. A null result ends the method with null.
            var htmlBoleto = conta.DocumentosCobranca.Count > 1 ? conta.GeraHTMLBoleto[1] : conta.GeraHTMLBoleto[0];
            // Patches from here run in sequence on the same string, and each only replaces exact
            // text produced by CobreBemX, so a layout that lacks the searched text passes through
            // unchanged.
            if (htmlBoleto == null) return null;

            if (contractService.IsItau(conta.NumeroBanco))
            {
                htmlBoleto = htmlBoleto.Replace("Ficha de Compensação", "");
                htmlBoleto = htmlBoleto.Replace("Autenticação Mecânica", "<font face=\"Times New Roman\" size=1><b>Ficha de Compensação</b></font><br>Autenticação Mecânica</font>");
            }

            if (contractService.IsDaycoval(conta.NumeroBanco))
            {                
                htmlBoleto = AtualizaAgenciaCodigoBeneficiarioBoletoBancoDycoval(contract, htmlBoleto);
            }

            if (contractService.IsBancoAbc(conta.NumeroBanco) && conta.CodigoCarteira.Equals(_carteira121))
            {
                htmlBoleto = AtualizaBoletoHtmlBancoAbcCaterira121ParaCarteira110(contract, htmlBoleto);
            }

            // This branch returns at once, so none of the later beneficiary or payer patches run
            // for this bank number.
            if (contractService.IsCaixa(conta.NumeroBanco))
            {
                return AtualizarRemoverCNPJCPFSacadorAvalistaQuandoVazio(htmlBoleto);
            }

            if (contractService.IsSantander(conta.NumeroBanco))
                htmlBoleto = AtualizarDadoBoletoBancoSantander(contract, htmlBoleto);


            // Beyond this point only four cases continue: Banco do Brasil, the Ixmevik
            // correspondent of Bradesco, the Daycoval correspondent through 341, or a contract
            // with ChangeBoeBeneficiary set. Every other contract gets the HTML as patched so far.
            if (!contractService.IsBancoDoBrasil(conta.NumeroBanco) && !contractService.IsIxmevikBankCorrespondenteBradesco(conta.NumeroBanco, contract) && contract.CorrespondingBankEnum != ECorrespondingBank.DaycovalCorrespondingBank341 && !contract.ChangeBoeBeneficiary)
                return htmlBoleto;

            // A contract that passed the gate above with this bank number, the 341 correspondent
            // setting and ChangeBoeBeneficiary gets only the beneficiary-name swap.
            if (contractService.IsItau(conta.NumeroBanco) && contract.CorrespondingBankEnum == ECorrespondingBank.DaycovalCorrespondingBank341 && contract.ChangeBoeBeneficiary)
                return AtualizarBeneficirioDycovalCorrespondenteItau(contract, htmlBoleto);


            // Other correspondents are patched when beneficiary change is on, the correspondent is
            // neither None nor the 237 one, and an identification text is set.
            if (!contractService.IsBancoDoBrasil(conta.NumeroBanco) && !contractService.IsIxmevikBankCorrespondenteBradesco(conta.NumeroBanco, contract) && contract.ChangeBoeBeneficiary && contract.CorrespondingBankEnum != ECorrespondingBank.None && contract.CorrespondingBankEnum != ECorrespondingBank.BanPaulistaCorrespondingBank237 && !string.IsNullOrEmpty(contract?.IdentificationBoeBeneficiary))
                return AtualizaBeneficiarioDoBoletoParaOutrosBancoCorrespondente(contract, conta, htmlBoleto);

            // This bank number gets the payer and beneficiary rewrites chosen by LayoutBOE; it
            // returns before the remaining checks.
            if (contractService.IsBancoDoBrasil(conta.NumeroBanco))
                return AtualizaPagadorDoBoletoDoBancoDoBrasil(contract, document, htmlBoleto, conta);

            if (contractService.IsIxmevikBankCorrespondenteBradesco(conta.NumeroBanco, contract) && contract.ChangeBoeBeneficiary)
                return AtualizaBeneficiarioDoBoletoParaBancoIxmevik(contract, document, htmlBoleto);

            if (contract.CorrespondingBankEnum == ECorrespondingBank.BanPaulistaCorrespondingBank237 && contract.ChangeBoeBeneficiary)
                return AtualizaBeneficiarioDoBoletoParaBancoPaulista(contract, document, htmlBoleto);

            GeraLogSeForChamadoPelaApiEmDebug($"Retornando o HTML do Boleto {boe.ID} no final do metodo GetHtml");
            return htmlBoleto;
        }
        #endregion Imprimir boletos via metodo GetHtml

        #region Correção de boletos do Santander

        /// <summary>
        /// Rewrites three pieces of slip text: the wallet label, the bold currency symbol and the
        /// hyphens in branch and transferor code. Each change applies only where the exact text is
        /// found.
        /// </summary>
        private string AtualizarDadoBoletoBancoSantander(ContractBank contract, string htmlDoBoleto)
        {
            var textoParaCorrecaoDaCarteiraDoBoleto = "101-Rápida c/Registro";
            var textoCorrigidaDaCarteiraDoBoleto = "101 - CARTEIRA 101";
            htmlDoBoleto = htmlDoBoleto.Replace(textoParaCorrecaoDaCarteiraDoBoleto, textoCorrigidaDaCarteiraDoBoleto);

            var simboloParaCorrecaoDaMoedaDoBoleto = ConverterSimboloMoedaQuandoForReal(contract.CurrencySimbol);
            var simboloAntigoParaCorrecaoDaMoedaDoBoleto = contract.CurrencySimbol;
            // Only the symbol inside <b> tags is swapped, leaving other occurrences of the symbol
            // alone.
            htmlDoBoleto = htmlDoBoleto.Replace("<b>" + simboloAntigoParaCorrecaoDaMoedaDoBoleto + "</b>", "<b>" + simboloParaCorrecaoDaMoedaDoBoleto + "</b>");

            var textoComFormatacaoParaCorrecaoAgenciaCodigoBeneficiarioDoBoleto = "<b>" + contract.Branch + "/" + contract.TransferorCode + "</b>";
            // For example, branch "1234-5" and code "678901-2" turn "<b>1234-5/678901-2</b>" into
            // "<b>12345/6789012</b>".
            var textoComFormatacaoCorrigidaAgenciaCodigoBeneficiarioDoBoleto = "<b>" + contract.Branch.Replace("-", "") + "/" + contract.TransferorCode.Replace("-", "") + "</b>";
            htmlDoBoleto = htmlDoBoleto.Replace(textoComFormatacaoParaCorrecaoAgenciaCodigoBeneficiarioDoBoleto, textoComFormatacaoCorrigidaAgenciaCodigoBeneficiarioDoBoleto);
            return htmlDoBoleto;
        }

        /// <summary>
        /// Case-insensitive through ToUpper: "r$" or "rea" become "REAL"; any other symbol is
        /// returned unchanged.
        /// </summary>
        private string ConverterSimboloMoedaQuandoForReal(string simbol)
        {
            var simboloConvertido = "REAL";

            return simbol.ToUpper().Equals("R$") || simbol.ToUpper().Equals("REA") ? simboloConvertido : simbol;
        }
        #endregion

        #region Correção de boletos da Caixa

        /// <summary>
        /// Removes the bold guarantor document label whose number mask was rendered empty.
        /// </summary>
        private string AtualizarRemoverCNPJCPFSacadorAvalistaQuandoVazio(string htmlDoBoleto)
        {
            string textoAGerenciado = "<b>CPF/CNPJ:&nbsp;&nbsp;..-</b>";
            htmlDoBoleto = htmlDoBoleto.Replace(textoAGerenciado, "");

            return htmlDoBoleto;
        }

        #endregion

        #region Correção de boletos dos bancos ABC e Daycoval

        /// <summary>
        /// Drops the text "branch/121/", for example "0001/121/" for branch "0001", and shows the
        /// wallet as 110 instead of 121 in bold fields.
        /// </summary>
        private string AtualizaBoletoHtmlBancoAbcCaterira121ParaCarteira110(ContractBank contract, string htmlDoBoleto)
        {
            var carteira121 = contract.Branch + "/" + _carteira121?.ToString() + "/";
            var numeroCarteira = "<b>" + _carteira121 + "</b>";
            var numeroCarteiraCorrigido = "<b>110</b>";

            htmlDoBoleto = htmlDoBoleto.Replace(carteira121, "");
            htmlDoBoleto = htmlDoBoleto.Replace(numeroCarteira, numeroCarteiraCorrigido);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Swaps the transferor code for the account number after the branch, so "branch/code" is
        /// shown as "branch/account" wherever that exact text appears.
        /// </summary>
        private string AtualizaAgenciaCodigoBeneficiarioBoletoBancoDycoval(ContractBank contract, string htmlDoBoleto)
        {
            var textoParaGerenciado = contract.Branch + "/" + contract.TransferorCode;
            var textoAGerenciado = contract.Branch + "/" + contract.Account;

            htmlDoBoleto = htmlDoBoleto.Replace(textoParaGerenciado, textoAGerenciado);

            return htmlDoBoleto;
        }
        #endregion
        /// <summary>
        /// Keeps debug logging limited to calls where ChamadoPelaApiEmDebug is set.
        /// </summary>
        private void GeraLogSeForChamadoPelaApiEmDebug(String mensagem)
        {
            if (ChamadoPelaApiEmDebug)
                Log.Debug(mensagem);
        }

        #region Script's de Correção de boletos

        /// <summary>
        /// Replaces the beneficiary block with the contract's identification text in two forms:
        /// bold name with the raw CNPJ, and plain name with the masked CNPJ and the account's
        /// cedente identification.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaOutrosBancoCorrespondente(ContractBank contract, ContaCorrente conta, string htmlDoBoleto)
        {
            var nomeBeneficiario = conta.NomeCedente;
            var cpnnjBeneficiario = "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + conta.CnpjCpfCedente;
            var textoParaCorrecaoNomeCnpj = nomeBeneficiario + cpnnjBeneficiario;
            var textoComFormatacaoCorrecao = "size=2><b>" + textoParaCorrecaoNomeCnpj + "</b></font>";
            var textoCorrigido = "size=2><b>" + contract.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(textoComFormatacaoCorrecao, textoCorrigido);
            // The second pattern needs the masked CNPJ from FormatMaskCnpj, because this part of
            // the HTML shows the number formatted.
            var textoSemFormatacaoCorrecao = "&nbsp;&nbsp;&nbsp;&nbsp;" + conta.PadroesBoleto.IdentificacaoCedente;

            var nomeBeneficiarioCorrecao = conta.NomeCedente;
            var cpnnjBeneficiarioCorrecao = "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + FormatMaskCnpj(conta);
            var textoNomeCnpjCorrecao = nomeBeneficiarioCorrecao + cpnnjBeneficiarioCorrecao + textoSemFormatacaoCorrecao;
            var textoNomeCorrigido = contract.IdentificationBoeBeneficiary;
            htmlDoBoleto = htmlDoBoleto.Replace(textoNomeCnpjCorrecao, textoNomeCorrigido); ;

            return htmlDoBoleto;
        }

        private static string FormatMaskCnpj(ContaCorrente conta)
        {
            // Over 11 digits the value is masked as a CNPJ padded to 14 (12345678000195 gives
            // 12.345.678/0001-95); otherwise as a CPF padded to 11.
            var doc = conta.CnpjCpfCedente;
            if (doc.Length <= 11)
            {
                doc = doc.PadLeft(11, '0');
                return doc.Substring(0, 3) + "." + doc.Substring(3, 3) + "." + doc.Substring(6, 3) + "-" + doc.Substring(9, 2);
            }
            doc = doc.PadLeft(14, '0');
            return doc.Substring(0, 2) + "." + doc.Substring(2, 3) + "." + doc.Substring(5, 3) + "/" + doc.Substring(8, 4) + "-" + doc.Substring(12, 2);
        }

        /// <summary>
        /// Replaces a fixed beneficiary name with the contract's identification text in both the
        /// size=2 and the size=1 bold blocks of the slip.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaBancoIxmevik(ContractBank contractBank, IDocumentoCobranca document, string htmlDoBoleto)
        {
            const string nomeBeneficiario = "BANCO IXMEVIK SA";

            var nomeBeneficiarioParaCorrecao = "size=2><b>" + nomeBeneficiario + "</b></font>";
            var nomeBeneficiarioCorrigido = "size=2><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecao, nomeBeneficiarioCorrigido);

            var nomeBeneficiarioParaCorrecaoSize = "size=1><b>" + nomeBeneficiario + "</b></font>";
            var nomeBeneficiarioCorrigidoSize = "size=1><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecaoSize, nomeBeneficiarioCorrigidoSize);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Same two-size swap as the method above, searching for the BancoDaycovalSa constant.
        /// </summary>
        private static string AtualizarBeneficirioDycovalCorrespondenteItau(ContractBank contractBank, string htmlDoBoleto)
        {
            var nomeBeneficiarioParaCorrecao = "size=2><b>" + BancoDaycovalSa + "</b></font>";
            var nomeBeneficiarioCorrigido = "size=2><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecao, nomeBeneficiarioCorrigido);

            var nomeBeneficiarioParaCorrecaoSize = "size=1><b>" + BancoDaycovalSa + "</b></font>";
            var nomeBeneficiarioCorrigidoSize = "size=1><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecaoSize, nomeBeneficiarioCorrigidoSize);
            return htmlDoBoleto;
        }

        /// <summary>
        /// Same two-size swap, searching for its own fixed beneficiary name constant.
        /// </summary>
        private string AtualizaBeneficiarioDoBoletoParaBancoPaulista(ContractBank contractBank, IDocumentoCobranca document, string htmlDoBoleto)
        {
            const string nomeBeneficiario = "BANCO PAULISTA S.A.";

            var nomeBeneficiarioParaCorrecao = "size=2><b>" + nomeBeneficiario + "</b></font>";
            var nomeBeneficiarioCorrigido = "size=2><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecao, nomeBeneficiarioCorrigido);

            var nomeBeneficiarioParaCorrecaoSize = "size=1><b>" + nomeBeneficiario + "</b></font>";
            var nomeBeneficiarioCorrigidoSize = "size=1><b>" + contractBank.IdentificationBoeBeneficiary + "</b></font>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomeBeneficiarioParaCorrecaoSize, nomeBeneficiarioCorrigidoSize);

            return htmlDoBoleto;
        }

        /// <summary>
        /// Chooses the payer rewrite by LayoutBOE. Side-receipt carnet layouts use the size=1
        /// payer-name variant; the standard, inverted, top-receipt carnet and unknown layouts use
        /// the size=2 variant.
        /// </summary>
        private static string AtualizaPagadorDoBoletoDoBancoDoBrasil(ContractBank contract, IDocumentoCobranca document,
            string htmlDoBoleto, ContaCorrente contaCorrente)
        {
            switch (contract.LayoutBOE)
            {
                case "Padrao":
                case "PadraoReciboPersonalizado":
                case "PadraoEnderecadoVerso":
                case "PadraoEnderecadoVersoReciboPersonalizado":
                case "PadraoVersoPersonalizado":
                case "PadraoVersoPersonalizadoReciboPersonalizado":
                case "Invertido":
                case "InvertidoReciboPersonalizado":
                case "InvertidoEnderecadoVerso":
                case "InvertidoEnderecadoVersoPersonalizado":
                case "InvertidoVersoPersonalizado":
                case "InvertidoVersoPersonalizadoReciboPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(document, htmlDoBoleto, contaCorrente);
                    break;

                case "CarnetReciboTopo":
                case "CarnetReciboTopoPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(document, htmlDoBoleto, contaCorrente);
                    break;

                case "CarnetReciboLateralDireita":
                case "CarnetReciboLateralDireitaPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(document, htmlDoBoleto, contaCorrente);
                    break;

                case "CarnetReciboLateralEsquerda":
                case "CarnetReciboLateralEsquerdaPersonalizado":
                case "ReciboLateralEsquerda":
                case "ReciboLateralEsquerdaPersonalizado":
                    htmlDoBoleto = AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(document, htmlDoBoleto, contaCorrente);
                    break;

                // Any layout name not listed falls back to the standard rewrite.
                default:

                    htmlDoBoleto = AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(document, htmlDoBoleto, contaCorrente);
                    break;
            }

            return htmlDoBoleto;
        }

        /// <summary>
        /// Rewrites the standard layout: relabels the payer field, puts the payer's CNPJ after the
        /// name, blanks the separate CNPJ label, shortens the wallet text and removes the cedente
        /// identification after the beneficiary CNPJ.
        /// </summary>
        private static string AtualizaPagadorNoLayoutPadraoDoBancoDoBrasil(IDocumentoCobranca document,
            string htmlDoBoleto, ContaCorrente contaCorrente)
        {
            // The name pattern includes the closing tags, so only the name cell in size=2 text
            // gets the CNPJ appended.
            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador</font></td>", "size=1>Nome do Pagador / CNPJ / CPF </font></td>");

            var nomePagadorParaCorrecao = "size=2><b>" + document.NomeSacado + "</b></font></td>";
            var nomePagadorCorrecao = "size=2><b>" + document.NomeSacado + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + document.CNPJSacado + "</b></font></td>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomePagadorParaCorrecao, nomePagadorCorrecao);
            htmlDoBoleto = htmlDoBoleto.Replace("<td width=168><font face=\"Times New Roman\" size=1><center><b>CNPJ:", "<td width=168><font face=\"Times New Roman\" size=1><center><b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador&nbsp;&nbsp;<b>", "size=1>Nome do Pagador / CNPJ / CPF&nbsp;&nbsp;<b><br>");

            // Only the text before the first hyphen counts, and it is then forced to two
            // characters: "17-019" gives "17", "1" gives "1 ".
            var codigoCarteira = contaCorrente.CodigoCarteira.Split('-')[Zero];

            codigoCarteira = codigoCarteira.PadRight(2, ' ').Substring(0, 2);
            var carteiraParaCorrecao = "<b>" + codigoCarteira + "</b>";

            codigoCarteira = "<b>" + codigoCarteira + "/" + contaCorrente.OutroDadoConfiguracao1 + "</b>";
            // Turns "<b>17/extra</b>", where extra is OutroDadoConfiguracao1, back into
            // "<b>17</b>".
            htmlDoBoleto = htmlDoBoleto.Replace(codigoCarteira, carteiraParaCorrecao);

            var cnpj = contaCorrente.CnpjCpfCedente;
            // Masks as in FormatMaskCnpj: more than 11 digits become a padded 14-digit CNPJ,
            // anything else a padded 11-digit CPF.
            cnpj = cnpj.Length > 11
                ? cnpj.PadLeft(14, '0').Substring(0, 2) + "." + cnpj.PadLeft(14, '0').Substring(2, 3) +
                 "." + cnpj.PadLeft(14, '0').Substring(5, 3) + "/" + cnpj.PadLeft(14, '0').Substring(8, 4) + "-" + cnpj.PadLeft(14, '0').Substring(12, 2)
                : cnpj.PadLeft(11, '0').Substring(0, 3) + "." + cnpj.PadLeft(11, '0').Substring(3, 3) + "." + cnpj.PadLeft(11, '0').Substring(6, 3) + "-" + cnpj.PadLeft(11, '0').Substring(9, 2);

            // The searched text must match the rendered beneficiary line exactly, masked CNPJ
            // included, or the identification stays in place.
            var enderecoCedenteParaCorrecao = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                     "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpj + "&nbsp;&nbsp;&nbsp;&nbsp;" + contaCorrente.PadroesBoleto.IdentificacaoCedente;

            var enderecoCedenteCorrecao = "<font face=\"Times New Roman\" size=1><b>" +
                      contaCorrente.NomeCedente + "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpj;

            htmlDoBoleto = htmlDoBoleto.Replace(enderecoCedenteParaCorrecao, enderecoCedenteCorrecao);
            return htmlDoBoleto;
        }

        /// <summary>
        /// Identical to the standard rewrite except that the payer-name pattern looks for size=1,
        /// the font used by these side-receipt layouts.
        /// </summary>
        private static string AtualizaPagadorNoLayoutCarnetReciboLateralDireitaDoBancoDoBrasil(IDocumentoCobranca document, string htmlDoBoleto, ContaCorrente contaCorrente)
        {
            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador</font></td>", "size=1>Nome do Pagador / CNPJ / CPF </font></td>");

            var nomePagadorParaCorrecao = "size=1><b>" + document.NomeSacado + "</b></font></td>";
            var nomePagadorCorrecao = "size=1><b>" + document.NomeSacado + "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" + document.CNPJSacado + "</b></font></td>";
            htmlDoBoleto = htmlDoBoleto.Replace(nomePagadorParaCorrecao, nomePagadorCorrecao);
            htmlDoBoleto = htmlDoBoleto.Replace("<td width=168><font face=\"Times New Roman\" size=1><center><b>CNPJ:", "<td width=168><font face=\"Times New Roman\" size=1><center><b>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;");

            htmlDoBoleto = htmlDoBoleto.Replace("size=1>Pagador&nbsp;&nbsp;<b>", "size=1>Nome do Pagador / CNPJ / CPF&nbsp;&nbsp;<b><br>");

            var codigoCarteira = contaCorrente.CodigoCarteira.Split('-')[Zero];

            codigoCarteira = codigoCarteira.PadRight(2, ' ').Substring(0, 2);
            var carteiraParaCorrecao = "<b>" + codigoCarteira + "</b>";

            codigoCarteira = "<b>" + codigoCarteira + "/" + contaCorrente.OutroDadoConfiguracao1 + "</b>";
            htmlDoBoleto = htmlDoBoleto.Replace(codigoCarteira, carteiraParaCorrecao);

            var cnpj = contaCorrente.CnpjCpfCedente;
            cnpj = cnpj.Length > 11
                ? cnpj.PadLeft(14, '0').Substring(0, 2) + "." + cnpj.PadLeft(14, '0').Substring(2, 3) +
                 "." + cnpj.PadLeft(14, '0').Substring(5, 3) + "/" + cnpj.PadLeft(14, '0').Substring(8, 4) + "-" + cnpj.PadLeft(14, '0').Substring(12, 2)
                : cnpj.PadLeft(11, '0').Substring(0, 3) + "." + cnpj.PadLeft(11, '0').Substring(3, 3) + "." + cnpj.PadLeft(11, '0').Substring(6, 3) + "-" + cnpj.PadLeft(11, '0').Substring(9, 2);

            var enderecoCedenteParaCorrecao = "<font face=\"Times New Roman\" size=1><b>" + contaCorrente.NomeCedente +
                                     "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpj + "&nbsp;&nbsp;&nbsp;&nbsp;" + contaCorrente.PadroesBoleto.IdentificacaoCedente;

            var enderecoCedenteCorrecao = "<font face=\"Times New Roman\" size=1><b>" +
                      contaCorrente.NomeCedente + "&nbsp;&nbsp;&nbsp;&nbsp;CNPJ: " + cnpj;

            htmlDoBoleto = htmlDoBoleto.Replace(enderecoCedenteParaCorrecao, enderecoCedenteCorrecao);
            return htmlDoBoleto;
        }
        #endregion
        /// <summary>
        /// Sets the CobreBemX write-off or return code to the enum's integer value as text, unless
        /// the contract has None.
        /// </summary>
        private static void ValidaLowReturnCode(ContractBank pContractBank, IDocumentoCobranca doc)
        {
            if (pContractBank.LowReturnCode != LowReturnCodeType.None)
                doc.CodigoBaixaDevolucao = pContractBank.LowReturnCode.To<Int32>().ToString();
        }

        /// <summary>
        /// Grouped slips use their own ID as document number; others use document and installment,
        /// so "777777" with installment 1 gives "777777_1".
        /// </summary>
        private static string NumeroDocumento(BillOfExchange pBoe)
        {
            return pBoe.IsInstGrouped
                       ? pBoe.ID.ToString(CultureInfo.InvariantCulture)
                       : string.Format("{0}_{1}", pBoe.Document, pBoe.InstallmentID);
        }

        /// <summary>
        /// Returns the distinct IDs of non-canceled slips for a document. It merges slips linked
        /// directly by DocEntry and DocType with slips that reach the document through grouped
        /// installment rows.
        /// </summary>
        public List<int> GetBoeIdsNotCanceledBy(Int32 companyId, Int32 docEntry, BoeDocTypeEnum objType, Int32 installmentId = NotSearchyByInstallment)
        {
            var boe = DbMeldeVel.CreateObject<BillOfExchange>();
            var query = new TableQuery(boe, false);

            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.CompanyID], companyId));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.DocEntry], docEntry));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.DocType], objType.To<Int32>()));

            // The status filter uses a Different condition, so any status except Canceled is kept.
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.Status], eCondition.Different, BoeStatusEnum.Canceled.To<Int32>()));

            if (installmentId != NotSearchyByInstallment)
            {
                query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.InstallmentID], installmentId));
            }

            var dt = boe.GetData(query);

            // The ID column is read as Int64 and converted to Int32; Field<T> throws if the column
            // holds another type or a null.
            var result = dt.Rows.Cast<DataRow>().Select(row => row.Field<Int64>(BillOfExchange.FieldsName.ID).To<Int32>()).ToList();

            #region Busca pela tabela de parcelas

            // The second query joins the slip table as T0 with the installment table as T1 on slip
            // ID equal to BoeId, and filters on the installment's document keys.
            boe = DbMeldeVel.CreateObject<BillOfExchange>();
            query = new TableQuery(boe, true, "T0");

            var boeInstallment = DbMeldeVel.CreateObject<BillOfExchangeInstallment>();
            var queryInsts = new TableQuery(boeInstallment, true, "T1");

            var boeJoin = new QueryParam(boe.Collumns[BillOfExchange.FieldsName.ID]);

            query.Fields.Add(boeInstallment.Collumns[BillOfExchangeInstallment.FieldsName.BoeId]);

            boeJoin.Value1Column = new QueryParam(boeInstallment.Collumns[BillOfExchangeInstallment.FieldsName.BoeId]);
            query.Joins.Add(new Join(queryInsts, new WhereCollection(boeJoin)));

            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.CompanyID], companyId));
            query.Where.Add(new QueryParam(boe.Collumns[BillOfExchange.FieldsName.Status], eCondition.Different, BoeStatusEnum.Canceled.To<Int32>()));

            query.Where.Add(new QueryParam(boeInstallment.Collumns[BillOfExchangeInstallment.FieldsName.DocEntry], docEntry));
            query.Where.Add(new QueryParam(boeInstallment.Collumns[BillOfExchangeInstallment.FieldsName.DocType], objType.To<Int32>()));

            if (installmentId != NotSearchyByInstallment)
            {
                query.Where.Add(new QueryParam(boeInstallment.Collumns[BillOfExchangeInstallment.FieldsName.InstallmentId], installmentId));
            }

            dt = boe.GetData(query);

            // Here BoeId is read as Int32 from the joined installment column.
            result.AddRange(dt.Rows.Cast<DataRow>().Select(row => row.Field<Int32>(BillOfExchangeInstallment.FieldsName.BoeId)));

            // A slip found by both queries appears once; GroupBy keeps the order of first
            // appearance, so direct matches come first.
            result = result.GroupBy(x => x).Select(x => x.Key).ToList();

            #endregion Busca pela tabela de parcelas

            return result;
        }

        #endregion Cobre Bem Novo
    }
}
