/*
 * Builds and sends billing e-mails for bills of exchange (boletos). Each bill is rendered to PDF
 * with NReco's HtmlToPdfConverter and mailed over SMTP using the company's CompanyLocal settings.
 * The batch SendEmail first raises OnSendEmail with the partners that have no usable address and
 * stops if a handler sets Cancel. It then groups the bills by company and sends one mail per
 * document when danfe or xml files are given, or one mail per bill otherwise, collecting per-send
 * failures as ExcecaoEnvioBoleto records. Recipients come from project addresses, then a
 * company-defined query, then the partner and its contacts, and a message with no recipient is not
 * sent. SendBoeByEmailService builds the same kind of message but hands the SmtpClient and
 * MailMessage back to the caller, and SaveBoeToPath reuses the PDF builders to export bills.
 */
using Obberel.Framework;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.RelatoriosModeloDeFatura;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Documents;
using Obberel.DI.B1.Helpers;
using log4net;
using NReco.PdfGenerator;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Print;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Email
{
    public class EmailService
    {
        /// <summary>
        /// Used only by SendBoeByEmailService, which logs its errors here instead of throwing them.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(EmailService));
        /// <summary>
        /// Default text handed to GetMessage, which returns it unchanged when the company has no
        /// custom message.
        /// </summary>
        const string DefautlMessge = "Por favor, não responda este e-mail.";
        

        /// <summary>
        /// Set from the handler's args in SetOnSendEmail and checked right after by the batch
        /// SendEmail. SetOnSendEmail returns before assigning when no handler is attached, so a
        /// value set by an earlier call on the same instance stays in place.
        /// </summary>
        private bool Cancel { get; set; }

        /// <summary>
        /// Raised once per batch, before any mail is built, with the partners that have no valid
        /// address; a handler can set Cancel on the args to stop the batch.
        /// </summary>
        public event Events.OnSendEmailHandle OnSendEmail;

        public List<ExcecaoEnvioBoleto> SendEmail(List<BillOfExchange> boExchanges, string danfeFileName = null, string xmlFileName = null)
        {
            // An empty list stops the batch with ArgumentOutOfRangeException before any handler is
            // raised.
            CheckIfExistsAnyBoe(boExchanges);

            // Raised before sending so the caller can review partners without e-mail and cancel
            // while nothing has been sent yet.
            SetOnSendEmail(boExchanges.ToArray());

            // Cancelling aborts the whole batch with an exception, so no bill is sent and no
            // failure list is returned.
            if (Cancel) throw new Exception("Processo de Envio de e-mail cancelado pelo usuário!");

            var excecaoEnvioBoletos = new List<ExcecaoEnvioBoleto>();

            // Grouping by CompanyID loads each company's settings once and uses them for all of
            // that company's bills.
            foreach (var boletosPorEmpresa in boExchanges.GroupBy(c => c.CompanyID))
            {
                var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(boletosPorEmpresa.Key);
                // When either file name is given, bills of the same document share one mail, and
                // the same danfe and xml paths are attached to every document group. Example:
                // three bills, two with DocEntry 10 and one with 11, give two mails; without the
                // files they give three.
                if (!string.IsNullOrEmpty(danfeFileName) || !string.IsNullOrEmpty(xmlFileName))
                {
                    foreach (var agrupamentoPorEmpresa in boletosPorEmpresa.ToList().GroupBy(c => c.DocEntry))
                    {
                        try { SendEmail(companyLocal, agrupamentoPorEmpresa.ToList(), false, danfeFileName, xmlFileName); }
                        catch (Exception e)
                        {
                            // A failed group records every bill in it with the same exception, and
                            // the loop goes on with the next group.
                            var excessoesFinal = ObterExcecaoEnvioBoleto(agrupamentoPorEmpresa.ToList(), e);
                            excecaoEnvioBoletos.AddRange(excessoesFinal);
                        }
                    }
                }
                else
                {
                    foreach (BillOfExchange boleto in boletosPorEmpresa.ToList())
                    {
                        // The single-bill overload sends in non-test mode with no danfe or xml.
                        try { SendEmail(companyLocal, boleto); }
                        catch (Exception e)
                        {

                            var excessoesFinal = ObterExcecaoEnvioBoleto(new List<BillOfExchange>() { boleto }, e);
                            excecaoEnvioBoletos.AddRange(excessoesFinal);
                        }
                    }
                }
            }
            // Holds only bills whose send threw. Bills skipped for lack of recipients are flagged
            // on the bill itself and are not listed here.
            return excecaoEnvioBoletos;
        }

        /// <summary>
        /// Maps each bill to a failure record with its identifying fields. The exception is stored
        /// with ToString, so the type and stack trace are kept, not just the message.
        /// </summary>
        private static List<ExcecaoEnvioBoleto> ObterExcecaoEnvioBoleto(List<BillOfExchange> boletos, Exception exception)
        {
            var excecaoEnvioBoletos = new List<ExcecaoEnvioBoleto>();
            boletos.ForEach(b =>
            {
                var excecaoEnvioBoleto = new ExcecaoEnvioBoleto
                {
                    NumeroDeControle = b.ControlKey,
                    NossoNumero = b.OurNumber,
                    DocumentoId = b.DocEntry,
                    TipoDeDocumento = b.DocType.To<int>(),
                    ParceiroCodigo = b.CardCode,
                    ParceiroNome = b.CardName,
                    Vencimento = b.DueDate,
                    ValorDocumento = b.ValueDocument,
                    Excecao = exception.ToString(),
                };
                excecaoEnvioBoletos.Add(excecaoEnvioBoleto);
            });

            return excecaoEnvioBoletos;
        }

        /// <summary>
        /// Prepares a message for the caller to send and returns the SmtpClient, or null when there
        /// is no recipient or a required attachment is missing. eMailMessage is assigned before
        /// either null return. statusBoe is written only in the missing-attachment case.
        /// </summary>
        public SmtpClient SendBoeByEmailService(CompanyLocal companyLocal, List<BillOfExchange> boExchanges,
            ref int statusBoe, List<string> listAttachment, out MailMessage eMailMessage, bool sendSimpleMailDanfeXml = false, DocOrInstallment docOrInstallment = null)
        {
            // A settings validation error is only logged, so building continues with whatever
            // settings the company has.
            try { companyLocal.ValidateEmailSetting(false); }
            catch(Exception ex) { Log.Error(ex.Message); }

            // The card code comes from the first bill. With an empty list it comes from
            // docOrInstallment, or is an empty string when that is null too.
            var cardCode = !boExchanges.Any() ? docOrInstallment?.CardCode ?? string.Empty : boExchanges.FirstOrDefault()?.CardCode;

            var smtpClient = GetSmtpClient(companyLocal);

            // Uses the service form of the subject, without title and installment, with accents
            // removed; an empty list gives an empty subject.
            var eMlessage = new MailMessage
            {
                Subject =
                    boExchanges.Any()
                        ? (GetSubject(companyLocal, boExchanges.FirstOrDefault(), false, true)).NoAccents()
                        : string.Empty,
                From = GetFrom(companyLocal),
                IsBodyHtml = true
            };

            eMailMessage = eMlessage;

            if (companyLocal.EmailToProjetc)
            {
                // With no bills this is a one-item list holding docOrInstallment's project, which
                // may be null. With bills it holds the distinct non-empty projects.
                var listaDeProjetos = !boExchanges.Any() ? new List<string> { docOrInstallment?.Project } :
                    boExchanges.Where(x => !string.IsNullOrEmpty(x.Project)).GroupBy(x => x.Project).Select(x => x.Key).ToList();

                // When no bill carries a project, each bill's document is looked up and its
                // project used. A single space stands in for a missing project, so GetBy always
                // receives at least one entry.
                if (!listaDeProjetos.Any())
                {
                    if (docOrInstallment != null) listaDeProjetos = new List<string>() { docOrInstallment?.Project ?? " " }; 
                    else
                    {
                        listaDeProjetos = new List<string>();

                        boExchanges.ForEach(b =>
                        {
                            var doc = B1Helper.GetDocument(b.DocEntry, (eDocumentObjectType)b.DocType.To<int>(), 
                                companyLocal.CompanyDb);

                            listaDeProjetos.Add(doc?.Project ?? " ");
                        });
                    }
                }

                // Every entry GetBy returns for these projects is added as a recipient, with
                // accents removed from address and contact name.
                var emailsToProjetc = new CompanyEmailToProject().GetBy(companyLocal.CompanyDb, listaDeProjetos);

                foreach (var emailToProjetc in emailsToProjetc)
                {
                    eMlessage.To.Add(GetMailAddress(emailToProjetc.Email.NoAccents(),
                        emailToProjetc.Contato.NoAccents()));
                }

            }

            if (companyLocal.EmailCustomize && companyLocal.EmailCustomizeQuery != null && companyLocal.EmailCustomizeQuery != string.Empty)
            {
                AdicionarRemetentesDaQueryCustomizada(companyLocal, boExchanges.FirstOrDefault(), eMlessage);
            }

            // Partner and contact addresses are added last, after project and query recipients.
            AddEmailToBy(companyLocal, cardCode, eMlessage);


            // Without recipients nothing else is built, statusBoe is left as passed in, and no
            // counters change.
            if (eMlessage.To.Count == 0) return null;

            // The body text is built from the first bill only, even when several bills share the
            // message.
            var fileNamesString = boExchanges.FirstOrDefault() == null ? string.Empty
                : GetMessage(companyLocal, boExchanges.FirstOrDefault(), DefautlMessge, false);

            eMlessage.Body = GetHtmlBody(companyLocal, eMlessage.To, fileNamesString);

            // EmailCco is added to the CC list, so the other recipients can see it.
            if (!string.IsNullOrEmpty(companyLocal.EmailCco))
                eMlessage.CC.Add(companyLocal.EmailCco);

            // A boleto mail needs at least one attachment unless it is a simple danfe/xml mail or
            // the company does not send attachments. In that case statusBoe becomes 3 and null is
            // returned.
            if (!listAttachment.Any() && !sendSimpleMailDanfeXml && !companyLocal.DoNotSendAttachment)
            {
                statusBoe = 3;
                Log.Error("Nenhum boleto anexado ao email");
                return null;
            }

            foreach (var file in listAttachment)
            {
                // With DoNotSendAttachment set, the listed files are not attached, even though the
                // check above passed.
                if (!companyLocal.DoNotSendAttachment) { eMlessage.Attachments.Add(new Attachment(file)); }
            }

            // Counters and send date change here, before the caller actually sends. Nothing in
            // this method calls Update, so saving them is left to the caller.
            foreach (var boe in boExchanges)
            {
                boe.NumberOfEmailSent++;
                boe.NumberOfBoeSent++;
                boe.DataDeEnvio = DateTime.Now;
            }

            return smtpClient;
        }

        /// <summary>
        /// Runs the company's custom query in two steps. GetParamQuery gives a table whose first
        /// column holds parameter names, and the second column is filled from the bill's same-named
        /// property, or the company's when the bill has none. GetValidateQuery then runs with those
        /// values, and the first column of each result row is added as a To address.
        /// </summary>
        private void AdicionarRemetentesDaQueryCustomizada(CompanyLocal companyLocal, BillOfExchange boe, MailMessage message)
        {
            var dataTable = StringContractLayoutQuery.GetParamQuery(companyLocal.EmailCustomizeQuery);
            if (dataTable == null) { return; }
            
            foreach (DataRow row in dataTable.Rows)
            {
                var obj = row[0];
                // A property is looked up by name through reflection. A missing property or a null
                // value falls through to the company lookup below.
                var value = boe.GetType().GetProperty(obj.ToString())?.GetValue(boe, null);
                if (value != null)
                {
                    // Enum values are stored as their int so the query receives a number.
                    if (value.GetType() == typeof(BoeDocTypeEnum))
                    {
                        row[1] = ((BoeDocTypeEnum)value).To<int>();
                    }
                    else
                    {
                        row[1] = value;
                    }

                }
                else
                {
                    // The company is reloaded by the bill's CompanyID rather than taken from the
                    // argument. This lookup has no null check, so the name must be a CompanyLocal
                    // property.
                    var companyLocallll = DbMeldeVel.GetByKey<CompanyLocal>(boe.CompanyID);
                    value = companyLocallll.GetType().GetProperty(obj.ToString()).GetValue(companyLocallll, null);
                    row[1] = value;
                }
            }

            var dataTableEmails = StringContractLayoutQuery.GetValidateQuery(companyLocal.EmailCustomizeQuery, dataTable);

            if (dataTableEmails == null) { return; }

            foreach (DataRow row in dataTableEmails.Rows)
            {
                // Rows whose first item is null are skipped. Other rows are added with an empty
                // display name, so a malformed address throws from GetMailAddress.
                if (row.ItemArray != null && row.ItemArray[0] != null)
                {
                    message.To.Add(GetMailAddress(row.ItemArray[0].ToString(), string.Empty));
                }
            }
        }

        private void SetOnSendEmail(BillOfExchange[] boExchanges)
        {
            // Without a subscriber, the partner lookups are skipped entirely.
            if (OnSendEmail == null) return;

            var args = GetArgs(ObterListaDeParceirosSemEmailOuComEmailInvalido(boExchanges));

            OnSendEmail?.Invoke(this, args);
            // The handler's decision is copied after Invoke so the batch SendEmail can read it.
            Cancel = args.Cancel;
        }

        /// <summary>
        /// Copies only CardCode and CardName of each partner into the event args.
        /// </summary>
        private Events.SendEmailArgs GetArgs(List<BusinessPartner> parceirosSemEmail)
        {
            var sendEmailArgs = new Events.SendEmailArgs();

            parceirosSemEmail.ForEach(c =>
            {
                sendEmailArgs.AddBusinessPartner(new Events.BusinessPartner
                {
                    CardCode = c.CardCode,
                    CardName = c.CardName
                });
            });

            return sendEmailArgs;
        }
        
        /// <summary>
        /// Lists, per company, partners that have neither a valid own address nor, when
        /// EmailToContact is set, any contact with a valid address. Each contact's E_MailL is
        /// checked as one string, without the splitting AddEmailToBy applies. Partners are looked
        /// up once per bill, and the duplicates are collapsed at the end.
        /// </summary>
        public List<BusinessPartner> ObterListaDeParceirosSemEmailOuComEmailInvalido(params BillOfExchange[] boExchanges)
        {
            var listaDeParceirosSemEmail = new List<BusinessPartner>();
            foreach (var billOfExchange in boExchanges.GroupBy(c => c.CompanyID))
            {
                //Busca a empresa
                var companyLocal = DbMeldeVel.GetByKey<CompanyLocal>(billOfExchange.Key);

                // Such companies send a copy to EmailCco for clients without e-mail, so their
                // partners are not reported.
                if (companyLocal.EnviaEmailCopiaClienteSemEmail) continue;

                //Verifica se vai enviar o email para o parceiro
                if (!companyLocal.EmailToPartner) continue;

                //Busca os parceiros do grupo em questão
                foreach (var boleto in boExchanges.Where(x => x.CompanyID == billOfExchange.Key))
                {
                    //Busca as informações do parceiro
                    var businessPartner = B1Helper.GetBusinessPartner(boleto.CardCode, companyLocal.CompanyDb);

                    //Verifica se existe email preenchido
                    var existeEmailValido = EUmEmailValido(businessPartner.E_Mail.NoAccents());

                    //Verifica se existe algum contato
                    bool existeEmailValidoContato = false;

                    //Verifica se deve enviar o email para contatos
                    if (companyLocal.EmailToContact)
                    {
                        var partnerContact = GetPartnerContact(companyLocal.CompanyDb, businessPartner.CardCode);
                        foreach (var contact in partnerContact.Where(c => c.E_MailL != null))
                        {
                            // One valid contact is enough to keep the partner off the list.
                            if (EUmEmailValido(contact.E_MailL.NoAccents())) existeEmailValidoContato = true;
                        }
                    }

                    //Caso não tenha o e-mail do contato e do parceiro, adiciona lista de parceiro inválidos
                    if (!existeEmailValido && !existeEmailValidoContato) listaDeParceirosSemEmail.Add(businessPartner);
                }
            }

            // Collapses repeated partners, since a partner with several bills is added once per
            // bill.
            var listaAgrupadaDeParceiros = ObterListaAgrupadaDeParceiros(listaDeParceirosSemEmail);

            return listaAgrupadaDeParceiros;
        }


        /// <summary>
        /// Returns one entry per distinct CardCode and CardName pair. Example: three bills for
        /// partner C1 yield three entries above and one here.
        /// </summary>
        private static List<BusinessPartner> ObterListaAgrupadaDeParceiros(IEnumerable<BusinessPartner> listaDeParceirosSemEmail)
        {
            var result = new List<BusinessPartner>();

            foreach (var grupo in listaDeParceirosSemEmail.GroupBy(x => new {x.CardCode, x.CardName}).ToList())
            {
                result.Add(new BusinessPartner
                {
                    CardCode = grupo.Key.CardCode,
                    CardName = grupo.Key.CardName
                });
            }

            return result;
        }

        /// <summary>
        /// The address is lowercased first, so the regex only has to match lowercase letters. A
        /// null argument fails at ToLower before the empty check is reached.
        /// </summary>
        public bool EUmEmailValido(string emailEddress)
        {
            var email = emailEddress.ToLower();
            // The local part is either a quoted string or starts and ends with a letter or digit,
            // allows the listed symbols and never has two dots in a row. The domain is either a
            // bracketed dotted IPv4 literal or dotted labels whose last label is 2 to 24
            // characters long.
            String expression = @"^(?(" + '\u0022' +
                                @")(" + '\u0022' + @".+?(?<!\\)" + '\u0022' + @"@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                                @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
            bool validEmail = !string.IsNullOrEmpty(email) && Regex.IsMatch(email, expression);
            if (!validEmail && !string.IsNullOrEmpty(email) && email.Contains("_@")) return true;
            return validEmail;
        }

        public void SendEmail(CompanyLocal companyLocal, BillOfExchange boe, bool isTest = false)
        {
            var billOfExchanges = new List<BillOfExchange>() { boe };
            // Sends a single bill through the list overload with no danfe or xml.
            SendEmail(companyLocal, billOfExchanges, isTest, null, null);
        }

        /// <summary>
        /// Sends one mail for all given bills. It needs EmailAutomatic enabled, passing settings
        /// validation and a non-empty list. Subject, recipients and message come from the first
        /// bill, while each bill adds its own PDFs. A failed send flags the bills and throws. Bills
        /// without recipients are flagged and skipped silently.
        /// </summary>
        public void SendEmail(CompanyLocal companyLocal, List<BillOfExchange> boes, bool isTest = false, string danfe = null, string xml = null)
        {
            CheckIfEmailWasSetting(companyLocal);

            companyLocal.ValidateEmailSetting(isTest);
            var listFiles = new List<string>();

            var boeFirst = boes.FirstOrDefault();
            // The first bill's contract bank is used to render every bill in the list.
            var contractBank = DbMeldeVel.GetByKey<ContractBank>(boeFirst.ContractBank);
            foreach (var boe in boes)
                listFiles.AddRange(GetBoePdfFileName(companyLocal, boe, isTest, false, contractBank));

            using (var smtpClient = GetSmtpClient(companyLocal))
            {
                // Uses the full subject form with title and installment, with accents removed.
                var mailMessage = new MailMessage
                {
                    Subject = GetSubject(companyLocal, boeFirst, isTest).NoAccents(),
                    From = GetFrom(companyLocal),
                    IsBodyHtml = true
                };

                if (companyLocal.EmailToProjetc)
                {
                    // The bill's own project is used, else its document's project, else a single
                    // space.
                    var project = boeFirst.Project;

                    if(string.IsNullOrEmpty(boeFirst.Project))
                    {
                        var doc = B1Helper.GetDocument(boeFirst.DocEntry, (eDocumentObjectType)boeFirst.DocType.To<int>(), companyLocal.CompanyDb);
                        project = doc?.Project ?? " ";
                    }

                    var emailsToProjetc = new CompanyEmailToProject().GetBy(companyLocal.CompanyDb, new List<string>() { project});

                    foreach (var emailToProjetc in emailsToProjetc)
                    {
                        mailMessage.To.Add(GetMailAddress(emailToProjetc.Email.NoAccents(), emailToProjetc.Contato.NoAccents()));
                    }
                }

                if (companyLocal.EmailCustomize && companyLocal.EmailCustomizeQuery != null && companyLocal.EmailCustomizeQuery != string.Empty)
                {
                    AdicionarRemetentesDaQueryCustomizada(companyLocal, boeFirst, mailMessage);    
                }

                // In test mode the test address replaces the partner and contacts, but project and
                // query recipients added above are kept.
                if (isTest) mailMessage.To.Add(GetMailAddress(companyLocal.EmailTestAddress, "Teste de Envio de E-mail"));
                else AddEmailToBy(companyLocal, boeFirst.CardCode, mailMessage);

                // With no recipients each bill is flagged and saved, and the method returns
                // without throwing, so the batch caller does not list these bills as failures.
                if (mailMessage.To.Count == 0)
                {
                    boes.ForEach(b =>
                    {
                        b.ErroAoEnviarEmail = true;
                        b.Update();
                    });

                    return;
                }

                // Called after GetSubject, which already sets boe.Doc and loads grouped
                // installments that GetMessage relies on.
                string fileNamesString = GetMessage(companyLocal, boeFirst, DefautlMessge, isTest);

                mailMessage.Body = GetHtmlBody(companyLocal, mailMessage.To, fileNamesString);

                if (!string.IsNullOrEmpty(companyLocal.EmailCco))
                    mailMessage.CC.Add(companyLocal.EmailCco);

                // PDFs are still generated above when attachments are off; they are only left out
                // of the mail here.
                if (!companyLocal.DoNotSendAttachment)
                {
                    foreach (string file in listFiles)
                        mailMessage.Attachments.Add(new Attachment(file));

                    if (!string.IsNullOrEmpty(danfe))
                        mailMessage.Attachments.Add(new Attachment(danfe));
                    if (!string.IsNullOrEmpty(xml))
                        mailMessage.Attachments.Add(new Attachment(xml));
                }

                // A send failure flags and saves every bill, then is rethrown as a new exception
                // carrying only the original message.
                string ex = string.Empty;
                try
                {
                    smtpClient.Send(mailMessage);
                }
                catch (Exception e)
                {
                    ex = e.Message;
                    boes.ForEach(b =>
                    {
                        b.ErroAoEnviarEmail = true;
                        b.Update();
                    });
                }

                if (!string.IsNullOrEmpty(ex)) throw new Exception(ex);

                smtpClient.Dispose();
                mailMessage.Attachments.Clear();
                mailMessage.Dispose();

                // Test sends change no counters. The danfe and xml counters both go up when either
                // file was given; for example, a danfe alone still adds one to NumberOfXmlSent.
                if (!isTest)
                {
                    foreach (var boeitem in boes)
                    {
                        boeitem.NumberOfEmailSent++;
                        boeitem.NumberOfBoeSent++;
                        boeitem.DataDeEnvio = DateTime.Now;
                        if (!string.IsNullOrEmpty(danfe) || !string.IsNullOrEmpty(xml))
                        {
                            boeitem.NumberOfDanfeSent++;
                            boeitem.NumberOfXmlSent++;
                        }
                        boeitem.Update();
                    }
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Adds the partner's address when EmailToPartner is set and the address is valid.
        /// Otherwise it adds EmailCco when EnviaEmailCopiaClienteSemEmail is set. When
        /// EmailToContact is set it then adds every valid contact address. The partner is looked up
        /// even when only contacts are used, since its CardCode feeds the contact query.
        /// </summary>
        private void AddEmailToBy(CompanyLocal companyLocal, string cardCode, MailMessage message)
        {
            var businessPartner = B1Helper.GetBusinessPartner(cardCode, companyLocal.CompanyDb);
            if (companyLocal.EmailToPartner)
            {
                if (EUmEmailValido(businessPartner.E_Mail.NoAccents()))
                {
                    message.To.Add(GetMailAddress(businessPartner.E_Mail.NoAccents(),
                                                                    businessPartner.CardName.NoAccents()));
                }
                else
                {
                    if (companyLocal.EnviaEmailCopiaClienteSemEmail)
                    {
                        message.To.Add(companyLocal.EmailCco.NoAccents());
                    }
                }
            }

            if (!companyLocal.EmailToContact) return;
            var partnerContact = GetPartnerContact(companyLocal.CompanyDb, businessPartner.CardCode);
            foreach (var contact in partnerContact)
            {
                if (contact.E_MailL == null) continue;
                var emailContact = contact.E_MailL.Replace(" ", "").Replace(",", ";").Replace("/", ";").Replace("\\", ";");
                foreach (var emailItre in emailContact.Split(';')) if (EUmEmailValido(emailItre.NoAccents())) message.To.Add(GetMailAddress(emailItre.NoAccents(),
                                                                                                             contact.Name.NoAccents()));

            }
        }

        /// <summary>
        /// Renders every bill in the group to a temporary HTML file, converts them all into one PDF
        /// in their order and returns the name GetPdfNameByBoe gives for the group's first bill.
        /// Invoice-model PDFs are produced per bill but kept separate from that PDF. contractBank
        /// is dereferenced, so it must not be null.
        /// </summary>
        private string GetGroupedBoePdfFileName(CompanyLocal companyLocal, IGrouping<int, BillOfExchange> boes, bool isTest, bool isToSaveFile, ContractBank contractBank)
        {
            // A4 page of 210 by 297 with 5 and 9 side margins and no top or bottom margin;
            // GetBoePdfFileName uses the same settings.
            var htmlToPdf = new HtmlToPdfConverter
            {
                Size = PageSize.A4,
                PageWidth = 210,
                PageHeight = 297,
                Margins =
                                {
                                    Top = 0,
                                    Bottom = 0,
                                    Left = 5,
                                    Right = 9
                                },
                Zoom = 2
            };

            var listaArquivos = new List<string>();

            foreach (var boe in boes)
            {
                var html = new BillOfExchangePrint().GetFullHtmlBoeToPdf(boe, isTest, contractBank);
                // Each temp file is named after the bill's DocEntry and InstallmentID.
                var temp = Path.GetTempPath() + "\\boleto" + boe.DocEntry + "_" + boe.InstallmentID + ".html";

                listaArquivos.Add(temp);

                File.WriteAllText(temp, html);
                
                //Inclusão do modelo de fatura no final do PDF
                if (!contractBank.ImprimirModeloFaturaComBoleto || !(contractBank.RelatorioModeloFatura.Length > 0L)) continue;
                
                var serRel = new ServicoRelatorioModeloDeFatura();

                var modeloFaturaStream = serRel.ObtrRelatorioPdf(contractBank, boe, companyLocal);
                if (modeloFaturaStream == null) { continue; }

                var relatorioModeloDeFatura = new KeyValuePair<BillOfExchange, MemoryStream>(boe, modeloFaturaStream);
                relatorioModeloDeFatura.ObterNomeDoPdfParaRelatorioFaturamento(companyLocal, contractBank.NomeDoPdfRelatorioModeloFatura);
            
            }

            var xpsFileStream = new MemoryStream();
            // All HTML files become pages of a single PDF written into the memory stream.
            htmlToPdf.GeneratePdfFromFiles(listaArquivos.ToArray(), null, xpsFileStream);

            // Temp files are deleted only after conversion, since the converter reads them by
            // path.
            listaArquivos.ForEach(c => File.Delete(c));

            var relatorioPdfBoe = new KeyValuePair<BillOfExchange, MemoryStream>(boes.FirstOrDefault(), xpsFileStream);

            var pdfName = relatorioPdfBoe.GetPdfNameByBoe(companyLocal);

            return pdfName;
        }

        /// <summary>
        /// Renders one bill to PDF in memory and returns the names from GetPdfNameByBoe. The boleto
        /// PDF is always first, and an invoice-model PDF follows when configured. contractBank
        /// defaults to null but is read after rendering, so callers must pass it.
        /// </summary>
        public List<string> GetBoePdfFileName(CompanyLocal companyLocal, BillOfExchange boe, bool isTest = false, bool isToSaveFile = true, ContractBank contractBank = null)
        {
            var htmlToPdf = new HtmlToPdfConverter
            {
                Size = PageSize.A4,
                PageWidth = 210,
                PageHeight = 297,
                Margins =
                                {
                                    Top = 0,
                                    Bottom = 0,
                                    Left = 5,
                                    Right = 9
                                },
                Zoom = 2
            };
            var html = new BillOfExchangePrint().GetFullHtmlBoeToPdf(boe, isTest, contractBank);

            var xpsFileStream = new MemoryStream();

            htmlToPdf.GeneratePdf(html, null, xpsFileStream);
            var relatorioPdfBoe = new KeyValuePair<BillOfExchange, MemoryStream>(boe, xpsFileStream);

            var pdfName = relatorioPdfBoe.GetPdfNameByBoe(companyLocal);

            var listaPdfName = new List<string>() { pdfName};

            // Example: ImprimirModeloFaturaComBoleto set and a non-empty report give two names,
            // unless ObtrRelatorioPdf returns null.
            if (!contractBank.ImprimirModeloFaturaComBoleto || !(contractBank.RelatorioModeloFatura.Length > 0L)) return listaPdfName;

            var serRel = new ServicoRelatorioModeloDeFatura();

            var modeloFaturaStream = serRel.ObtrRelatorioPdf(contractBank, boe, companyLocal);
            if (modeloFaturaStream == null) { return listaPdfName; }

            var relatorioModeloDeFatura = new KeyValuePair<BillOfExchange, MemoryStream>(boe, modeloFaturaStream);

            var modeloFaturaPdfName =
    relatorioModeloDeFatura.ObterNomeDoPdfParaRelatorioFaturamento(companyLocal, contractBank.NomeDoPdfRelatorioModeloFatura);
            listaPdfName.Add(modeloFaturaPdfName);



            return listaPdfName;
        }

        #region Private Methods

        private static void CheckIfExistsAnyBoe(IEnumerable<BillOfExchange> boExchanges)
        {
            // Used by the batch SendEmail, so an empty batch fails before any handler is raised.
            if (boExchanges.IsEmpty()) throw new ArgumentOutOfRangeException(nameof(boExchanges),
                "Não foi passado nenhum boleto para ser enviado");
        }

        private void CheckIfEmailWasSetting(CompanyLocal companyLocal)
        {
            // Checked before settings validation; the message names the company so the failing one
            // can be found in a batch.
            if (!companyLocal.EmailAutomatic) throw new Exception(
                $"Envio de e-mail não foi habilitado para esta empresa - [{companyLocal.CompanyName}]");
        }

        private IEnumerable<BusinessPartnerContact> GetPartnerContact(string companyDb, string cardCode)
        {
            // Contacts are read from the company's own database, identified by CompanyDb.
            var businessPartnerContact = new BusinessPartnerContact(companyDb);
            return businessPartnerContact.GetByBusinessPartner(cardCode);
        }

        private static string GetHtmlBody(CompanyLocal companyLocal, IEnumerable<MailAddress> emailTo, string messageCustom)
        {
            var allDest = string.Join(" ;", emailTo.Select(c => c.Address));

            // A custom message is used as the whole body, with no wrapper HTML.
            if (companyLocal.IsMessageCustom)
            {
                return messageCustom;
            }

            return $@"
               
                <h2>Notificação de Geração de Boleto</h2>

                <table>
                   <thead>   		
                   </thead>
                   <tbody>
   		                <tr>
   			                <th>Emitente: </th>
   			                <th>{companyLocal.CompanyName}</th>
   		                </tr>
   		                		                
                   </tbody>
                   <tfoot>
                   </tfoot>
                </table>

                <h5>Este e-mail foi enviado a {allDest}, porque suas preferências de e-mail estão definidas para receber nossas notificações.</h5>
                
                
            ";
        }

        /// <summary>
        /// Same layout as GetHtmlBody, but the heading is given by the caller and there is no
        /// custom-message branch.
        /// </summary>
        internal static string GetHtmlBodyDanfeAndXml(string companyName, IEnumerable<MailAddress> emailTo, string messageCustom, string notification)
        {
            var allDest = string.Join(" ;", emailTo.Select(c => c.Address));

            return $@"
               
                <h2>{notification}</h2>

                <table>
                   <thead>   		
                   </thead>
                   <tbody>
   		                <tr>
   			                <th>Emitente: </th>
   			                <th>{companyName}</th>
   		                </tr>
   		                		                
                   </tbody>
                   <tfoot>
                   </tfoot>
                </table>

                <h5>Este e-mail foi enviado a {allDest}, porque suas preferências de e-mail estão definidas para receber nossas notificações.</h5>
               
                
            ";
        }

        private MailAddress GetFrom(CompanyLocal companyLocal)
        {
            // The company's address is the sender, with the company name as display name.
            return GetMailAddress(companyLocal.EmailAddress, companyLocal.CompanyName);
        }

        /// <summary>
        /// Without a custom subject it returns a fixed text, with title and installment unless the
        /// call comes from the service. With a custom subject it fills SubjectCustom from the
        /// bill's columns plus the document's NumAtCard. Outside test mode it loads the document
        /// first, loading grouped installments from the database when missing. In test mode boe.Doc
        /// must already be set. Duplicate column names, or a column already named like NumAtCard,
        /// make the dictionary calls throw.
        /// </summary>
        public string GetSubject(CompanyLocal companyLocal, BillOfExchange boe, bool isTest = false, bool isInvokeByService = false)
        {
            if (!companyLocal.IsSubjectCustom)
                return !isInvokeByService
                        ? $"Boleto de: [{companyLocal.CompanyName}] - Título : {boe.Document}/{boe.InstallmentID} "
                        : $"Boleto de: [{companyLocal.CompanyName}]";

            var tableAdapterFields = boe.Collumns.ToDictionary(c => c.Name, e => e.Value);

            //Find the document 
            if (!isTest)
            {
                if (boe.IsInstGrouped)
                {
                    //Carrega as parcelas do boleto
                    if (!boe.Installments.Any())
                    {
                        var installments = DbMeldeVel.GetAll<BillOfExchangeInstallment>(
                            new KeyValuePair<string, object>(BillOfExchangeInstallment.FieldsName.BoeId, boe.ID));
                        boe.Installments = installments;
                    }

                    var inst = boe.Installments.FirstOrDefault();
                    if (inst != null)
                        boe.Doc = B1Helper.GetDocument(inst.DocEntry.To<int>(),
                            (eDocumentObjectType)inst.DocType,
                        companyLocal.CompanyDb);
                }
                else
                {
                    boe.Doc = B1Helper.GetDocument(boe.DocEntry.To<int>(), boe.DocType,
                        companyLocal.CompanyDb);
                }
            }

            tableAdapterFields.Add(Document.FieldsName.NumAtCard, boe.Doc.NumAtCard);

            var stringTemplate = new StringTemplate(tableAdapterFields, companyLocal.SubjectCustom);
            return stringTemplate.GetString();
        }

        /// <summary>
        /// Custom subjects here always load the document, since there is no test branch. Default
        /// subjects only tell DANFE from XML.
        /// </summary>
        public string GetSubjectFromDanfe(CompanyLocal companyLocal, BillOfExchange boe, bool isDanfe = false)
        {
            if (!companyLocal.IsSubjectCustom)
                return isDanfe
                        ? $"DANFE : [{companyLocal.CompanyName}]"
                        : $"XMl : [{companyLocal.CompanyName}]";

            var tableAdapterFields = boe.Collumns.ToDictionary(c => c.Name, e => e.Value);

            //Find the document 
            boe.Doc = B1Helper.GetDocument(boe.DocEntry.To<int>(), boe.DocType,
            companyLocal.CompanyDb);
            tableAdapterFields.Add(Document.FieldsName.NumAtCard, boe.Doc.NumAtCard);
            var stringTemplate = new StringTemplate(tableAdapterFields, companyLocal.SubjectCustom);
            return stringTemplate.GetString();
        }

        /// <summary>
        /// Returns the default text unless the company uses a custom message, then fills
        /// MessageCustom like GetSubject. The document is loaded only when boe.Doc is not set yet
        /// and this is not a test. Grouped installments are not loaded here, so a missing list
        /// leaves Doc null and NumAtCard null.
        /// </summary>
        public string GetMessage(CompanyLocal companyLocal, BillOfExchange boe, string defaultMessage, bool isTest)
        {
            if (!companyLocal.IsMessageCustom)
                return defaultMessage;

            var tableAdapterFields = (boe.Collumns.ToDictionary(c => c.Name, e => e.Value));

            //Find the document 
            if (boe.Doc == null && !isTest)
            {
                if (boe.IsInstGrouped)
                {
                    var inst = boe.Installments.FirstOrDefault();
                    if (inst != null)
                        boe.Doc = B1Helper.GetDocument(inst.DocEntry.To<int>(), (eDocumentObjectType)inst.DocType,
                        companyLocal.CompanyDb);
                }
                else
                {
                    boe.Doc = B1Helper.GetDocument(boe.DocEntry.To<int>(), boe.DocType,
                        companyLocal.CompanyDb);
                }
            }

            tableAdapterFields.Add(Document.FieldsName.NumAtCard, boe.Doc?.NumAtCard);
            var stringTemplate = new StringTemplate(tableAdapterFields, companyLocal.MessageCustom);
            return stringTemplate.GetString();
        }

        private MailAddress GetMailAddress(string email, string displayName)
        {
            // MailAddress throws FormatException for a malformed address, which aborts the mail
            // being built.
            var mailAddress = new MailAddress(email, displayName);
            return mailAddress;
        }

        private static SmtpClient GetSmtpClient(CompanyLocal companyLocal)
        {
            // Uses the company's host, port and user credentials; EnableSsl follows
            // EmailEnableTls. The caller owns and disposes the client.
            var smtpClient = new SmtpClient(companyLocal.EmailSmtpAddress, companyLocal.EmailSmtpPort)
            {
                UseDefaultCredentials = false,
                Credentials = new NetworkCredential(companyLocal.EmailUser, companyLocal.EmailPassword),
                EnableSsl = companyLocal.EmailEnableTls
            };

            return smtpClient;
        }

        
        
        /// <summary>
        /// Exports bills to PDF, either grouped by DocEntry or one by one depending on
        /// ExportarBoletosAgrupadosPorDocumento. Companies are loaded once and matched per bill.
        /// The first bill whose company lacks PathToSaveBoe throws, after earlier bills were
        /// already exported.
        /// </summary>
        public void SaveBoeToPath(List<BillOfExchange> listOfBoes)
        {
            //get setting
            var setting = Setting.GetSetting(true);

            var companysIds = listOfBoes.Select(x => x.CompanyID).ToList();
            var companies = DbMeldeVel.GetAll<CompanyLocal>().Where(x => companysIds.Contains(x.Id)).ToList();

            if (setting.ExportarBoletosAgrupadosPorDocumento)
            {
                var grupo = listOfBoes.GroupBy(c => c.DocEntry);
                foreach (var item in grupo)
                {
                    // The group's first bill decides the company and contract bank for the whole
                    // group, since grouping is by DocEntry only.
                    var boe = item.FirstOrDefault();
                    var contractBank = DbMeldeVel.GetByKey<ContractBank>(boe.ContractBank);
                    //Busca a empresa
                    var companyLocal = companies.FirstOrDefault(c => c.Id == boe.CompanyID);

                    if (string.IsNullOrEmpty(companyLocal?.PathToSaveBoe))
                        throw new Exception($"O diretório para salvar o Boleto não está configurado no cadastro da empresa [{companyLocal?.Id} - {companyLocal?.CompanyName}]");

                    GetGroupedBoePdfFileName(companyLocal, item, false, true, contractBank);
                }
            }
            else
            {
                foreach (var boe in listOfBoes)
                {
                    var contractBank = DbMeldeVel.GetByKey<ContractBank>(boe.ContractBank);
                    //Busca a empresa
                    var companyLocal = companies.FirstOrDefault(c => c.Id == boe.CompanyID);

                    if (string.IsNullOrEmpty(companyLocal?.PathToSaveBoe))
                        throw new Exception($"O diretório para salvar o Boleto não está configurado no cadastro da empresa [{companyLocal?.Id} - {companyLocal?.CompanyName}]");

                    GetBoePdfFileName(companyLocal, boe, false, true, contractBank);
                }
            }
        }

        #endregion
    }
}
