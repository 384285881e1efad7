/*
 * Prints, previews and e-mails boletos and the fiscal documents linked to them (DANFE PDF and XML)
 * for the one company database given at construction. Each document is first resolved through
 * GetDocument, and its company is then found from the document's BPLId through CompanyLocal. The
 * non-cancelled boleto IDs come from BillOfExchangePrint, and the boletos are loaded through
 * DbMeldeVel. PrintBoe and PreviewBoesPdf first collapse installments into one entry per document,
 * then reuse GetBoesForDocuments. The two ProcessService methods build one mail through
 * EmailService, attach files, send it, and write the boleto, DANFE and XML statuses back through
 * UpdateStatusDocSbo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using DevExpress.Pdf;
using Obberel.DI.B1.Documents;
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;
using log4net;
using Obberel.DI.B1.Helpers;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Print
{
    public class PrintDocumentHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProcessHelper));
        /// <summary>
        /// Company database name, passed to B1Helper and CompanyLocal, so every document and
        /// company this helper fetches comes from the same database.
        /// </summary>
        private readonly string _companyDb;
        /// <summary>
        /// Created in the constructor and settable afterwards. A different instance can be assigned
        /// before calling SendEmail or the ProcessService methods, which build and send their mails
        /// through it.
        /// </summary>
        public EmailService EmailService { get; set; }

        public int DocumentObjectTypeLcm = 30;

        public PrintDocumentHelper(string companyDb)
        {
            _companyDb = companyDb;
            EmailService = new EmailService();
        }

        /// <summary>
        /// Guard at the start of PrintBoe, PreviewBoesPdf and SendEmail. An empty selection stops
        /// the operation with an exception before any document or database lookup.
        /// </summary>
        private static void CheckIfAnyDoc(IEnumerable<DocOrInstallment> pDocs)
        {
            if (pDocs.IsEmpty())
                throw new Exception("Não há documentos selecionados.");
        }

        /// <summary>
        /// Fetches the B1 document of the given type and entry from this helper's company database.
        /// Every per-document loop starts here to get the BPLId that resolves the company.
        /// </summary>
        public Document GetDocument(BoeDocTypeEnum docType, int docEntry)
        {
            Document doc = B1Helper.GetDocument(docEntry, docType, _companyDb);
            return doc;
        }

        /// <summary>
        /// { Imprime os boletos }
        /// </summary>
        /// <param name="pDocs"></param>
        /// <param name="parameter"></param>
        public void PrintBoe(List<DocOrInstallment> pDocs, Parameter parameter)
        {
            // For each selected document, prints its boletos through BillOfExchangePrint. When the
            // document has none and PrintDanfe is set, its DANFE PDF is printed instead.
            // Installments are collapsed first, so a document with several installments is
            // processed once.
            var printer = new BillOfExchangePrint();
            CheckIfAnyDoc(pDocs);
            var processor = new PdfDocumentProcessor();
            // These settings are used only for DANFE printing: the printer comes from PrinterBOE
            // and the copy count from NrPrintDanfe converted to short. Boleto printing receives
            // the whole Parameter instead.
            var printerSettings = new System.Drawing.Printing.PrinterSettings()
            {
                PrinterName = parameter.PrinterBOE,
                Copies = parameter.NrPrintDanfe.To<short>()
            };
            var pdfPrinterSettings = new PdfPrinterSettings(printerSettings);

            // Replaces the local list with one entry per DocEntry and document type, so the loop
            // does not print a document's boletos once per installment. The caller's list object
            // is not changed.
            RemoveInstallmentOfDocuments(ref pDocs);

            foreach (var dataDoc in pDocs)
            {
                Document doc = GetDocument(dataDoc.BoeDocTypeEnum, dataDoc.DocEntry);
                var company = CompanyLocal.GetCompanyByOrThrow(_companyDb, doc.BPLId);
                if (company == null)
                    continue;

                // Looks up boletos for this single document with throwIfNotBoes false. A document
                // without boletos then reaches the DANFE branch instead of aborting the remaining
                // documents. boesWithDocument maps each boleto ID found to this entry.
                List<BillOfExchange> boes = GetBoesForDocuments(new List<DocOrInstallment>() { dataDoc }, out var boesWithDocument, false);

                if (!boes.Any() && parameter.PrintDanfe)
                {

                    var fileNameDanfe = ProcessHelper.GetFileNameDanfe(company, dataDoc);
                    // The DANFE is printed only when a file name is found; an empty name skips the
                    // document without printing anything. The printed status is written to SBO
                    // before LoadDocument and Print run.
                    if (!string.IsNullOrEmpty(fileNameDanfe))
                    {
                        dataDoc.UpdateStatusPrintDanfeInSbo(true);
                        processor.LoadDocument(fileNameDanfe);
                        processor.Print(pdfPrinterSettings);
                    }
                }
                else
                {
                    // Prints this document's boletos in one call, passing the map of boleto ID to
                    // this entry.
                    printer.Print(boes, company, parameter, boesWithDocument);
                }
            }
        }

        /// <summary>
        /// Collapses the list to one entry per document, keyed by DocEntry and BoeDocTypeEnum, and
        /// assigns the new list back through ref so the calling method continues with it. The first
        /// entry seen for each key wins, and later ones are skipped.
        /// </summary>
        private void RemoveInstallmentOfDocuments(ref List<DocOrInstallment> pDocs)
        {
            var listOfDocuments = new List<DocOrInstallment>();
            pDocs.ForEach(x =>
            {
                if (listOfDocuments.Exists(d => d.DocEntry == x.DocEntry && d.BoeDocTypeEnum == x.BoeDocTypeEnum))
                    return;

                // A fresh object is built, so the input entries keep their own InstallmentId.
                // Example: inputs (DocEntry 10, installment 1), (10, installment 2) and (11,
                // installment 1) of one type give two entries, 10 and 11, both with InstallmentId
                // -1.
                var docOrInstallment = new DocOrInstallment()
                {
                    CompanyId = x.CompanyId,
                    DocEntry = x.DocEntry,
                    BoeDocTypeEnum = x.BoeDocTypeEnum,
                    CompanyDb = x.CompanyDb,
                    CardName = x.CardName,
                    CardCode = x.CardCode,
                    AttemptToGenerateBoe = x.AttemptToGenerateBoe,
                    BoeSavedByService = x.BoeSavedByService,
                    ContractBank = x.ContractBank,
                    DanfePrintedByService = x.DanfePrintedByService,
                    ModelNfmCode = x.ModelNfmCode,
                    PeyMethod = x.PeyMethod,
                    Serial = x.Serial,
                    SeriesStr = x.SeriesStr,
                    InstallmentId = -1
                };
                listOfDocuments.Add(docOrInstallment);
            });
            pDocs = listOfDocuments;
        }

        /// <summary>
        /// Passes the boletos of the selected documents and the caller's map of boletos to report
        /// streams to BillOfExchangePrint.ViewByPdf, and returns its result. The map must not be
        /// null. Unlike PrintBoe, GetBoesForDocuments runs with throwIfNotBoes at its default, so
        /// any document without a non-cancelled boleto aborts the preview with an exception.
        /// </summary>
        public Dictionary<BillOfExchange, MemoryStream> PreviewBoesPdf(List<DocOrInstallment> pDocs,
                                                                       Dictionary<BillOfExchange, MemoryStream> listaDeBoletoComRelatorioFatura)
        {
            if (listaDeBoletoComRelatorioFatura == null)
                throw new ArgumentNullException(nameof(listaDeBoletoComRelatorioFatura));

            var printer = new BillOfExchangePrint();
            CheckIfAnyDoc(pDocs);
            RemoveInstallmentOfDocuments(ref pDocs);
            List<BillOfExchange> boes = GetBoesForDocuments(pDocs, out _);
            return printer.ViewByPdf(boes, listaDeBoletoComRelatorioFatura);
        }

        /// <summary>
        /// { Obtem os ids dos boletos atraves dos documentos informados e retorna uma lista com estes boletos }
        /// </summary>
        /// <param name="pDocs"></param>
        /// <param name="boesWithDocument"> Contém uma instância dos boletos com os respectivos documentos </param>
        /// <param name="throwIfNotBoes"></param>
        public List<BillOfExchange> GetBoesForDocuments(List<DocOrInstallment> pDocs, out Dictionary<int, DocOrInstallment> boesWithDocument, bool throwIfNotBoes = true)
        {
            // Collects the boletos of all given documents in document order. IDs already loaded
            // for an earlier document are removed before loading, so a boleto shared by two
            // documents is loaded once and mapped to the first of them. With throwIfNotBoes true,
            // the first document with no boleto stops the whole call.
            var boes = new List<BillOfExchange>();
            var printer = new BillOfExchangePrint();
            boesWithDocument = new Dictionary<int, DocOrInstallment>();
            foreach (var dataDoc in pDocs)
            {
                Document doc = GetDocument(dataDoc.BoeDocTypeEnum, dataDoc.DocEntry);
                var company = CompanyLocal.GetCompanyByOrThrow(_companyDb, doc.BPLId);

                //## Obtem os ids dos boletos atraves dos documentos informados.
                var boeId = printer.GetBoeIdsNotCanceledBy(company.Id, doc.DocEntry, dataDoc.BoeDocTypeEnum, dataDoc.InstallmentId).Distinct().ToList();

                //## Verifica se existe algum documento retornado pela lista.
                if (boeId.IsEmpty() && throwIfNotBoes)
                    throw new Exception($@"Não foi encontrado boleto para o documento [{dataDoc.DocEntry}]");

                //## Caso exista boeId duplicados
                boeId.RemoveAll(boe => boes.Any(c => c.ID == boe));

                //## Retorna uma lista com estes boletos.
                var billsOfExchanges = boeId.Select(boeId1 => DbMeldeVel.GetByKey<BillOfExchange>(boeId1, "Boleto")).ToList();

                boes.AddRange(billsOfExchanges);

                foreach (var some in billsOfExchanges.ToList().OrderBy(x => x.ID))
                {
                    boesWithDocument.Add(some.ID, dataDoc);
                }
            }

            return boes;
        }

        /// <summary>
        /// E-mails the boletos of the selected documents and returns the ExcecaoEnvioBoleto lists
        /// that EmailService.SendEmail hands back. With PrintDanfe on, one call per document
        /// carries that document's boletos plus its DANFE and XML file names. With it off, the
        /// boletos of all documents are gathered and sent in one call after the loop. A document
        /// with no boleto, or with neither DANFE nor XML found, throws and ends the call, so the
        /// documents after it are not processed.
        /// </summary>
        public List<ExcecaoEnvioBoleto> SendEmail(List<DocOrInstallment> pDocs, Parameter parameter)
        {
            var printer = new BillOfExchangePrint();
            CheckIfAnyDoc(pDocs);
            var boes = new List<BillOfExchange>();
            List<ExcecaoEnvioBoleto> excecoes = new List<ExcecaoEnvioBoleto>();
            CompanyLocal company;
            foreach (DocOrInstallment item in pDocs)
            {
                Document doc = GetDocument(item.BoeDocTypeEnum, item.DocEntry);
                company = CompanyLocal.GetCompanyByOrThrow(_companyDb, doc.BPLId);
                // Unlike GetBoesForDocuments, this lookup passes no installment ID.
                List<int> boeIdList = printer.GetBoeIdsNotCanceledBy(company.Id, doc.DocEntry, item.BoeDocTypeEnum);
                if (boeIdList.IsEmpty())
                    throw new Exception($@"Não foi encontrado boleto para o documento [{item.DocEntry}]");

                // boes grows only in the else branch, so this removes boletos already gathered
                // from earlier documents only when PrintDanfe is off.
                boeIdList.RemoveAll(boeId => boes.Any(c => c.ID == boeId));
                List<BillOfExchange> boesByDoc = boeIdList.Select(boeId => DbMeldeVel.GetByKey<BillOfExchange>(boeId, "Boleto")).ToList();
                // Each boleto carries its B1 document into EmailService through Doc.
                boesByDoc.ForEach(c => c.Doc = doc);

                if (parameter.PrintDanfe)
                {
                    var danfeFileName = ProcessHelper.GetFileNameDanfe(company, item);
                    var xmlFileName = ProcessHelper.GetFileNameXml(company, item.DocEntry, Convert.ToInt32(item.BoeDocTypeEnum), item.ModelNfmCode);
                    if (string.IsNullOrEmpty(danfeFileName) && string.IsNullOrEmpty(xmlFileName))
                        throw new Exception($@"Não foram encontrados danfe e xml para o documento [{item.DocEntry}]");

                    // Each document's exceptions are appended, so all of them are kept when
                    // PrintDanfe is on.
                    excecoes.AddRange(EmailService.SendEmail(boesByDoc, danfeFileName, xmlFileName));
                }
                else
                {
                    boes.AddRange(boesByDoc);
                }
            }

            // The single combined send runs only when PrintDanfe is off and something was
            // gathered. When PrintDanfe is on, the per-document sends have already run.
            if (!parameter.PrintDanfe && boes.Any())
                excecoes.AddRange(EmailService.SendEmail(boes));

            return excecoes;
        }

        /// <summary>
        /// Sends one e-mail for a single document or installment, carrying its boletos and,
        /// depending on company flags and the document model, its DANFE and XML. It then writes the
        /// three statuses back. The statuses start from the stored values read by GetStatusDocSbo
        /// and change as each step fails or succeeds; countError decides whether the mail is sent
        /// at all. Once the attempt limit is reached, the mail is rebuilt as a fiscal-document
        /// notice. An empty boes list makes the method load the document's non-cancelled boletos
        /// itself.
        /// </summary>
        public void ProcessServiceByDocument(CompanyLocal companyLocal, List<BillOfExchange> boes, DocOrInstallment docOrInstallment)
        {
            // statusBoe, statusNfe and statusNfd hold the boleto, DANFE and XML states. The DANFE
            // branch below tests statusNfe, and the XML branch tests statusNfd.
            var statusBoe = 0;
            var statusNfe = 0;
            var statusNfd = 0;

            // States that stop a file from being attached: a DANFE or XML already Send or marked
            // NotGenerate is not attached again.
            var statusCancel = new List<int> { (int)ServiceEnum.StatusGenericServiceEnum.Send, (int)ServiceEnum.StatusGenericServiceEnum.NotGenerate };

            // With all three send flags off, the method returns before reading or writing any
            // status.
            if (!companyLocal.SendBoeInEmail && !companyLocal.SendDANFEInEmail && !companyLocal.SendXmlInEmail)
            {
                Log.Warn("Envio de email desabilitado");
                return;
            }

            docOrInstallment.GetStatusDocSbo(ref statusBoe, ref statusNfe, ref statusNfd);

            // model is never null from here on, so the ToUpper calls below do not throw on a
            // missing model code.
            var model = docOrInstallment.ModelNfmCode ?? string.Empty;

            // The model code is upper-cased before comparison here but not in
            // UpdateMessageMailDanfeAndXml. A document with no model code generates no DANFE.
            var danfe = ProcessHelper.ModelNfe.Contains(model.ToUpper()) || ProcessHelper.ModelNfse.Contains(model.ToUpper());
            // danfe is true for codes in ModelNfe or ModelNfse, danfe21 for codes in ModelNf21 or
            // ModelNf22. Only danfe enables the XML branch, so the second group can get at most a
            // DANFE here.
            var danfe21 = (ProcessHelper.ModelNf21.Contains(model.ToUpper()) || ProcessHelper.ModelNf22.Contains(model.ToUpper()));

            // Also requires SendDANFEInEmail, so the DANFE branch is reached only for these model
            // groups with that flag on.
            var printDanfe = (danfe || danfe21) && companyLocal.SendDANFEInEmail;

            // Queries the database only when the caller passed no boletos. The query matches
            // company, DocEntry and document type, and cancelled boletos are dropped after
            // loading.
            if (!boes.Any())
            {
                boes = DbMeldeVel
                    .GetAll<BillOfExchange>(new[]
                    {
                        new KeyValuePair<string, object>(BillOfExchange.FieldsName.CompanyID, docOrInstallment.CompanyId),
                        new KeyValuePair<string, object>(BillOfExchange.FieldsName.DocEntry, docOrInstallment.DocEntry),
                        new KeyValuePair<string, object>(BillOfExchange.FieldsName.DocType, docOrInstallment.BoeDocTypeEnum)
                    })
                    .Where(x => x.Status != BoeStatusEnum.Canceled).ToList();
            }

            var listBoePdfs = new List<string>();

            string emailMsgSend = string.Empty;
            string xmlMsgSend = string.Empty;

            // With DoNotSendAttachment set, the boleto PDF list stays empty. The DANFE and XML
            // branches also skip attaching, though they still update counters and messages.
            if (!companyLocal.DoNotSendAttachment)
            {
                foreach (var boe in boes)
                {
                    listBoePdfs.AddRange(EmailService.GetBoePdfFileName(companyLocal, boe, false, true, new ContractBank()));
                }
            }

            SmtpClient client = null;

            MailMessage mail = null;

            var countError = 0;
            // Verifica se o documento já atingiu o limite de tentativas de envios de e-mail.
            var stopAttempts = docOrInstallment.AttemptToGenerateBoe >= companyLocal.AttemptToGenerateBoe;

            // ReSharper disable once InconsistentNaming
            var boeID = boes.FirstOrDefault();
            // stopAttempts is true once the document's attempt counter reaches the company limit,
            // for example 3 attempts with a limit of 3. Without boletos the method returns early,
            // writing no status, unless that limit is reached; at the limit it goes on to build
            // the notice mail.
            if (boeID == null && !stopAttempts)
            {
                Log.Error($@"Erro: nenhum boleto encontrato para o documento[{docOrInstallment.DocEntry}] do Parceiro [{docOrInstallment.CardCode} - {docOrInstallment.CardName}] para envio do e-mail!");
                return;
            }

            //Caso exista algum documento e a configuração esteja setada para envio de boleto e a tentativa não tenha chegado ao fim.
            if (boes.Any() && companyLocal.SendBoeInEmail && statusBoe != (int)ServiceEnum.StatusGenericServiceEnum.Send && !stopAttempts)
                client = EmailService.SendBoeByEmailService(companyLocal, boes, ref statusBoe, listBoePdfs, out mail);

            // Marks the files the model cannot have as NotGenerate, so statusCancel makes the
            // branches below skip them. Example: a code in ModelNf21 gives danfe false and danfe21
            // true, so only statusNfd becomes NotGenerate and the DANFE can still be attached.
            if (!danfe)
            {
                statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.NotGenerate;
                if (!danfe21)
                    statusNfe = (int)ServiceEnum.StatusGenericServiceEnum.NotGenerate;
            }

            // Client and message failures are counted separately, so countError reaches 2 when
            // both are null. Either way, all three statuses become Error and the mail is not sent.
            // Each boleto is saved through a copy that keeps the in-memory values, including
            // ErroAoEnviarEmail, but takes Status from the boleto after GetByKey.
            if (client == null && !stopAttempts)
            {
                Log.Error($@"Erro na tentativa de criar o e-mail para envio do boleto de Nosso Número [{boeID.OurNumber}]!");
                statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                statusNfe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                countError++;
                foreach (BillOfExchange t in boes)
                {
                    t.ErroAoEnviarEmail = true;
                    var boeCopy = new BillOfExchange(t);
                    t.GetByKey();
                    boeCopy.Status = t.Status;
                    boeCopy.Update();
                }
            }

            if (mail == null && !stopAttempts)
            {
                Log.Error($@"Erro na tentativa de criar mensagem do e-mail para envio do boleto de Nosso Número [{boeID.OurNumber}]!");
                statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                statusNfe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                countError++;
                foreach (BillOfExchange t in boes)
                {
                    t.ErroAoEnviarEmail = true;
                    var boeCopy = new BillOfExchange(t);
                    t.GetByKey();
                    boeCopy.Status = t.Status;
                    boeCopy.Update();
                }
            }

            // No client can have been created above while stopAttempts is true, so this always
            // runs in that case. The mail is built with the document passed in, then its subject
            // and body are replaced with the DANFE/XML notice.
            if (client == null && stopAttempts)
            {
                client = EmailService.SendBoeByEmailService(companyLocal, boes, ref statusBoe, listBoePdfs, out mail, true, docOrInstallment);
                UpdateMessageMailDanfeAndXml(companyLocal, mail, docOrInstallment);
            }

            // A missing DANFE file sets the DANFE status to Error and the boleto status to
            // Pending, and raises countError so that nothing is sent.
            if ((companyLocal.SendDANFEInEmail && !statusCancel.Contains(statusNfe)) && printDanfe)
            {
                //Criado apenas para auxilio a qualquer tipo de problema. Se o log não for muito utilizado, pode apagar.
                Log.Debug($"Tentativa de captura do arquivo de Danfe");
                // Retorna o Arquivo do Danfe de acordo com o caminho de arquivos e flag "nova nomenclatura" que se encontra no cadastro da empresa.
                var fileNameDanfe = ProcessHelper.GetFileNameDanfe(companyLocal, docOrInstallment);
                if (fileNameDanfe != string.Empty && companyLocal.SendDANFEInEmail)
                {
                    // Adiciona o arquivo ao Attachment do e-mail.
                    emailMsgSend = $@"Email enviado com sucesso! DANFE do Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}] para o Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]";

                    if (!companyLocal.DoNotSendAttachment)
                    {
                        mail?.Attachments.Add(new Attachment(fileNameDanfe));
                    }

                    // Atualiza o contador da quantidade de Danfe Enviado.
                    foreach (var boe in boes)
                    {
                        // These counters change in memory only. They reach storage in the success
                        // path below, where every boleto is saved.
                        boe.NumberOfDanfeSent++;
                    }
                }
                else if (fileNameDanfe == string.Empty && companyLocal.SendDANFEInEmail)
                {
                    statusNfe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                    statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Pending;
                    countError++;
                    Log.Debug($@"Erro: Danfe não encontrato para o Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");
                }
            }

            // The XML follows the same rules as the DANFE, using statusNfd, and applies only to
            // codes in ModelNfe or ModelNfse.
            if ((companyLocal.SendXmlInEmail && !statusCancel.Contains(statusNfd)) && danfe)
            {
                // Retorna o Arquivo do XML
                var fileNameXml = ProcessHelper.GetFileNameXml(companyLocal, docOrInstallment.DocEntry, Convert.ToInt32(docOrInstallment.BoeDocTypeEnum),
                                                               model);
                if (fileNameXml != string.Empty && companyLocal.SendXmlInEmail)
                {
                    // Adiciona o arquivo ao Attachment do e-mail.
                    xmlMsgSend = $@"Email enviado com sucesso! XML do Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]";

                    if (!companyLocal.DoNotSendAttachment)
                    {
                        mail?.Attachments.Add(new Attachment(fileNameXml));
                    }

                    // Atualiza o contador da quantidade de XML Enviado.
                    foreach (var boe in boes)
                    {
                        boe.NumberOfXmlSent++;
                    }
                }
                else if (fileNameXml == string.Empty && companyLocal.SendXmlInEmail)
                {
                    statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                    statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Pending;
                    countError++;
                    Log.Debug($@"Erro: XML não encontrato para o Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");
                }
            }

            // The mail is sent only when no step above failed. Disposal and GC.Collect run on both
            // paths, so client and message are released whether or not they were used.
            if ((decimal)countError == decimal.Zero)
            {
                if (mail != null)
                {
                    try
                    {
                        client?.Send(mail);
                    }
                    catch (Exception ex)
                    {
                        // A send failure flags and saves every boleto and sets the boleto status
                        // to Error. The method then writes the statuses and returns, skipping the
                        // success updates below.
                        countError++;
                        foreach (BillOfExchange t in boes)
                        {
                            t.ErroAoEnviarEmail = true;
                            var boeCopy = new BillOfExchange(t);
                            t.GetByKey();
                            boeCopy.Status = t.Status;
                            boeCopy.Update();
                        }
                        statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Error;
                        Log.Error($"Acontenceu um erro ao tentar enviar o e-mail do Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName}]");
                        Log.Error(ex.GetBaseException().Message);
                    }
                }

                client?.Dispose();
                mail?.Dispose();
                GC.Collect();

                if ((decimal)countError > decimal.Zero)
                {
                    docOrInstallment.UpdateStatusDocSbo(statusBoe, statusNfe, statusNfd);
                    return;                          
                }

                // Success path: each boleto is saved through a copy that takes Status from the
                // stored record, which persists the DANFE and XML counters set above.
                foreach (BillOfExchange t in boes)
                {
                    var boeCopy = new BillOfExchange(t);
                    t.GetByKey();
                    boeCopy.Status = t.Status;
                    boeCopy.Update();
                }

                // Under stopAttempts the boleto status is left as read, because the mail sent was
                // the fiscal-document notice.
                if (!stopAttempts)
                {
                    statusBoe = (int)ServiceEnum.StatusGenericServiceEnum.Send;
                    Log.Warn($@"Email enviado com sucesso! Boleto(s) do Documento:  DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName}]");
                }

                if (emailMsgSend != string.Empty)
                {
                    statusNfe = (int)ServiceEnum.StatusGenericServiceEnum.Send;
                    // A document in the model 21/22 group gets no XML here, so a DANFE sent for it
                    // sets the XML status to NotGenerate.
                    if (danfe21)
                        statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.NotGenerate;
                    Log.Warn(emailMsgSend);
                }

                if (xmlMsgSend != string.Empty)
                {
                    statusNfd = (int)ServiceEnum.StatusGenericServiceEnum.Send;
                    Log.Warn(xmlMsgSend);
                }
            }
            else
            {
                client?.Dispose();
                mail?.Dispose();
                GC.Collect();
            }

            // Reached on the success path and after any failure before the send. It writes
            // whatever statuses the steps above left.
            docOrInstallment.UpdateStatusDocSbo(statusBoe, statusNfe, statusNfd);
        }

        /// <summary>
        /// { Atualiza dados do email com o corpo de email de danfe e xml }
        /// </summary>
        /// <param name="companyLocal"></param>
        /// <param name="mailMessage"></param>
        /// <param name="docOrInstallment"></param>
        private static void UpdateMessageMailDanfeAndXml(CompanyLocal companyLocal, MailMessage mailMessage, DocOrInstallment docOrInstallment)
        {
            // Rewrites the subject and HTML body of the mail built in the attempt-limit path, so
            // it announces the fiscal document. The first model set containing ModelNfmCode picks
            // the type and description; a code in none of them keeps "NF" and the generic text.
            // Example: Serial 1234, SeriesStr "1" and a ModelNfe code give the subject "NFe N°:
            // 1234 - Série 1 - " followed by the company name.
            string type = "NF";
            var description = "Notifica&ccedil;&atilde;o de Gera&ccedil;&atilde;o de Nota Fiscal ";
            
            //## Busca o valor de Assunto e Descrição de email de acordo com os modelos abaixo.
            if (ProcessHelper.ModelNfe.Contains(docOrInstallment.ModelNfmCode))
            {
                type = "NFe";
                description = "Notifica&ccedil;&atilde;o de Gera&ccedil;&atilde;o de Nota Fiscal Eletr&ocirc;nica";
            }
            else if (ProcessHelper.ModelNfse.Contains(docOrInstallment.ModelNfmCode))
            {
                type = "NFe";
                description = "Notifica&ccedil;&atilde;o de Gera&ccedil;&atilde;o de Nota Fiscal Eletr&ocirc;nica de Servi&ccedil;o";
            }
            else if (ProcessHelper.ModelNf21.Contains(docOrInstallment.ModelNfmCode))
            {
                type = "NF";
                description = "Notifica&ccedil;&atilde;o de Gera&ccedil;&atilde;o de Nota Fiscal Modelo 21";
            }
            else if (ProcessHelper.ModelNf22.Contains(docOrInstallment.ModelNfmCode))
            {
                type = "NF";
                description = "Notificação de Gera&ccedil;&atilde;o de Nota Fiscal Modelo 22";
            }

            mailMessage.Subject = $@"{type} N°: {docOrInstallment.Serial} - Série {docOrInstallment.SeriesStr} - {companyLocal.CompanyName}";
            // The body is regenerated from the company name, the mail's current recipients and the
            // chosen description, replacing the body built earlier.
            mailMessage.Body = EmailService.GetHtmlBodyDanfeAndXml(companyLocal.CompanyName, mailMessage.To, string.Empty, description);
        }

        /// <summary>
        /// { Imprime o(s) boleto(s) existentes }
        /// </summary>
        /// <param name="listBoePdf"></param>
        /// <param name="companyLocal"></param>
        public void PrintBoesByServiceIfNeeded(List<string> listBoePdf, CompanyLocal companyLocal)
        {
            // Prints the given boleto PDF files on the company's printer when automatic printing
            // is enabled. Every exception is caught and logged here and none is rethrown: a
            // PrinterException is logged as a warning, and anything else as an error. That
            // includes the exception thrown below for an empty list.
            try
            {
                if (!companyLocal.PrintBoeAutomatic)
                {
                    Log.Warn("Impressão automática de boletos desativada");
                    return;
                }

                if (!listBoePdf.Any())
                    throw new Exception("Não foi possível iniciar a impressão de Boleto(s): Arquivo não encontrado");

                var printer = new BillOfExchangePrint();
                printer.PrintByService(listBoePdf, companyLocal.GetPrinterName());
            }
            catch (Exception ex)
            {
                if (ex is PrinterException)
                    Log.Warn("Falha ao imprimir Boleto: " + ex.Message);
                else
                    Log.Error("Ocorrreu um erro." + "[" + ex.Message + "]");
            }
        }

        /// <summary>
        /// Sends one e-mail for a boleto that may group several documents or installments,
        /// attaching every document's DANFE and XML to the same message, then writes per-document
        /// statuses. A null boleto or disabled boleto e-mail makes the method return without
        /// writing any status. Statuses live in DocOrInstallmentStatus objects and are not read
        /// from SBO, so files are attached whatever their earlier state.
        /// </summary>
        public void ProcessServiceByBoe(CompanyLocal companyLocal, BillOfExchange boeSend, List<DocOrInstallment> docsOrInstallments, bool boeIsGrouped)
        {
            if (boeSend == null) return;
            if (!companyLocal.SendBoeInEmail)
                Log.Warn("Envio de email desabilitado");
            else
            {
                // The boleto's own contract bank is used to locate its PDF.
                // ProcessServiceByDocument passes an empty ContractBank instead.
                ContractBank contractBank = DbMeldeVel.GetByKey<ContractBank>(boeSend.ContractBank);
                var emailMessageSend = new List<string>();
                var emailXMLMessageSend = new List<string>();
                var emailBillOfExchangePdf = new List<string>();

                if (!companyLocal.DoNotSendAttachment)
                    emailBillOfExchangePdf.AddRange(EmailService.GetBoePdfFileName(companyLocal, boeSend, false, true, contractBank));

                MailMessage message;

                int errosCount = 0;
                int statusBoe = 0;
                var listDocOrInstallmentStatus = new List<DocOrInstallmentStatus>();
                // Text of "Serial/InstallmentId" pairs used in the log lines. The seed is null,
                // and C# concatenation treats null as empty, so installments (100, 1) and (100, 2)
                // give "100/1  100/2  ". An empty list leaves it null, which prints as nothing.
                string documents = docsOrInstallments.Aggregate((string)null, (current, installment) => current + string.Format("{0}/{1}  ", installment.Serial, installment.InstallmentId));

                SmtpClient client = EmailService.SendBoeByEmailService(companyLocal, new List<BillOfExchange>() { boeSend }, ref statusBoe, emailBillOfExchangePdf, out message);

                // Both failures are counted, so errosCount is 2 when both are null, and the mail
                // is never sent later.
                if (client == null)
                {
                    Log.Error($@"Erro na tentativa de criar o e-mail para envio do boleto!");
                    errosCount++;
                }

                if (message == null)
                {
                    Log.Error($@"Erro na tentativa de criar mensagem do e-mail para envio do boleto!");
                    errosCount++;
                }

                // The DANFE/XML loop and the per-document status writes happen only under this
                // condition.
                if (companyLocal.SendDANFEInEmail || companyLocal.SendXmlInEmail || (decimal)errosCount == decimal.Zero)
                {
                    docsOrInstallments.GroupedDocOrInstallments(companyLocal);

                    foreach (var docOrInstallment in docsOrInstallments)
                    {
                        var model = docOrInstallment.ModelNfmCode ?? string.Empty;
                        var danfe = ProcessHelper.ModelNfe.Contains(model.ToUpper()) || ProcessHelper.ModelNfse.Contains(model.ToUpper());
                        var danfe21 = (ProcessHelper.ModelNf21.Contains(model.ToUpper()) || ProcessHelper.ModelNf22.Contains(model.ToUpper()));
                        var printDanfe = (danfe || danfe21) && companyLocal.SendDANFEInEmail;
                        var documentStatus = new DocOrInstallmentStatus { DocOrInstallment = docOrInstallment };

                        // Same model rules as ProcessServiceByDocument. Documents outside ModelNfe
                        // and ModelNfse get XML NotGenerate; those also outside ModelNf21 and
                        // ModelNf22 get DANFE NotGenerate.
                        if (!danfe)
                        {
                            documentStatus.XmlServiceStatus = ServiceEnum.StatusGenericServiceEnum.NotGenerate;

                            if (!danfe21)
                                documentStatus.DanfeServiceStatus = ServiceEnum.StatusGenericServiceEnum.NotGenerate;
                        }


                        if ((companyLocal.SendDANFEInEmail) && printDanfe)
                        {
                            Log.Debug($"Tentativa de captura do arquivo de Danfe");
                            // Retorna o Arquivo do Danfe de acordo com o caminho de arquivos e flag "nova nomenclatura" que se encontra no cadastro da empresa.
                            var fileNameDanfe = ProcessHelper.GetFileNameDanfe(companyLocal, docOrInstallment);
                            // Each DANFE found adds one to boeSend.NumberOfDanfeSent, so a boleto
                            // grouping three documents whose DANFEs are all found gains 3. The
                            // count is saved only by boeSend.Update on success. A missing file
                            // marks that document Pending and Error, and blocks the send for every
                            // document.
                            if (fileNameDanfe != string.Empty && companyLocal.SendDANFEInEmail)
                            {
                                // Adiciona o arquivo ao Attachment do e-mail.
                                emailMessageSend.Add($@"Email enviado com sucesso! DANFE do Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}] para o Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");

                                if (!companyLocal.DoNotSendAttachment)
                                {
                                    message?.Attachments.Add(new Attachment(fileNameDanfe));
                                }

                                // Atualiza o contador da quantidade de Danfe Enviado.
                                boeSend.NumberOfDanfeSent++;
                            }
                            else if (fileNameDanfe == string.Empty && companyLocal.SendDANFEInEmail)
                            {
                                documentStatus.BoeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Pending;
                                documentStatus.DanfeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Error;
                                errosCount++;
                                Log.Debug($@"Erro: Danfe não encontrato para o Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");
                            }
                        }

                        // XML handling mirrors the DANFE branch but is restricted to NFe and NFSe
                        // models.
                        if (companyLocal.SendXmlInEmail && danfe)
                        {
                            // Retorna o Arquivo do XML
                            var fileNameXml = ProcessHelper.GetFileNameXml(
                                    companyLocal, docOrInstallment.DocEntry,
                                    Convert.ToInt32(docOrInstallment.BoeDocTypeEnum),
                                    model);
                            if (fileNameXml != string.Empty && companyLocal.SendXmlInEmail)
                            {
                                // Adiciona o arquivo ao Attachment do e-mail.
                                emailXMLMessageSend.Add($@"Email enviado com sucesso! XML do Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");

                                if (!companyLocal.DoNotSendAttachment)
                                {
                                    message?.Attachments.Add(new Attachment(fileNameXml));
                                }

                                // Atualiza o contador da quantidade de XML Enviado.
                                boeSend.NumberOfXmlSent++;
                            }
                            else if (fileNameXml == string.Empty && companyLocal.SendXmlInEmail)
                            {
                                documentStatus.BoeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Pending;
                                documentStatus.XmlServiceStatus = ServiceEnum.StatusGenericServiceEnum.Error;
                                errosCount++;
                                Log.Debug($@"Erro: XML não encontrato para o Documento: DocEntry[{docOrInstallment.DocEntry}] - [{companyLocal.CompanyDb}], Parceiro [ {docOrInstallment.CardCode} - {docOrInstallment.CardName} ]");
                            }
                        }

                        // Every document processed gets a status entry, which the final loop
                        // writes back even when nothing was sent.
                        listDocOrInstallmentStatus.Add(documentStatus);
                    }
                }

                if ((decimal)errosCount == decimal.Zero)
                {
                    if (message != null)
                    {
                        try
                        {
                            // A send failure sets every document's boleto status to Error. The
                            // statuses are then written below and the method returns, skipping the
                            // success updates.
                            client?.Send(message);
                        }
                        catch (Exception exception)
                        {
                            errosCount++;
                            listDocOrInstallmentStatus.ForEach(d => d.BoeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Error);
                            Log.Error($@"Acontenceu um erro ao tentar enviar o e-mail do boleto [{boeSend.ID}] agrupado dos Documentos/Parcelas [{documents}] da empresa [{companyLocal.CompanyName}], Parceiro [ {boeSend.CardCode} - {boeSend.CardName}]");
                            Log.Error(exception.GetBaseException().Message);
                        }
                    }

                    client?.Dispose();
                    message?.Dispose();
                    GC.Collect();

                    if ((decimal)errosCount > decimal.Zero)
                    {
                        listDocOrInstallmentStatus.ForEach(d => d.DocOrInstallment.UpdateStatusDocSbo((int)d.BoeServiceStatus, (int)d.DanfeServiceStatus, (int)d.XmlServiceStatus));
                        return;
                    }

                    // boeSend is saved directly, which persists the DANFE and XML counters; then
                    // every document's boleto status becomes Send.
                    boeSend.Update();
                    listDocOrInstallmentStatus.ForEach(d => d.BoeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Send);
                    Log.Warn($@"Email enviado com sucesso! Boleto [{boeSend.ID}] agrupado dos Documentos/Parcelas [{documents}] da empresa [{companyLocal.CompanyName}], Parceiro [ {boeSend.CardCode} - {boeSend.CardName}]");

                    // Any DANFE sent marks every document's DANFE status Send, except those set to
                    // NotGenerate. On this path no DANFE was missing, since a missing one would
                    // have raised errosCount.
                    if ((decimal)emailMessageSend.Count > decimal.Zero)
                    {
                        listDocOrInstallmentStatus.ForEach(d =>
                        {
                            if (d.DanfeServiceStatus != ServiceEnum.StatusGenericServiceEnum.NotGenerate) d.DanfeServiceStatus = ServiceEnum.StatusGenericServiceEnum.Send;
                        });
                        emailMessageSend.ForEach(m => Log.Warn(m));
                    }

                    if ((decimal)emailXMLMessageSend.Count > decimal.Zero)
                    {
                        listDocOrInstallmentStatus.ForEach(d =>
                        {
                            if (d.XmlServiceStatus != ServiceEnum.StatusGenericServiceEnum.NotGenerate) d.XmlServiceStatus = ServiceEnum.StatusGenericServiceEnum.Send;
                        });
                        emailXMLMessageSend.ForEach(m => Log.Warn(m));
                    }
                }
                else
                {
                    client?.Dispose();
                    message?.Dispose();
                    GC.Collect();
                }

                // Writes each document's statuses back. If the document loop was skipped the list
                // is empty and nothing is written.
                listDocOrInstallmentStatus.ForEach(s =>
                {
                    s.DocOrInstallment.UpdateStatusDocSbo((int)s.BoeServiceStatus, (int)s.DanfeServiceStatus, (int)s.XmlServiceStatus);
                });
            }
        }
    }
}
