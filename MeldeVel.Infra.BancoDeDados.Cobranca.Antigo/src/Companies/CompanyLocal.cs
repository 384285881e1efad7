/*
 * Maps one company's receivables settings onto a database table row and controls how that row may
 * be saved. Each column is a TableAdapterField built from a FieldsName constant and a
 * FieldsDescription label, and each public property reads or writes that field's Value. The
 * constructor attaches CompanySource_OnBeforeSave to both insert and update. That handler checks
 * the required data, calls ValidateChangeCompanyDb to compare the row with its stored copy and
 * count BillOfExchange rows for the same Id, and calls ValidateEmailSetting only when automatic
 * e-mail is on. GetCompanyByOrThrow looks up exactly one row by database and branch, and GetAll
 * loads every row.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies
{
    /// <summary>
    /// One company's settings row for the receivables service: delivery by e-mail and WhatsApp,
    /// printing, file folders and message templates. Every save passes through
    /// CompanySource_OnBeforeSave, which rejects incomplete data and blocks a database change once
    /// slips exist.
    /// </summary>
    public class CompanyLocal : TableAdapter
    {
        /// <summary>
        /// Holds the physical table name built from the shared table prefix.
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// Set once, when the struct is first used. Every CompanyLocal passes it to the base
            /// constructor, so all instances read and write the same physical table.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("CompanyLocal");
        }
        /// <summary>
        /// Database column names. Several differ from the member name, such as
        /// UsarSoftwareTerceiroNfe → "UsarNfeTerceiro", PathXmlNfSe → "PathXmlNfse" and PathNfSe →
        /// "PathDanfeNfse". Changing a value here renames the column the adapter reads and writes.
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// The Id column is the key that ValidateChangeCompanyDb gives to GetByKey. Its value
            /// is also the one matched against the BillOfExchange CompanyID column when slips are
            /// counted.
            /// </summary>
            public static readonly string Id = "Id";
            /// <summary>
            /// GetCompanyByOrThrow passes this name as its only query filter, so renaming the
            /// constant also changes the column that lookup searches.
            /// </summary>
            public static readonly string CompanyDb = "CompanyDb";
            public static readonly string CompanyName = "CompanyName";
            /// <summary>
            /// No query in this class filters on this column. GetCompanyByOrThrow compares the
            /// branch value in memory after loading the rows.
            /// </summary>
            public static readonly string BPLId = "BPLId";
            /// <summary>
            /// UserName and Password are the two columns the save handler requires outside hosted
            /// environments.
            /// </summary>
            public static readonly string UserName = "UserName";
            public static readonly string Password = "Password";
            /// <summary>
            /// This flag decides whether a save also runs the e-mail checks in
            /// ValidateEmailSetting.
            /// </summary>
            public static readonly string EmailAutomatic = "EmailAutomatic";
            /// <summary>
            /// EmailToPartner, EmailToContact, EmailToProject and EmailCustomize are the four
            /// recipient sources, and at least one must be on whenever the e-mail block is
            /// validated.
            /// </summary>
            public static readonly string EmailToPartner = "EmailToPartner";
            public static readonly string EmailToContact = "EmailToContact";
            public static readonly string EmailSmtpAddress = "EmailSmtpAddress";
            public static readonly string EmailSmtpPort = "EmailSmtpPort";
            public static readonly string EmailAddress = "EmailAddress";
            public static readonly string EmailEnableTls = "EmailEnableTls";
            public static readonly string EmailUser = "EmailUser";
            public static readonly string EmailPassword = "EmailPassword";
            public static readonly string EmailCco = "EmailCco";
            /// <summary>
            /// Required only when ValidateEmailSetting is called with isTest true.
            /// </summary>
            public static readonly string EmailTestAddress = "EmailTestAddress";
            /// <summary>
            /// MessageCustom holds the text and IsMessageCustom is its switch. The save handler
            /// requires the text only while the switch is on.
            /// </summary>
            public static readonly string MessageCustom = "MessageCustom";
            public static readonly string IsMessageCustom = "IsMessageCustom";
            /// <summary>
            /// SubjectCustom and IsSubjectCustom form the same kind of pair for the subject, but no
            /// save rule links them.
            /// </summary>
            public static readonly string SubjectCustom = "SubjectCustom";
            public static readonly string IsSubjectCustom = "IsSubjectCustom";
            public static readonly string DateDocOrBoeStart = "DateDocOrBoeStart";
            public static readonly string SendBoeInEmail = "SendBoeInEmail";
            public static readonly string SendXmlInEmail = "SendXmlInEmail";
            public static readonly string SendDANFEInEmail = "SendDANFEInEmail";
            public static readonly string PathDanfe = "PathDanfe";
            public static readonly string PathXml = "PathXml";
            public static readonly string PrinterAddress = "PrinterAddress";
            public static readonly string CanRunServiceIntegration = "CanRunServiceIntegration";
            public static readonly string PrintBoeAutomatic = "PrintBoeAutomatic";
            public static readonly string PrintDanfeAutomatic = "PrintDanfeAutomatic";
            public static readonly string PathToSaveBoe = "PathToSaveBoe";
            public static readonly string SaveBoeInPath = "SaveBoeInPath";
            public static readonly string UseTaxNfe = "UseTaxNfe";
            public static readonly string UseTaxNfse = "UseTaxNfse";
            public static readonly string GenerateBoeForAutorizedNote = "GenerateBoeForAutorizedNote";
            /// <summary>
            /// Stored as text. The field allows 15 characters.
            /// </summary>
            public static readonly string PayMethodCod = "PayMethodCod";
            /// <summary>
            /// This column and SoftwareTerceiroNfe are the two integer fields declared with the
            /// extra 11 and 10 arguments.
            /// </summary>
            public static readonly string AttemptToGenerateBoe = "AttemptToGenerateBoe";
            public static readonly string PathXmlNfSe = "PathXmlNfse";
            public static readonly string PathNfSe = "PathDanfeNfse";
            public static readonly string PathNfModel21 = "PathNfModel21";
            public static readonly string PathNfModel22 = "PathNfModel22";
            public static readonly string DoNotSendAttachment = "DoNotSendAttachment";
            public static readonly string EmailToProject = "EmailToProject";
            public static readonly string BoeFileName = "BoeFileName";
            public static readonly string OrganizeDirectorysByDate = "OrganizeDirectorysByDate";
            public static readonly string OrganizeDirectoryByContract = "OrganizeDirectoryByContract";
            public static readonly string EmailCustomize = "EmailCustomize";
            public static readonly string EmailCustomizeQuery = "EmailCustomizeQuery";
            public static readonly string EnviaEmailCopiaClienteSemEmail = "EnviaEmailCopiaClienteSemEmail";
            public static readonly string UsarSoftwareTerceiroNfe = "UsarNfeTerceiro";
            public static readonly string SoftwareTerceiroNfe = "SoftwareTerceiroNfe";
            public static readonly string EnvioPdfProtegidoPorSenha = "EnvioPdfProtegidoPorSenha";
            /// <summary>
            /// From here on, the columns come in pairs. The name starting with Assunto or Mensagem
            /// is a Boolean switch, and the name starting with Email holds the subject or message
            /// text, as the field declarations' types show.
            /// </summary>
            public static readonly string AssuntoEmailNotaCustom = "AssuntoEmailNotaCustom";
            public static readonly string EmailAssuntoNotaCustom = "EmailAssuntoNotaCustom";
            public static readonly string MensagemEmailNotaCustom = "MensagemEmailNotaCustom";
            public static readonly string EmailMensagemNotaCustom = "EmailMensagemNotaCustom";
            public static readonly string AssuntoEmailPixCustom = "AssuntoEmailPixCustom";
            public static readonly string EmailAssuntoPixCustom = "EmailAssuntoPixCustom";
            public static readonly string MensagemEmailPixCustom = "MensagemEmailPixCustom";
            public static readonly string EmailMensagemPixCustom = "EmailMensagemPixCustom";
            /// <summary>
            /// An integer column. The class reads and writes it but sets no range for it.
            /// </summary>
            public static readonly string DiaBuscaDocumento = "DiaBuscaDocumento";
            public static readonly string NaoImprimirBoletosRenegociacao = "NaoImprimirBoletosRenegociacao";
            public static readonly string ImprimirBoletoEmCarne = "ImprimirBoletoEmCarne";
            public static readonly string AssuntoEmailLinkCustom = "AssuntoEmailLinkCustom";
            public static readonly string EmailAssuntoLinkCustom = "EmailAssuntoLinkCustom";
            public static readonly string MensagemEmailLinkCustom = "MensagemEmailLinkCustom";
            public static readonly string EmailMensagemLinkCustom = "EmailMensagemLinkCustom";
            public static readonly string DanfeNFSeViaLink = "DanfeNFSeViaLink";
            public static readonly string NaoEnviaCopiaOculta = "NaoEnviaCopiaOculta";
            /// <summary>
            /// These three WhatsApp recipient switches, phone, contacts and custom query, mirror
            /// the e-mail recipient flags. However, no save rule requires any of them.
            /// </summary>
            public static readonly string EnviarMensagemCelularPrincipal = "EnviarMensagemCelularPrincipal";
            public static readonly string EnviarMensagemContatosCliente = "EnviarMensagemContatosCliente";
            public static readonly string EnviarListaCustomizadaTelefone = "EnviarListaCustomizadaTelefone";
            /// <summary>
            /// Holds query text for the custom phone list, paired with the
            /// EnviarListaCustomizadaTelefone switch, just as EmailCustomizeQuery pairs with
            /// EmailCustomize.
            /// </summary>
            public static readonly string TelefoneQueryCustomizada = "TelefoneQueryCustomizada";
            public static readonly string TokenApiWhatsApp = "TokenApiWhatsApp";
            public static readonly string ChaveSecretaApiWhatsApp = "ChaveSecretaApiWhatsApp";
            public static readonly string NumeroApiWhatsApp = "NumeroApiWhatsApp";
            public static readonly string TemplateMensagemBoletoWhatsApp = "TemplateMensagemBoletoWhatsApp";
            public static readonly string TipoAmbienteApiWhatsApp = "TipoAmbienteApiWhatsApp";
            /// <summary>
            /// The column, the constant and the property all use the spelling
            /// EnviarMensagemWatsApp, so a rename has to change all of them together or the adapter
            /// will look for a column that does not exist.
            /// </summary>
            public static readonly string EnviarMensagemWatsApp = "EnviarMensagemWatsApp";
            public static readonly string TemplateMensagemNotaWhatsApp = "TemplateMensagemNotaWhatsApp";
            public static readonly string TelefoneTesteWhatsApp = "TelefoneTesteWhatsApp";
            /// <summary>
            /// AcessoTokenApiWhatsApp and DataExpiracaoToken are stored side by side: a text value
            /// and a DateTime. This class does not compare them.
            /// </summary>
            public static readonly string AcessoTokenApiWhatsApp = "AcessoTokenApiWhatsApp";
            public static readonly string DataExpiracaoToken = "DataExpiracaoToken";
            /// <summary>
            /// The last column. New columns are added here, with a matching FieldsDescription
            /// label, TableAdapterField and property.
            /// </summary>
            public static readonly string ExportarXml = "ExportarXml";

        }
        /// <summary>
        /// Display labels paired with each column. They are passed to TableAdapterField alongside
        /// the column name.
        /// </summary>
        public struct FieldsDescription
        {
            /// <summary>
            /// Labels are plain text. Changing one alters only the description handed to
            /// TableAdapterField, never the column that is read or written.
            /// </summary>
            public static readonly string Id = "Código";
            public static readonly string CompanyDb = "Banco de Dados";
            public static readonly string CompanyName = "Nome da Empresa";
            public static readonly string BPLId = "Multi-filial";
            /// <summary>
            /// UserName and EmailUser both carry the label "Usuário", so the label alone does not
            /// tell the company login from the SMTP login.
            /// </summary>
            public static readonly string UserName = "Usuário";
            public static readonly string Password = "Password";
            public static readonly string EmailAutomatic = "Enviar E-mail";
            public static readonly string EmailToPartner = "Enviar e-mail para o cliente";
            public static readonly string EmailToContact = "Enviar E-mail para os contatos do parceiro";
            public static readonly string EmailSmtpAddress = "Endereço do Servidor SMTP";
            public static readonly string EmailSmtpPort = "Porta Smtp";
            public static readonly string EmailAddress = "E-mail";
            public static readonly string EmailEnableTls = "Ativar TLS";
            public static readonly string EmailUser = "Usuário";
            public static readonly string EmailPassword = "Password Email";
            public static readonly string EmailCco = "Email com Cópia para";
            public static readonly string EmailTestAddress = "Endereço E-mail teste";
            public static readonly string MessageCustom = "Mensagem Customizada";
            public static readonly string IsMessageCustom = "Customizar Mensagem ?";
            public static readonly string SubjectCustom = "Customizar Assunto";
            public static readonly string IsSubjectCustom = "Customizar Assunto ?";
            /// <summary>
            /// This label is the one shown for DateDocOrBoeStart, a DateTime column.
            /// </summary>
            public static readonly string DateDocOrBoeStart = "Data de início dos documentos a serem analisados pelo serviço";
            public static readonly string SendBoeInEmail = "Enviar Boleto por e-mail ";
            public static readonly string SendXmlInEmail = "Enviar Xml do documento por e-mail";
            public static readonly string SendDANFEInEmail = "Enviar DANFE do documento por e-mail";
            public static readonly string PathDanfe = "Diretório DANFE";
            public static readonly string PathXml = "Diretório Xml";
            public static readonly string PrinterAddress = "End.da Impressora";
            public static readonly string CanRunServiceIntegration = "Permitir a execução do serviço de integração de notas e boletos";
            public static readonly string PrintBoeAutomatic = "Imprimir Boletos Automaticamente";
            public static readonly string PrintDanfeAutomatic = "Imprimir Danfe Automaticamente";
            public static readonly string PathToSaveBoe = "Diretório para salvar boletos";
            public static readonly string SaveBoeInPath = "Salvar boletos no diretório especificado";
            public static readonly string UseTaxNfe = "Usa TaxOne NFE";
            public static readonly string UseTaxNfse = "Usa TaxOne NFSE";
            public static readonly string GenerateBoeForAutorizedNote = "Gerar boleto somente para notas Autorizadas";
            public static readonly string PayMethodCod = "Meio de Pagamento";
            /// <summary>
            /// This label belongs to AttemptToGenerateBoe.
            /// </summary>
            public static readonly string AttemptToGenerateBoe = "Limite de tentativas de geração de boletos";
            public static readonly string PathXmlNfSe = "Diretório Xml da NFS-e";
            public static readonly string PathNfSe = "Diretório da NFS-e";
            public static readonly string PathNfModel21 = "Dirétorio da NF-Modelo 21";
            public static readonly string PathNfModel22 = "Dirétorio da NF-Modelo 22";
            public static readonly string DoNotSendAttachment = "Não enviar Anexo no Email";
            public static readonly string EmailToProject = "Enviar e-mail para o projeto";
            public static readonly string BoeFileName = "Nome do Arquivo de Boleto para Salvar";
            public static readonly string OrganizeDirectorysByDate = "Organizar Dirotório por Data";
            public static readonly string OrganizeDirectoryByContract = "Organizar Dirotório por Contrato";
            public static readonly string EmailCustomize = "Enviar e-mail para lista customizada";
            public static readonly string EmailCustomizeQuery = "Query para enviar e-mail para lista customizada";
            public static readonly string EnviaEmailCopiaClienteSemEmail = "Enviar para email cópia quando cliente não tiver email";
            public static readonly string UsarSoftwareTerceiroNfe = "Usar Software de Terceiros";
            public static readonly string SoftwareTerceiroNfe = "Software de Terceiro";
            public static readonly string EnvioPdfProtegidoPorSenha = "Envio de PDF protegido por senha";
            public static readonly string AssuntoEmailNotaCustom = "Customizar Assunto e-mail nota?";
            public static readonly string EmailAssuntoNotaCustom = "Assunto e-mail Nota Customizado";
            public static readonly string MensagemEmailNotaCustom = "Customizar Mensagem Email Nota?";
            public static readonly string EmailMensagemNotaCustom = "Mensagem Nota Customizada";
            public static readonly string AssuntoEmailPixCustom = "Customizar Assunto e-mail PIX?";
            public static readonly string EmailAssuntoPixCustom = "Assunto e-mail PIX Customizado";
            public static readonly string MensagemEmailPixCustom = "Customizar Mensagem Email PIX?";
            public static readonly string EmailMensagemPixCustom = "Mensagem PIX Customizada";
            public static readonly string DiaBuscaDocumento = "Dias para Busca de Documento";
            public static readonly string NaoImprimirBoletosRenegociacao = "Não Imprimir automaticamente Boletos de Renegociação";
            public static readonly string ImprimirBoletoEmCarne = "Imprimir Boletos como Carne";
            public static readonly string AssuntoEmailLinkCustom = "Customizar Assunto e-mail Link?";
            public static readonly string EmailAssuntoLinkCustom = "Assunto e-mail Link Customizado";
            public static readonly string MensagemEmailLinkCustom = "Customizar Mensagem Email Link?";
            public static readonly string EmailMensagemLinkCustom = "Mensagem Link Customizada";
            public static readonly string DanfeNFSeViaLink = "Danfe NFS-e por Link";
            public static readonly string NaoEnviaCopiaOculta = "Não enviar como cópia oculta";
            public static readonly string EnviarMensagemCelularPrincipal = "Enviar Mensagem Celular Principal";
            public static readonly string EnviarMensagemContatosCliente = "Enviar Mensagem Contatos Cliente";
            public static readonly string EnviarListaCustomizadaTelefone = "Enviar Lista Customizada Telefone";
            public static readonly string TelefoneQueryCustomizada = "Telefone Query Customizada";
            public static readonly string TokenApiWhatsApp = "Token Api WhatsApp";
            public static readonly string ChaveSecretaApiWhatsApp = "Chave Secreta Api WhatsApp";
            public static readonly string NumeroApiWhatsApp = "Número Api WhatsApp";
            public static readonly string TemplateMensagemBoletoWhatsApp = "Template Mensagem Boleto WhatsApp";
            public static readonly string TipoAmbienteApiWhatsApp = "Tipo Ambiente Api WhatsApp";
            /// <summary>
            /// This label is paired with the EnviarMensagemWatsApp column.
            /// </summary>
            public static readonly string EnviarMensagemWatsApp = "Enviar Boleto Por WatsApp";
            public static readonly string TemplateMensagemNotaWhatsApp = "Template Mensagem Nota WhatsApp";
            public static readonly string TelefoneTesteWhatsApp = "Telefone Teste WhatsApp";
            public static readonly string AcessoTokenApiWhatsApp = "Acesso Token Api WhatsApp";
            public static readonly string DataExpiracaoToken = "Data Expiração Token";
            /// <summary>
            /// The last label. It must stay in step with the FieldsName entry of the same name.
            /// </summary>
            public static readonly string ExportarXml = "Exportar XML";
        }



        /// <summary>
        /// Fallback file name used whenever no name is stored. The braces mark placeholders that
        /// are left in the text as they are.
        /// </summary>
        private const string DefaultBoePdfFileName = "Boleto_{CompanyName}_{ControlKey}.pdf";
        /// <summary>
        /// The key field, and the only one declared with a trailing true argument. Because the save
        /// handler refuses Id 0, callers must set Id before any Add or Update.
        /// </summary>
        private TableAdapterField m_Id = new TableAdapterField(FieldsName.Id, FieldsDescription.Id, DbType.Int32, 11, 0, true);
        /// <summary>
        /// String columns use the constructor overload that takes a number instead of a DbType.
        /// Here it is 128, the figure also given in the CompanyDb property's note.
        /// </summary>
        private TableAdapterField m_CompanyDb = new TableAdapterField(FieldsName.CompanyDb, FieldsDescription.CompanyDb, 128);
        private TableAdapterField m_CompanyName = new TableAdapterField(FieldsName.CompanyName, FieldsDescription.CompanyName, 200);
        /// <summary>
        /// Declared as Int32 with no size arguments. The property's own note calls it Smallint.
        /// </summary>
        private TableAdapterField m_BPLId = new TableAdapterField(FieldsName.BPLId, FieldsDescription.BPLId, DbType.Int32);
        /// <summary>
        /// UserName and Password both take 20. Outside hosted environments, a blank value in either
        /// one fails the save.
        /// </summary>
        private TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, FieldsDescription.UserName, 20);
        private TableAdapterField m_Password = new TableAdapterField(FieldsName.Password, FieldsDescription.Password, 20);
        /// <summary>
        /// With this flag off, the save handler returns before the SMTP fields below are checked.
        /// </summary>
        private readonly TableAdapterField m_EmailAutomatic = new TableAdapterField(FieldsName.EmailAutomatic, FieldsDescription.EmailAutomatic, DbType.Boolean);
        /// <summary>
        /// One of the four recipient switches that ValidateEmailSetting requires at least one of.
        /// </summary>
        private readonly TableAdapterField m_EmailToPartner = new TableAdapterField(FieldsName.EmailToPartner, FieldsDescription.EmailToPartner, DbType.Boolean);
        private readonly TableAdapterField m_EmailToContact = new TableAdapterField(FieldsName.EmailToContact, FieldsDescription.EmailToContact, DbType.Boolean);
        /// <summary>
        /// Required by ValidateEmailSetting, which rejects only null or empty text.
        /// </summary>
        private readonly TableAdapterField m_EmailSmtpAddress = new TableAdapterField(FieldsName.EmailSmtpAddress, FieldsDescription.EmailSmtpAddress, 300);
        /// <summary>
        /// An integer, and ValidateEmailSetting needs it above zero. For example, 0 or -25 both
        /// fail with the SMTP port message.
        /// </summary>
        private readonly TableAdapterField m_EmailSmtpPort = new TableAdapterField(FieldsName.EmailSmtpPort, FieldsDescription.EmailSmtpPort, DbType.Int32);
        private readonly TableAdapterField m_EmailAddress = new TableAdapterField(FieldsName.EmailAddress, FieldsDescription.EmailAddress, 300);
        private readonly TableAdapterField m_EmailEnableTls = new TableAdapterField(FieldsName.EmailEnableTls, FieldsDescription.EmailEnableTls, DbType.Boolean);
        private readonly TableAdapterField m_EmailUser = new TableAdapterField(FieldsName.EmailUser, FieldsDescription.EmailUser, 200);
        /// <summary>
        /// Kept in its own 200-wide field, separate from the 20-wide company login Password.
        /// </summary>
        private readonly TableAdapterField m_EmailPassword = new TableAdapterField(FieldsName.EmailPassword, FieldsDescription.EmailPassword, 200);
        /// <summary>
        /// ValidateEmailSetting does not check this copy address.
        /// </summary>
        private readonly TableAdapterField m_EmailCco = new TableAdapterField(FieldsName.EmailCco, FieldsDescription.EmailCco, 200);
        /// <summary>
        /// Checked only for a test send, when ValidateEmailSetting gets isTest true.
        /// </summary>
        private readonly TableAdapterField m_EmailTestAddress = new TableAdapterField(FieldsName.EmailTestAddress, FieldsDescription.EmailTestAddress, 300);
        /// <summary>
        /// Takes 2000. It is required only when m_IsMessageCustom is on, and a text of spaces still
        /// passes.
        /// </summary>
        private readonly TableAdapterField m_MessageCustom = new TableAdapterField(FieldsName.MessageCustom, FieldsDescription.MessageCustom, 2000);
        private readonly TableAdapterField m_IsMessageCustom = new TableAdapterField(FieldsName.IsMessageCustom, FieldsDescription.IsMessageCustom, DbType.Boolean);
        private readonly TableAdapterField m_SubjectCustom = new TableAdapterField(FieldsName.SubjectCustom, FieldsDescription.SubjectCustom, 200);
        private readonly TableAdapterField m_IsSubjectCustom = new TableAdapterField(FieldsName.IsSubjectCustom, FieldsDescription.IsSubjectCustom, System.Data.DbType.Boolean);
        /// <summary>
        /// A DateTime column. No save rule checks it.
        /// </summary>
        private readonly TableAdapterField m_DateDocOrBoeStart = new TableAdapterField(FieldsName.DateDocOrBoeStart, FieldsDescription.DateDocOrBoeStart, System.Data.DbType.DateTime);
        private readonly TableAdapterField m_SendBoeInEmail = new TableAdapterField(FieldsName.SendBoeInEmail, FieldsDescription.SendBoeInEmail, DbType.Boolean);
        private readonly TableAdapterField m_SendXmlInEmail = new TableAdapterField(FieldsName.SendXmlInEmail, FieldsDescription.SendXmlInEmail, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_SendDANFEInEmail = new TableAdapterField(FieldsName.SendDANFEInEmail, FieldsDescription.SendDANFEInEmail, DbType.Boolean);
        private readonly TableAdapterField m_PathDanfe = new TableAdapterField(FieldsName.PathDanfe, FieldsDescription.PathDanfe, 200);
        private readonly TableAdapterField m_PathXml = new TableAdapterField(FieldsName.PathXml, FieldsDescription.PathXml, 200);
        private readonly TableAdapterField m_PrinterAddress = new TableAdapterField(FieldsName.PrinterAddress, FieldsDescription.PrinterAddress, 200);
        private readonly TableAdapterField m_CanRunServiceIntegration = new TableAdapterField(FieldsName.CanRunServiceIntegration, FieldsDescription.CanRunServiceIntegration, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_PrintBoeAutomatic = new TableAdapterField(FieldsName.PrintBoeAutomatic, FieldsDescription.PrintBoeAutomatic, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_PrintDanfeAutomatic = new TableAdapterField(FieldsName.PrintDanfeAutomatic, FieldsDescription.PrintDanfeAutomatic, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_PathToSaveBoe = new TableAdapterField(FieldsName.PathToSaveBoe, FieldsDescription.PathToSaveBoe, 200);
        private readonly TableAdapterField m_SaveBoeInPath = new TableAdapterField(FieldsName.SaveBoeInPath, FieldsDescription.SaveBoeInPath, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UseTaxNfe = new TableAdapterField(FieldsName.UseTaxNfe, FieldsDescription.UseTaxNfe, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_UseTaxNfse = new TableAdapterField(FieldsName.UseTaxNfse, FieldsDescription.UseTaxNfse, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_GenerateBoeForAutorizedNote = new TableAdapterField(FieldsName.GenerateBoeForAutorizedNote, FieldsDescription.GenerateBoeForAutorizedNote, System.Data.DbType.Boolean);
        private readonly TableAdapterField m_PayMethodCod = new TableAdapterField(FieldsName.PayMethodCod, FieldsDescription.PayMethodCod, 15);
        /// <summary>
        /// Declared with the arguments 11 and 10, the same pair used for m_SoftwareTerceiroNfe.
        /// </summary>
        private readonly TableAdapterField m_AttemptToGenerateBoe = new TableAdapterField(FieldsName.AttemptToGenerateBoe, FieldsDescription.AttemptToGenerateBoe, DbType.Int32, 11, 10);
        /// <summary>
        /// Bound to the column named "PathDanfeNfse", not "PathNfSe".
        /// </summary>
        private readonly TableAdapterField m_PathNfSe = new TableAdapterField(FieldsName.PathNfSe, FieldsDescription.PathNfSe, 300);
        /// <summary>
        /// Bound to the column named "PathXmlNfse", which is spelled with a lowercase "se".
        /// </summary>
        private readonly TableAdapterField m_PathXmlNfSe = new TableAdapterField(FieldsName.PathXmlNfSe, FieldsDescription.PathXmlNfSe, 300);
        private readonly TableAdapterField m_PathNfModel21 = new TableAdapterField(FieldsName.PathNfModel21, FieldsDescription.PathNfModel21, 300);
        private readonly TableAdapterField m_PathNfModel22 = new TableAdapterField(FieldsName.PathNfModel22, FieldsDescription.PathNfModel22, 300);
        private readonly TableAdapterField m_DoNotSendAttachment = new TableAdapterField(FieldsName.DoNotSendAttachment, FieldsDescription.DoNotSendAttachment, System.Data.DbType.Boolean);
        /// <summary>
        /// The field keeps the EmailToProjetc spelling and reads the "EmailToProject" column. It
        /// counts as a recipient source in ValidateEmailSetting.
        /// </summary>
        private readonly TableAdapterField m_EmailToProjetc = new TableAdapterField(FieldsName.EmailToProject, FieldsDescription.EmailToProject, DbType.Boolean);
        /// <summary>
        /// Allows 100 characters. When the stored value is blank, the BoeFileName getter returns
        /// DefaultBoePdfFileName instead.
        /// </summary>
        private readonly TableAdapterField m_BoeFileName = new TableAdapterField(FieldsName.BoeFileName, FieldsDescription.BoeFileName, 100);
        private readonly TableAdapterField m_OrganizeDirectorysByDate = new TableAdapterField(FieldsName.OrganizeDirectorysByDate, FieldsDescription.OrganizeDirectorysByDate, DbType.Boolean);
        private readonly TableAdapterField m_OrganizeDirectoryByContract = new TableAdapterField(FieldsName.OrganizeDirectoryByContract, FieldsDescription.OrganizeDirectoryByContract, DbType.Boolean);
        private readonly TableAdapterField m_EmailCustomize = new TableAdapterField(FieldsName.EmailCustomize, FieldsDescription.EmailCustomize, DbType.Boolean);
        /// <summary>
        /// Holds the query text for the custom e-mail list, sized 1000, and is switched by
        /// m_EmailCustomize. No save rule requires this text when the switch is on.
        /// </summary>
        private readonly TableAdapterField m_EmailCustomizeQuery = new TableAdapterField(FieldsName.EmailCustomizeQuery, FieldsDescription.EmailCustomizeQuery, 1000);
        private readonly TableAdapterField m_EnviaEmailCopiaClienteSemEmail = new TableAdapterField(FieldsName.EnviaEmailCopiaClienteSemEmail, FieldsDescription.EnviaEmailCopiaClienteSemEmail, DbType.Boolean);
        private readonly TableAdapterField m_UsarSoftwareTerceiroNfe = new TableAdapterField(FieldsName.UsarSoftwareTerceiroNfe, FieldsDescription.UsarSoftwareTerceiroNfe, DbType.Boolean);
        /// <summary>
        /// An integer, not a string, so the third-party software is stored as a number.
        /// </summary>
        private readonly TableAdapterField m_SoftwareTerceiroNfe = new TableAdapterField(FieldsName.SoftwareTerceiroNfe, FieldsDescription.SoftwareTerceiroNfe, DbType.Int32, 11, 10);
        private readonly TableAdapterField m_EnvioPdfProtegidoPorSenha = new TableAdapterField(FieldsName.EnvioPdfProtegidoPorSenha, FieldsDescription.EnvioPdfProtegidoPorSenha, DbType.Boolean);
        /// <summary>
        /// The Boolean half of the note-subject pair. Its text counterpart,
        /// m_EmailAssuntoNotaCustom, takes 200.
        /// </summary>
        private readonly TableAdapterField m_AssuntoEmailNotaCustom = new TableAdapterField(FieldsName.AssuntoEmailNotaCustom, FieldsDescription.AssuntoEmailNotaCustom, DbType.Boolean);
        private readonly TableAdapterField m_EmailAssuntoNotaCustom = new TableAdapterField(FieldsName.EmailAssuntoNotaCustom, FieldsDescription.EmailAssuntoNotaCustom, 200);
        private readonly TableAdapterField m_MensagemEmailNotaCustom = new TableAdapterField(FieldsName.MensagemEmailNotaCustom, FieldsDescription.MensagemEmailNotaCustom, DbType.Boolean);
        /// <summary>
        /// The note message text takes 2000, the same as MessageCustom.
        /// </summary>
        private readonly TableAdapterField m_EmailMensagemNotaCustom = new TableAdapterField(FieldsName.EmailMensagemNotaCustom, FieldsDescription.EmailMensagemNotaCustom, 2000);
        private readonly TableAdapterField m_AssuntoEmailPixCustom = new TableAdapterField(FieldsName.AssuntoEmailPixCustom, FieldsDescription.AssuntoEmailPixCustom, DbType.Boolean);
        private readonly TableAdapterField m_EmailAssuntoPixCustom = new TableAdapterField(FieldsName.EmailAssuntoPixCustom, FieldsDescription.EmailAssuntoPixCustom, 200);
        private readonly TableAdapterField m_MensagemEmailPixCustom = new TableAdapterField(FieldsName.MensagemEmailPixCustom, FieldsDescription.MensagemEmailPixCustom, DbType.Boolean);
        /// <summary>
        /// The PIX and link message texts take 4000, twice the 2000 given to the note and general
        /// messages.
        /// </summary>
        private readonly TableAdapterField m_EmailMensagemPixCustom = new TableAdapterField(FieldsName.EmailMensagemPixCustom, FieldsDescription.EmailMensagemPixCustom, 4000);
        private readonly TableAdapterField m_DiaBuscaDocumento = new TableAdapterField(FieldsName.DiaBuscaDocumento, FieldsDescription.DiaBuscaDocumento, DbType.Int32);
        private readonly TableAdapterField m_NaoImprimirBoletosRenegociacao = new TableAdapterField(FieldsName.NaoImprimirBoletosRenegociacao, FieldsDescription.NaoImprimirBoletosRenegociacao, DbType.Boolean);
        private readonly TableAdapterField m_ImprimirBoletoEmCarne = new TableAdapterField(FieldsName.ImprimirBoletoEmCarne, FieldsDescription.ImprimirBoletoEmCarne, DbType.Boolean);
        private readonly TableAdapterField m_AssuntoEmailLinkCustom = new TableAdapterField(FieldsName.AssuntoEmailLinkCustom, FieldsDescription.AssuntoEmailLinkCustom, DbType.Boolean);
        private readonly TableAdapterField m_EmailAssuntoLinkCustom = new TableAdapterField(FieldsName.EmailAssuntoLinkCustom, FieldsDescription.EmailAssuntoLinkCustom, 200);
        private readonly TableAdapterField m_MensagemEmailLinkCustom = new TableAdapterField(FieldsName.MensagemEmailLinkCustom, FieldsDescription.MensagemEmailLinkCustom, DbType.Boolean);
        private readonly TableAdapterField m_EmailMensagemLinkCustom = new TableAdapterField(FieldsName.EmailMensagemLinkCustom, FieldsDescription.EmailMensagemLinkCustom, 4000);
        /// <summary>
        /// A Boolean switch with no text partner.
        /// </summary>
        private readonly TableAdapterField m_DanfeNFSeViaLink = new TableAdapterField(FieldsName.DanfeNFSeViaLink, FieldsDescription.DanfeNFSeViaLink, DbType.Boolean);
        private readonly TableAdapterField m_NaoEnviaCopiaOculta = new TableAdapterField(FieldsName.NaoEnviaCopiaOculta, FieldsDescription.NaoEnviaCopiaOculta, DbType.Boolean);
        private readonly TableAdapterField m_EnviarMensagemCelularPrincipal = new TableAdapterField(FieldsName.EnviarMensagemCelularPrincipal, FieldsDescription.EnviarMensagemCelularPrincipal, DbType.Boolean);
        private readonly TableAdapterField m_EnviarMensagemContatosCliente = new TableAdapterField(FieldsName.EnviarMensagemContatosCliente, FieldsDescription.EnviarMensagemContatosCliente, DbType.Boolean);
        private readonly TableAdapterField m_EnviarListaCustomizadaTelefone = new TableAdapterField(FieldsName.EnviarListaCustomizadaTelefone, FieldsDescription.EnviarListaCustomizadaTelefone, DbType.Boolean);
        /// <summary>
        /// Sized 1000, like m_EmailCustomizeQuery.
        /// </summary>
        private readonly TableAdapterField m_TelefoneQueryCustomizada = new TableAdapterField(FieldsName.TelefoneQueryCustomizada, FieldsDescription.TelefoneQueryCustomizada, 1000);
        /// <summary>
        /// The WhatsApp token takes 40, the secret key 70 and the number 25. No save rule requires
        /// any of them.
        /// </summary>
        private readonly TableAdapterField m_TokenApiWhatsApp = new TableAdapterField(FieldsName.TokenApiWhatsApp, FieldsDescription.TokenApiWhatsApp, 40);
        private readonly TableAdapterField m_ChaveSecretaApiWhatsApp = new TableAdapterField(FieldsName.ChaveSecretaApiWhatsApp, FieldsDescription.ChaveSecretaApiWhatsApp, 70);
        private readonly TableAdapterField m_NumeroApiWhatsApp = new TableAdapterField(FieldsName.NumeroApiWhatsApp, FieldsDescription.NumeroApiWhatsApp, 25);
        private readonly TableAdapterField m_TemplateMensagemBoletoWhatsApp = new TableAdapterField(FieldsName.TemplateMensagemBoletoWhatsApp, FieldsDescription.TemplateMensagemBoletoWhatsApp, 200);
        /// <summary>
        /// An integer. This class gives no meaning to its values.
        /// </summary>
        private readonly TableAdapterField m_TipoAmbienteApiWhatsApp = new TableAdapterField(FieldsName.TipoAmbienteApiWhatsApp, FieldsDescription.TipoAmbienteApiWhatsApp, DbType.Int32);
        private readonly TableAdapterField m_EnviarMensagemWatsApp = new TableAdapterField(FieldsName.EnviarMensagemWatsApp, FieldsDescription.EnviarMensagemWatsApp, DbType.Boolean);
        private readonly TableAdapterField m_TemplateMensagemNotaWhatsApp = new TableAdapterField(FieldsName.TemplateMensagemNotaWhatsApp, FieldsDescription.TemplateMensagemNotaWhatsApp, 200);
        private readonly TableAdapterField m_TelefoneTesteWhatsApp = new TableAdapterField(FieldsName.TelefoneTesteWhatsApp, FieldsDescription.TelefoneTesteWhatsApp, 70);
        /// <summary>
        /// Takes 4000, the widest size used for a WhatsApp field.
        /// </summary>
        private readonly TableAdapterField m_AcessoTokenApiWhatsApp = new TableAdapterField(FieldsName.AcessoTokenApiWhatsApp, FieldsDescription.AcessoTokenApiWhatsApp, 4000);
        /// <summary>
        /// A DateTime stored beside the access token above it.
        /// </summary>
        private readonly TableAdapterField m_DataExpiracaoToken = new TableAdapterField(FieldsName.DataExpiracaoToken, FieldsDescription.DataExpiracaoToken, DbType.DateTime);
        /// <summary>
        /// The last field declared. Its property is the last one in the class.
        /// </summary>
        private readonly TableAdapterField m_ExportarXml = new TableAdapterField(FieldsName.ExportarXml, FieldsDescription.ExportarXml, DbType.Boolean);
        /// <summary>
        /// Passes the shared table name to TableAdapter. The copy constructor chains here as well,
        /// so both constructors attach the save hooks.
        /// </summary>
        public CompanyLocal()
            : base(Definition.TableName, false)
        {
            // The same check runs before both insert and update, so a new row and an edited row
            // must satisfy the same rules.
            OnBeforeAdd += new TableAdapterEventHandler(CompanySource_OnBeforeSave);
            OnBeforeUpdate += new TableAdapterEventHandler(CompanySource_OnBeforeSave);
        }
        /// <summary>
        /// Rules checked before every save, in order: Id, CompanyDb, and the login pair (outside
        /// hosted environments). Then the custom message, then the database-change guard, then the
        /// e-mail settings. The first rule that fails throws, and nothing is written.
        /// </summary>
        void CompanySource_OnBeforeSave(object sender, TableAdapterEventArgs e)
        {
            // Zero counts as "no code", so the caller must assign Id before saving. A record with
            // the default Id can never be saved.
            if (this.Id == 0)
                throw new Exception("Código da Empresa é obrigatório.");

            // Whitespace-only text fails here, whereas the MessageCustom check below rejects only
            // null and empty.
            if (string.IsNullOrWhiteSpace(this.CompanyDb))
                throw new Exception("Banco de Dados da Empresa é obrigatório.");

            // In a hosted environment the company login is not required. Everywhere else both the
            // user name and the password must be filled in.
            if (!Connection.Instance.ConnectionParameter.IsHostedEnvironment)
            {
                // A value of spaces counts as blank here, so it fails just like null.
                if (string.IsNullOrWhiteSpace(this.UserName))
                    throw new Exception("Usuário da Empresa é obrigatório.");

                // Checked only after UserName has passed, so a row missing both fields reports the
                // user name first.
                if (string.IsNullOrWhiteSpace(this.Password))
                    throw new Exception("Senha do Usuário da Empresa é obrigatório.");
            }
            // The custom message is required only when IsMessageCustom is on. A whitespace-only
            // message passes here, because only null and empty are rejected.
            if (string.IsNullOrEmpty(this.MessageCustom) && this.IsMessageCustom)
                throw new Exception("Informe a mensagem personalizada");

            // This must run before the early return below. Otherwise, turning off automatic e-mail
            // would let a database change through unchecked.
            ValidateChangeCompanyDb();

            // E-mail settings are checked only when automatic sending is on. With it off, blank
            // SMTP data is accepted.
            if (this.EmailAutomatic == false) return;

            // Passing false means EmailTestAddress may stay blank on an ordinary save. Only a test
            // run demands it.
            ValidateEmailSetting(false);
        }

        /// <summary>
        /// Refuses to point a company at another database while slips still reference its Id. Those
        /// slips would otherwise stay tied to a company whose database has changed under them.
        /// </summary>
        private void ValidateChangeCompanyDb()
        {
            // Reads the stored row for this Id to compare against the values being saved.
            var preCompany = DbMeldeVel.GetByKey<CompanyLocal>(this.Id);
            // No stored row means this is an insert, so there is no earlier database to protect.
            if (preCompany == null) return;
            // The comparison is exact and ordinal, so a change only in letter case still counts as
            // a change and goes through the slip check.
            if (preCompany.CompanyDb == this.CompanyDb) return;

            // Slips are matched by company Id, not by database name, so every slip ever generated
            // for this Id counts.
            var listBoe = DbMeldeVel.GetAll<BillOfExchange>(
                new KeyValuePair<string, object>(BillOfExchange.FieldsName.CompanyID, this.Id));

            // One existing slip is enough to block the change; the message reports how many there
            // are.
            if ((decimal)listBoe.Count > 0)
                throw new Exception($"Não permitida alteração do banco de dados da empresa [{this.CompanyName}],\n" +
                    $"Existem [{listBoe.Count}] boletos gerados para essa empresa!");
        }

        /// <summary>
        /// Read through GetBool, like the other settings declared near it.
        /// </summary>
        public bool OrganizeDirectoryByContract
        {
            // Read with GetBool, whereas OrganizeDirectorysByDate further down is read with
            // GetBoolean.
            get { return m_OrganizeDirectoryByContract.GetBool(); }
            // Stores the flag unchecked. No save rule combines it with the by-date setting.
            set { m_OrganizeDirectoryByContract.Value = value; }
        }

        /// <summary>
        /// Chaining to this() registers the save handlers on the copy too, so a copy that is saved
        /// gets the same checks as the source.
        /// </summary>
        public CompanyLocal(CompanyLocal pCompanySource)
            : this()
        {
            // Field values are copied from the source after construction.
            base.CopyBy<CompanyLocal>(pCompanySource);
        }
        /// <summary>
        /// The save handler and ValidateChangeCompanyDb both read Id through this getter. The first
        /// refuses 0, and the second uses the value as the GetByKey key and as the slip filter.
        /// </summary>
        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }
        /// <summary>
        /// (Banco de Dados) Alfanumérico, em Branco (Pesquisar 128)
        /// </summary>
        public string CompanyDb
        {
            // Also the value that GetCompanyByOrThrow compares with its pCompanyDb argument in the
            // query.
            get { return m_CompanyDb.GetString(); }
            set { m_CompanyDb.Value = value; }
        }
        /// <summary>
        /// Not checked on save. It is read only into the message for a refused database change, so
        /// a blank name leaves empty brackets in that text.
        /// </summary>
        public string CompanyName
        {
            get { return m_CompanyName.GetString(); }
            set { m_CompanyName.Value = value; }
        }
        /// <summary>
        /// ( (Multi-filial) Smallint
        /// </summary>
        public int BPLId
        {
            // GetCompanyByOrThrow compares this value in memory against its bplId argument.
            get { return m_BPLId.GetInt32(); }
            set { m_BPLId.Value = value; }
        }
        /// <summary>
        /// (Usuário) Alfanumérico,em Branco(Pesquisar 20)
        /// </summary>
        public string UserName
        {
            // Required on save except in a hosted environment.
            get { return m_UserName.GetString(); }
            set { m_UserName.Value = value; }
        }
        /// <summary>
        /// (password) Alfanumérico,em Branco(Pesquisar 20)
        /// </summary>
        public string Password
        {
            // Required together with UserName under the same hosted-environment rule.
            get { return m_Password.GetString(); }
            set { m_Password.Value = value; }
        }
        /// <summary>
        /// (Enviar e-mail) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool EmailAutomatic
        {
            // Turning this on for an existing row means the next save also needs the full SMTP
            // block, even when no other value changed.
            get { return m_EmailAutomatic.GetBoolean(); }
            set { m_EmailAutomatic.Value = value; }
        }

        /// <summary>
        /// A recipient source. ValidateEmailSetting fails only when all four sources are off.
        /// </summary>
        public bool EmailToContact
        {
            get { return m_EmailToContact.GetBoolean(); }
            set { m_EmailToContact.Value = value; }
        }
        /// <summary>
        /// Turning this on satisfies the recipient-source check on its own.
        /// </summary>
        public bool EmailToPartner
        {
            get { return m_EmailToPartner.GetBoolean(); }
            set { m_EmailToPartner.Value = value; }
        }
        /// <summary>
        /// Required when the e-mail block is validated. Only null and empty fail.
        /// </summary>
        public string EmailSmtpAddress
        {
            get { return m_EmailSmtpAddress.GetString(); }
            set { m_EmailSmtpAddress.Value = value; }
        }
        /// <summary>
        /// Must be greater than zero whenever ValidateEmailSetting runs.
        /// </summary>
        public int EmailSmtpPort
        {
            get { return m_EmailSmtpPort.GetInt32(); }
            set { m_EmailSmtpPort.Value = value; }
        }
        /// <summary>
        /// The sender address. It is required in every run of ValidateEmailSetting.
        /// </summary>
        public string EmailAddress
        {
            get { return m_EmailAddress.GetString(); }
            set { m_EmailAddress.Value = value; }
        }
        /// <summary>
        /// No rule ties TLS to the chosen port.
        /// </summary>
        public bool EmailEnableTls
        {
            get { return m_EmailEnableTls.GetBoolean(); }
            set { m_EmailEnableTls.Value = value; }
        }
        /// <summary>
        /// Required by ValidateEmailSetting, and checked after the SMTP port.
        /// </summary>
        public string EmailUser
        {
            get { return m_EmailUser.GetString(); }
            set { m_EmailUser.Value = value; }
        }
        /// <summary>
        /// Checked last among the required SMTP values, just before the test address.
        /// </summary>
        public string EmailPassword
        {
            get { return m_EmailPassword.GetString(); }
            set { m_EmailPassword.Value = value; }
        }
        /// <summary>
        /// ValidateEmailSetting does not read this value, so a blank copy address is accepted.
        /// </summary>
        public string EmailCco
        {
            get { return m_EmailCco.GetString(); }
            set { m_EmailCco.Value = value; }
        }        
        /// <summary>
        /// Needed only when ValidateEmailSetting is called with isTest true.
        /// </summary>
        public string EmailTestAddress
        {
            get { return m_EmailTestAddress.GetString(); }
            set { m_EmailTestAddress.Value = value; }
        }
        /// <summary>
        /// Required on save only when IsMessageCustom is true. For example, IsMessageCustom true
        /// with "" fails, but with " " it passes.
        /// </summary>
        public string MessageCustom
        {
            get { return m_MessageCustom.GetString(); }
            set { m_MessageCustom.Value = value; }
        }
        /// <summary>
        /// (Customizar Mensagem ?) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool IsMessageCustom
        {
            // Turning this on without a message makes every later save throw until a message is
            // set.
            get { return m_IsMessageCustom.GetBoolean(); }
            set { m_IsMessageCustom.Value = value; }
        }
        /// <summary>
        /// (Customizar Assunto) Alfanumérico,em Branco(Pesquisar 200)
        /// </summary>
        public string SubjectCustom
        {
            // Unlike MessageCustom, the subject is not required when IsSubjectCustom is on,
            // because the save handler reads neither subject member.
            get { return m_SubjectCustom.GetString(); }
            set { m_SubjectCustom.Value = value; }
        }
        /// <summary>
        /// (Customizar Assunto ?) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool IsSubjectCustom
        {
            get { return m_IsSubjectCustom.GetBoolean(); }
            set { m_IsSubjectCustom.Value = value; }
        }

        /// <summary>
        /// (Data Inicio Documento) Data DD/MM/YYYY, 01/12/1888 (Pesquisar AAAA-MM-DD)
        /// </summary>
        public DateTime DateDocOrBoeStart
        {
            // This class sets no range. Whatever DateTime is assigned is stored.
            get { return m_DateDocOrBoeStart.GetDateTime(); }
            set { m_DateDocOrBoeStart.Value = value; }
        }
        /// <summary>
        /// (Enviar boleto por e-mail) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool SendBoeInEmail
        {
            // Not read anywhere in this class. Its effect lies with the code that sends the
            // e-mail.
            get { return m_SendBoeInEmail.GetBoolean(); }
            set { m_SendBoeInEmail.Value = value; }
        }
        /// <summary>
        /// (Enviar Xml por e-mail) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool SendXmlInEmail
        {
            // Not read by the save checks.
            get { return m_SendXmlInEmail.GetBoolean(); }
            set { m_SendXmlInEmail.Value = value; }
        }
        /// <summary>
        /// (Enviar DANFE por e-mail) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool SendDANFEInEmail
        {
            // Not read by the save checks.
            get { return m_SendDANFEInEmail.GetBoolean(); }
            set { m_SendDANFEInEmail.Value = value; }
        }
        /// <summary>
        /// (Caminho Xml do documento da nota) Alfanumérico,em Branco(Pesquisar 2
        /// </summary>
        public string PathXml
        {
            // No save rule checks that this folder is filled in when XML sending is on.
            get { return m_PathXml.GetString(); }
            set { m_PathXml.Value = value; }
        }

        /// <summary>
        /// (Diretório DANFE) Alfanumérico,em Branco(Pesquisar 200)
        /// </summary>
        public string PathDanfe
        {
            // Not checked on save, even when DANFE printing or sending is on.
            get { return m_PathDanfe.GetString(); }
            set { m_PathDanfe.Value = value; }
        }

        /// <summary>
        /// (Endereco Impressora) Alfanumérico,em Branco(Pesquisar 200)
        /// </summary>
        public string PrinterAddress
        {
            // Not checked on save when automatic printing is switched on.
            get { return m_PrinterAddress.GetString(); }
            set { m_PrinterAddress.Value = value; }
        }
        /// <summary>
        /// (Servico Integração) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool CanRunServiceIntegration
        {
            // Stored as given. No rule in this class reads it.
            get { return m_CanRunServiceIntegration.GetBoolean(); }
            set { m_CanRunServiceIntegration.Value = value; }
        }
        /// <summary>
        /// (Imprimir Boletos Automaticamente) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool PrintBoeAutomatic
        {
            // Stored with no check against PrinterAddress.
            get { return m_PrintBoeAutomatic.GetBoolean(); }
            set { m_PrintBoeAutomatic.Value = value; }
        }
        /// <summary>
        /// (ImprimirDanfeAutomatic) Smallint, 0 (pesquisar 1)
        /// </summary>
        public bool PrintDanfeAutomatic
        {
            // Like PrintBoeAutomatic, it is saved without requiring a printer address.
            get { return m_PrintDanfeAutomatic.GetBoolean(); }
            set { m_PrintDanfeAutomatic.Value = value; }
        }
        /// <summary>
        /// Salvar Boletos no Diretório sem a pasta Boleto.
        /// </summary>
        public string PathToSaveBoe
        {
            // No save rule ties this folder to SaveBoeInPath. Turning that flag on with a blank
            // path still saves.
            get { return m_PathToSaveBoe.GetString(); }
            set { m_PathToSaveBoe.Value = value; }
        }
        /// <summary>
        /// Salvar os boletos no Diretório.
        /// </summary>
        public bool SaveBoeInPath
        {
            // Only stored here. The save handler never compares it with PathToSaveBoe.
            get { return m_SaveBoeInPath.GetBoolean(); }
            set { m_SaveBoeInPath.Value = value; }
        }
        /// <summary>
        /// Se Verdadeiro usa Software TaxOne NFE
        /// </summary>
        public bool UseTaxNfe
        {
            // Kept separately from UseTaxNfse, so the two switches can differ.
            get { return m_UseTaxNfe.GetBoolean(); }
            set { m_UseTaxNfe.Value = value; }
        }
        /// <summary>
        /// Se Verdadeiro usa Software TaxOne NFSE
        /// </summary>
        public bool UseTaxNfse
        {
            // Independent of UseTaxNfe.
            get { return m_UseTaxNfse.GetBoolean(); }
            set { m_UseTaxNfse.Value = value; }
        }
        /// <summary>
        /// Se Verdadeiro gera boleto apenas para notas autorizadas
        /// </summary>
        public bool GenerateBoeForAutorizedNote
        {
            // Stored as given. No check in this class depends on it.
            get { return m_GenerateBoeForAutorizedNote.GetBoolean(); }
            set { m_GenerateBoeForAutorizedNote.Value = value; }
        }
        /// <summary>
        /// Forma de Pagamento da Empresa
        /// </summary>
        public string PayMethodCod
        {
            // Limited to 15 characters by its field.
            get { return m_PayMethodCod.GetString(); }
            set { m_PayMethodCod.Value = value; }
        }
        /// <summary>
        /// (Limite de tentativas de geração de boletos) Inteiro, 10 (Pesquisar 11)
        /// </summary>
        public int AttemptToGenerateBoe
        {
            // No range check is made here, so zero or a negative limit is stored as given.
            get { return m_AttemptToGenerateBoe.GetInt32(); }
            set { m_AttemptToGenerateBoe.Value = value; }
        }
        /// <summary>
        /// (Caminho Xml do documento da nota) Alfanumérico,em Branco(Pesquisar 2
        /// </summary>
        public string PathXmlNfSe
        {
            // Reads the "PathXmlNfse" column through m_PathXmlNfSe.
            get { return m_PathXmlNfSe.GetString(); }
            set { m_PathXmlNfSe.Value = value; }
        }
        /// <summary>
        /// (Caminho do PDF da NFS-e) Alfanumérico,em Branco(Pesquisar 2
        /// </summary>
        public string PathNfSe
        {
            // Reads the "PathDanfeNfse" column through m_PathNfSe.
            get { return m_PathNfSe.GetString(); }
            set { m_PathNfSe.Value = value; }
        }
        /// <summary>
        /// Caminho do PDF da NF-Modelo21
        /// </summary>
        public string PathNfModel21
        {
            // One of two model-specific folders, each 300 wide.
            get { return m_PathNfModel21.GetString(); }
            set { m_PathNfModel21.Value = value; }
        }
        /// <summary>
        /// Caminho do PDF da NF-Modelo22
        /// </summary>
        public string PathNfModel22
        {
            // Paired with PathNfModel21. Neither one is checked on save.
            get { return m_PathNfModel22.GetString(); }
            set { m_PathNfModel22.Value = value; }
        }

        /// <summary>
        /// Stored as given. ValidateEmailSetting does not look at it.
        /// </summary>
        public bool DoNotSendAttachment
        {
            get { return m_DoNotSendAttachment.GetBoolean(); }
            set { m_DoNotSendAttachment.Value = value; }
        }

        /// <summary>
        /// Backed by the "EmailToProject" column despite the member's spelling.
        /// </summary>
        public bool EmailToProjetc
        {
            // Checked in ValidateEmailSetting as one of the four recipient sources.
            get => m_EmailToProjetc.GetBoolean();
            set => m_EmailToProjetc.Value = value;
        }

        /// <summary>
        /// A null, empty or whitespace-only stored name yields the default. For example, "   "
        /// gives "Boleto_{CompanyName}_{ControlKey}.pdf". Any other value is returned as stored,
        /// without trimming.
        /// </summary>
        public string BoeFileName
        {
            // GetString is called twice: once, trimmed, to test for blank, and once to return the
            // untrimmed value. For example, a stored " Boleto.pdf " comes back with its spaces,
            // while null gives the default.
            get => 
                (string.IsNullOrEmpty(m_BoeFileName.GetString()?.Trim())) 
                ? DefaultBoePdfFileName 
                : m_BoeFileName.GetString(); 
            // The setter stores whatever it is given, blanks included, so the database may hold a
            // blank name while the getter reports the default.
            set => m_BoeFileName.Value = value;
        }

        public bool OrganizeDirectorysByDate
        {
            // Read with GetBoolean, unlike OrganizeDirectoryByContract.
            get => m_OrganizeDirectorysByDate.GetBoolean();
            set => m_OrganizeDirectorysByDate.Value = value;
        }

        public string EmailCustomizeQuery
        {
            // No save rule requires this text when EmailCustomize is on.
            get => m_EmailCustomizeQuery.GetString();
            set => m_EmailCustomizeQuery.Value = value;
        }

        public bool EmailCustomize
        {
            // Turning this on alone satisfies the recipient-source check, even with an empty
            // query.
            get => m_EmailCustomize.GetBoolean();
            set => m_EmailCustomize.Value = value;
        }

        public bool EnviaEmailCopiaClienteSemEmail
        {
            // Stored as given. The save checks never read it.
            get => m_EnviaEmailCopiaClienteSemEmail.GetBoolean();
            set => m_EnviaEmailCopiaClienteSemEmail.Value = value;
        }

        public bool UsarSoftwareTerceiroNfe
        {
            // Switch paired with SoftwareTerceiroNfe. Neither is validated.
            get => m_UsarSoftwareTerceiroNfe.GetBoolean();
            set => m_UsarSoftwareTerceiroNfe.Value = value;
        }
        public int SoftwareTerceiroNfe
        {
            // Returned as an int. This class gives no meaning to the values.
            get => m_SoftwareTerceiroNfe.GetInt32();
            set => m_SoftwareTerceiroNfe.Value = value;
        }
        public bool EnvioPdfProtegidoPorSenha
        {
            // Stored as given. No password field is tied to it in this class.
            get => m_EnvioPdfProtegidoPorSenha.GetBoolean();
            set => m_EnvioPdfProtegidoPorSenha.Value = value;
        }

        public bool AssuntoEmailNotaCustom
        {
            // Read with GetBool. Its text partner is EmailAssuntoNotaCustom.
            get => m_AssuntoEmailNotaCustom.GetBool();
            set => m_AssuntoEmailNotaCustom.Value = value;
        }
        public string EmailAssuntoNotaCustom
        {
            // Not required when AssuntoEmailNotaCustom is on.
            get => m_EmailAssuntoNotaCustom.GetString();
            set => m_EmailAssuntoNotaCustom.Value = value;
        }
        public bool MensagemEmailNotaCustom
        {
            // The switch for EmailMensagemNotaCustom.
            get => m_MensagemEmailNotaCustom.GetBool();
            set => m_MensagemEmailNotaCustom.Value = value;
        }
        public string EmailMensagemNotaCustom
        {
            // Holds up to 2000 characters, with no check on save.
            get => m_EmailMensagemNotaCustom.GetString();
            set => m_EmailMensagemNotaCustom.Value = value;
        }

        public bool AssuntoEmailPixCustom
        {
            // The switch for the PIX subject text.
            get => m_AssuntoEmailPixCustom.GetBool();
            set => m_AssuntoEmailPixCustom.Value = value;
        }
        public string EmailAssuntoPixCustom
        {
            // Not required when its switch is on.
            get => m_EmailAssuntoPixCustom.GetString();
            set => m_EmailAssuntoPixCustom.Value = value;
        }
        public bool MensagemEmailPixCustom
        {
            // The switch for the 4000-wide PIX message.
            get => m_MensagemEmailPixCustom.GetBool();
            set => m_MensagemEmailPixCustom.Value = value;
        }
        public string EmailMensagemPixCustom
        {
            // Stored as given, with no check on save.
            get => m_EmailMensagemPixCustom.GetString();
            set => m_EmailMensagemPixCustom.Value = value;
        }
        public int DiaBuscaDocumento
        {
            // An integer with no range check, so zero or negative day counts are stored as given.
            get => m_DiaBuscaDocumento.GetInt32();
            set => m_DiaBuscaDocumento.Value = value;
        }
        public bool NaoImprimirBoletosRenegociacao
        {
            // Stored as given. No save rule depends on it.
            get => m_NaoImprimirBoletosRenegociacao.GetBoolean();
            set => m_NaoImprimirBoletosRenegociacao.Value = value;
        }
        public bool ImprimirBoletoEmCarne
        {
            // Stored as given. It is not tied to PrintBoeAutomatic in this class.
            get => m_ImprimirBoletoEmCarne.GetBoolean();
            set => m_ImprimirBoletoEmCarne.Value = value;
        }

        public bool AssuntoEmailLinkCustom
        {
            // The switch for the link subject text.
            get => m_AssuntoEmailLinkCustom.GetBool();
            set => m_AssuntoEmailLinkCustom.Value = value;
        }
        public string EmailAssuntoLinkCustom
        {
            // Not required when AssuntoEmailLinkCustom is on.
            get => m_EmailAssuntoLinkCustom.GetString();
            set => m_EmailAssuntoLinkCustom.Value = value;
        }
        public bool MensagemEmailLinkCustom
        {
            // The switch for EmailMensagemLinkCustom.
            get => m_MensagemEmailLinkCustom.GetBool();
            set => m_MensagemEmailLinkCustom.Value = value;
        }
        public string EmailMensagemLinkCustom
        {
            // Holds up to 4000 characters, like the PIX message.
            get => m_EmailMensagemLinkCustom.GetString();
            set => m_EmailMensagemLinkCustom.Value = value;
        }

        public bool DanfeNFSeViaLink
        {
            // Stored as given. No rule in this class reads it.
            get => m_DanfeNFSeViaLink.GetBool();
            set => m_DanfeNFSeViaLink.Value = value;
        }
        public bool NaoEnviaCopiaOculta
        {
            // Independent of EmailCco, which is still not validated either way.
            get => m_NaoEnviaCopiaOculta.GetBool();
            set => m_NaoEnviaCopiaOculta.Value = value;
        }

        public bool EnviarMensagemCelularPrincipal
        {
            // A WhatsApp recipient switch. No rule requires at least one of the three to be on.
            get => m_EnviarMensagemCelularPrincipal.GetBool();
            set => m_EnviarMensagemCelularPrincipal.Value = value;
        }
        public bool EnviarMensagemContatosCliente
        {
            // Like the other WhatsApp switches, it is not validated on save.
            get => m_EnviarMensagemContatosCliente.GetBool();
            set => m_EnviarMensagemContatosCliente.Value = value;
        }
        public bool EnviarListaCustomizadaTelefone
        {
            // Paired with TelefoneQueryCustomizada, which may stay blank even when this is on.
            get => m_EnviarListaCustomizadaTelefone.GetBool();
            set => m_EnviarListaCustomizadaTelefone.Value = value;
        }
        public string TelefoneQueryCustomizada
        {
            // Holds up to 1000 characters of query text.
            get => m_TelefoneQueryCustomizada.GetString();
            set => m_TelefoneQueryCustomizada.Value = value;
        }

        public string TokenApiWhatsApp
        {
            get => m_TokenApiWhatsApp.ToString();
            set => m_TokenApiWhatsApp.Value = value;
        }
        public string ChaveSecretaApiWhatsApp
        {
            // Read through GetString, with a field width of 70.
            get => m_ChaveSecretaApiWhatsApp.GetString();
            set => m_ChaveSecretaApiWhatsApp.Value = value;
        }
        public string NumeroApiWhatsApp
        {
            // Field width 25. This class does no format check.
            get => m_NumeroApiWhatsApp.GetString();
            set => m_NumeroApiWhatsApp.Value = value;
        }
        public string TemplateMensagemBoletoWhatsApp
        {
            // Holds up to 200 characters. It is not checked on save.
            get => m_TemplateMensagemBoletoWhatsApp.GetString();
            set => m_TemplateMensagemBoletoWhatsApp.Value = value;
        }
        public int TipoAmbienteApiWhatsApp
        {
            // Returned as an int. No allowed set of values is enforced here.
            get => m_TipoAmbienteApiWhatsApp.GetInt32();
            set => m_TipoAmbienteApiWhatsApp.Value = value;
        }
        public bool EnviarMensagemWatsApp
        {
            // Not tied to any token, number or template check on save.
            get => m_EnviarMensagemWatsApp.GetBool();
            set => m_EnviarMensagemWatsApp.Value = value;
        }
        public string TemplateMensagemNotaWhatsApp
        {
            // The note template, paired with the boleto template above it. Both are 200 wide.
            get => m_TemplateMensagemNotaWhatsApp.GetString();
            set => m_TemplateMensagemNotaWhatsApp.Value = value;
        }
        public string AcessoTokenApiWhatsApp
        {
            // Stored in a 4000-wide field next to DataExpiracaoToken.
            get => m_AcessoTokenApiWhatsApp.GetString();
            set => m_AcessoTokenApiWhatsApp.Value = value;
        }
        public DateTime DataExpiracaoToken
        {
            // A DateTime that this class does not compare with the current time.
            get => m_DataExpiracaoToken.GetDateTime();
            set => m_DataExpiracaoToken.Value = value;
        }

        public string TelefoneTesteWhatsApp
        {
            // A 70-wide text value, used for WhatsApp in the way EmailTestAddress is used for
            // e-mail. No check requires it.
            get => m_TelefoneTesteWhatsApp.GetString();
            set => m_TelefoneTesteWhatsApp.Value = value;
        }

        public bool ExportarXml
        {
            // Read with GetBool. Stored as given.
            get => m_ExportarXml.GetBool();
            set => m_ExportarXml.Value = value;
        }

        /// <summary>
        /// Finds the single company for a database and branch, or throws. Only CompanyDb is part of
        /// the query; BPLId is filtered in memory after every row for that database has been
        /// loaded.
        /// </summary>
        public static CompanyLocal GetCompanyByOrThrow(string pCompanyDb, int bplId)
        {
            // For example, three rows for one database with branch ids 1, 1 and 2: asking for 2
            // returns that row, asking for 1 throws the duplicate error, and asking for 3 throws
            // the not-found error.
            var list = DbMeldeVel.GetAll<CompanyLocal>(
                new KeyValuePair<string, object>(CompanyLocal.FieldsName.CompanyDb, pCompanyDb))
                .Where(c=> c.BPLId == bplId).ToList();

            // No match throws instead of returning null, so callers never get a missing company
            // back.
            if (list.IsEmpty())
            {
                // The message names both lookup values, the database and the branch id, so the
                // failing pair can be seen.
                throw new Exception(
                    "Não encontrado empresa cadastrada com o banco de dados [{0}] e o Id da Mult-filial [{1}]".Fmt(pCompanyDb, bplId));
            }

            // Duplicates are reported with their own message instead of being resolved by picking
            // one.
            if (list.Count > 1)
            {
                // Raised when two or more rows share the same database and branch. The message
                // names the pair but not how many rows matched.
                throw new Exception(
                    "Foi encontrado mais de uma empresa cadastrada com o banco de dados [{0}] e o Id da Mult-filial [{1}]".Fmt(pCompanyDb, bplId));

            }

            // Exactly one element remains at this point, so Single cannot throw.
            return list.Single();
        }

        /// <summary>
        /// Checks the e-mail settings. It runs when saving with automatic e-mail on (isTest false),
        /// and callers can run it before a test send (isTest true). The first missing item throws.
        /// </summary>
        public void ValidateEmailSetting(bool isTest)
        {
            // At least one recipient source must be chosen: partner, contact, project or the
            // custom list. Otherwise there would be nobody to send to.
            if (!this.EmailToPartner && !this.EmailToContact && !this.EmailToProjetc&& !this.EmailCustomize)
                throw new Exception("Deve ser selecionado o contato ou o parceiro para selecionar o e-mail.");

            // Only null and empty fail here. A whitespace-only address passes, as with every
            // string check in this method.
            if (string.IsNullOrEmpty(this.EmailAddress))
                throw new Exception("Endereço do E-mail é obrigatório");

            // Checked after the sender address, so a row missing both reports the address first.
            if (string.IsNullOrEmpty(this.EmailSmtpAddress))
                throw new Exception("Endereço do servidor SMTP é obrigatório");

            // Zero or a negative port counts as not filled in, so an unset integer field fails
            // here.
            if (this.EmailSmtpPort <= 0)
                throw new Exception("Endereço da porta SMTP é obrigatório");

            // Like the other string checks in this method, spaces alone pass.
            if (string.IsNullOrEmpty(this.EmailUser))
                throw new Exception("Usuário é obrigatório");

            // The last required value, unless this is a test run.
            if (string.IsNullOrEmpty(this.EmailPassword))
                throw new Exception("Senha do usuário é obrigatória");

            // The test address is required only for a test send. Ordinary saves accept it blank.
            if (string.IsNullOrEmpty(this.EmailTestAddress) & isTest)
                throw new Exception("Endereço do E-mail de teste é obrigatório");
        }

        /// <summary>
        /// Returns every company row, unfiltered. The list is filled through a new instance, so
        /// this object's own field values do not affect the result.
        /// </summary>
        public List<CompanyLocal> GetAll()
        {
            // Built from this instance with the same false argument given to the base constructor.
            TableQuery query = new TableQuery(this, false);
            // The fill runs on a fresh object, so the returned list does not include this instance
            // and does not change its fields.
            return new CompanyLocal().FillCollection<CompanyLocal>(query);
        }
    }
}
