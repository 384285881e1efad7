/*
 * Defines the shapes that a JSON reply from the collection provider is read into with
 * Newtonsoft.Json. RetornoFitBankApiV10 is the outer reply: a success flag, identifiers, a
 * message, validation pairs and a Boleto field that itself holds a JSON document as text. Its two
 * helper properties parse that text into either the registration view (BoletoRegistroFitBank) or
 * the query view (BoletoConsultaFitBank). The other classes are the nested objects of those views,
 * with amounts as decimal and dates kept as strings. Apart from the two helpers, the classes only
 * store values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoFitBank.ApiV10.Retornos
{
    #region Classes para representar o retorno do Registro On-line do Documento

    /// <summary>
    /// Properties bind to JSON keys by name, and Newtonsoft falls back to a case-insensitive match,
    /// so "success" also fills Success. Keys missing from the reply leave members at null, zero or
    /// false.
    /// </summary>
    public class RetornoFitBankApiV10
    {
        #region Atributos
        public bool Success { get; set; }
        /// <summary>
        /// DocumentNumber and EntryId are int, so a non-numeric value, or one beyond the int range,
        /// in the reply makes deserialization fail.
        /// </summary>
        public int DocumentNumber { get; set; }
        public int EntryId { get; set; }
        public string Boleto { get; set; }
        public string Url { get; set; }
        public bool AlreadyExists { get; set; }
        /// <summary>
        /// CreditDate is kept as the raw string, and nothing here parses it.
        /// </summary>
        public string CreditDate { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Validation stays null when the reply has no such key, so check it before iterating.
        /// </summary>
        public List<ValidationFitBank> Validation { get; set; }
        public string Key { get; set; }
        #endregion

        #region Propiedades Auxiliares
        /// <summary>
        /// Re-parses Boleto on every access, so read it once into a local when several fields are
        /// needed. A null Boleto makes JsonConvert throw ArgumentNullException. Keys that the
        /// chosen class lacks are ignored, and its members that are absent from the text keep their
        /// defaults.
        /// </summary>
        public BoletoRegistroFitBank InformacaoBoletoRegistro {
            get => JsonConvert.DeserializeObject<BoletoRegistroFitBank>(Boleto);
        }
        /// <summary>
        /// Reads the same text through the query shape. Reading a registration reply this way gives
        /// an object whose query-only fields are null or zero rather than an error.
        /// </summary>
        public BoletoConsultaFitBank InformacaoBoletoConsulta {
            get => JsonConvert.DeserializeObject<BoletoConsultaFitBank>(Boleto);
        }
        #endregion
    }

    /// <summary>
    /// One key/value item of the outer reply's Validation list.
    /// </summary>
    public class ValidationFitBank
    {
        #region Atributos
        public string Key { get; set; }
        public string Value { get; set; }
        #endregion
    }
    #endregion

    #region Classes para representar as informações do Boleto de Retorno do Registro
    /// <summary>
    /// Registration view of the issued slip. It holds dates as strings, amounts as decimal, and
    /// nested objects for the document type, beneficiary, barcode, bank, products and payer.
    /// </summary>
    public class BoletoRegistroFitBank
    {
        #region Atributos
        /// <summary>
        /// Demonstrativos holds plain text lines, while Instrucoes holds coded instructions, each
        /// with its own bank and a day count.
        /// </summary>
        public List<string> Demonstrativos { get; set; }
        public string Carteira { get; set; }
        public int Categoria { get; set; }
        public string NossoNumero { get; set; }
        public string DigitoNossoNumero { get; set; }
        public string DataVencimento { get; set; }
        public string DataDocumento { get; set; }
        public string DataProcessamento { get; set; }
        public string NumeroDocumento { get; set; }
        public decimal ValorBoleto { get; set; }
        public decimal ValorCobrado { get; set; }
        public List<InstrucaoFitBank> Instrucoes { get; set; }
        public string LocalPagamento { get; set; }
        public string Aceite { get; set; }
        public string Especie { get; set; }
        public EspecieDocumentoFitBank EspecieDocumento { get; set; }
        public CedenteFitBank Cedente { get; set; }
        public CodigoBarrasFitBank CodigoBarra { get; set; }
        public BancoFitBank Banco { get; set; }
        public List<ProdutosFitBank> Produtos { get; set; }
        /// <summary>
        /// The three discount amounts line up by suffix with DataDesconto, DataDesconto2 and
        /// DataDesconto3 below.
        /// </summary>
        public decimal ValorDesconto { get; set; }
        public decimal ValorDesconto2 { get; set; }
        public decimal ValorDesconto3 { get; set; }
        public DraweeFitBank Drawee { get; set; }
        /// <summary>
        /// PercJurosMora and JurosMora carry a rate and an amount side by side, as PercMulta and
        /// ValorMulta do; nothing here derives one from the other.
        /// </summary>
        public decimal PercJurosMora { get; set; }
        public decimal JurosMora { get; set; }
        public bool ModoJurosMensal { get; set; }
        public bool JurosPermanente { get; set; }
        public decimal IOF { get; set; }
        public decimal RebateValue { get; set; }
        public decimal PercMulta { get; set; }
        public decimal ValorMulta { get; set; }
        public string DataJurosMora { get; set; }
        public string DataMulta { get; set; }
        public string DataDesconto { get; set; }
        public string DataDesconto2 { get; set; }
        public string DataDesconto3 { get; set; }
        /// <summary>
        /// DocumentNumber is a string here, although the outer reply holds an int with the same
        /// name, so moving a value between them needs a conversion.
        /// </summary>
        public string DocumentNumber { get; set; }
        public int Moeda { get; set; }
        public int QuantidadeMoeda { get; set; }
        public string UsoBanco { get; set; }
        #endregion
    }

    /// <summary>
    /// Query view of an existing slip. PaidValue is stored apart from TotalValue, and Status is a
    /// bare int whose meaning is not defined in these classes.
    /// </summary>
    public class BoletoConsultaFitBank
    {
        #region Atributos
        public int IdBoleto { get; set; }
        public string DueDate { get; set; }
        public string PaymentDate { get; set; }
        public string CreditDate { get; set; }
        public decimal PrincipalValue { get; set; }
        public decimal InterestValue { get; set; }
        public decimal FineValue { get; set; }
        public decimal TotalValue { get; set; }
        public decimal PaidValue { get; set; }
        public int Status { get; set; }
        public string MailToSend { get; set; }
        public string PhoneToSend { get; set; }
        public string Comments { get; set; }
        public string OurNumber { get; set; }
        public string Identifier { get; set; }
        public string ReturnMessage { get; set; }
        public string ReturnCode { get; set; }
        public string Barcode { get; set; }
        public string DigitableLine { get; set; }
        /// <summary>
        /// Holds zero or more occurrence entries, each carrying its own list of motive strings.
        /// </summary>
        public List<OcorrenciaFitBank> OccurrenceMotive { get; set; }
        public string Url { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTaxNumber { get; set; }
        public string PayerBankCode { get; set; }
        public string PayerBankBranchCode { get; set; }
        public List<ProdutoConsultaFitBank> Products { get; set; }
        #endregion
    }

    public class OcorrenciaFitBank
    {
        #region Atributos
        public string OccurrenceCode { get; set; }
        public string OccurrenceMessage { get; set; }
        public List<string> Motives { get; set; }
        #endregion
    }

    /// <summary>
    /// One product or split line of the query view. The split percentages and the transfer amount
    /// arrive as strings, while the quantity and values are decimal.
    /// </summary>
    public class ProdutoConsultaFitBank
    {
        #region Atributos
        public int SellerPersonType { get; set; }
        public string Reference { get; set; }
        public string SellerName { get; set; }
        public string SellerTaxNumber { get; set; }
        public int ReceiverPersonType { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverTaxNumber { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public decimal ProductQty { get; set; }
        public decimal ProductValue { get; set; }
        public decimal ProductRateValue { get; set; }
        public string AutomaticType { get; set; }
        public int AccountType { get; set; }
        public string Bank { get; set; }
        public string BankBranch { get; set; }
        public string BankAccount { get; set; }
        public string BankAccountDigit { get; set; }
        public string ReceiverBank { get; set; }
        public string ReceiverBankBranch { get; set; }
        public string ReceiverBankAccount { get; set; }
        public string ReceiverBankAccountDigit { get; set; }
        public string ProductRateValueToTransfer { get; set; }
        public string FineSplitPercent { get; set; }
        public string InterestSplitPercent { get; set; }
        #endregion
    }

    /// <summary>
    /// Coded instruction that carries its own bank object and a number of days.
    /// </summary>
    public class InstrucaoFitBank
    {
        #region Atributos
        public BancoFitBank Bank { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public int NumberOfDays { get; set; }
        #endregion
    }

    /// <summary>
    /// Bank record shared by the registration view, its instructions and its document type.
    /// IsCustomHeaderNeeded is an int, not a bool.
    /// </summary>
    public class BancoFitBank
    {
        #region Atributos
        public int Code { get; set; }
        public string Digit { get; set; }
        public string Name { get; set; }
        public int IsCustomHeaderNeeded { get; set; }
        public string Drawer { get; set; }
        public string ChaveASBACE { get; set; }
        #endregion
    }

    /// <summary>
    /// Bank account of the beneficiary, nested under CedenteFitBank.BankAccount.
    /// </summary>
    public class BancoCedenteFitBank
    {
        #region Atributos
        public string meldeVel { get; set; }
        public string BankName { get; set; }
        public string Branch { get; set; }
        public string DigitBranch { get; set; }
        public string Account { get; set; }
        public string DigitAccount { get; set; }
        #endregion
    }

    /// <summary>
    /// Document type, with a code, an abbreviation and the type text, tied to a bank object.
    /// </summary>
    public class EspecieDocumentoFitBank
    {
        #region Atributos
        public BancoFitBank Banco { get; set; }

        public string Codigo { get; set; }

        public string Sigla { get; set; }

        public string Especie { get; set; }
        #endregion
    }

    /// <summary>
    /// Beneficiary of the slip. Convenio, NumeroSequencial and NumeroBordero are ints, while the
    /// codes and tax numbers stay strings, so leading zeros in those survive.
    /// </summary>
    public class CedenteFitBank
    {
        #region Atributos
        public string AccountToFile { get; set; }
        public string AccountSupplement { get; set; }
        public string Code { get; set; }
        public string DigitoCedente { get; set; }
        public string TaxNumber { get; set; }
        public string ContributorTaxNumber { get; set; }
        public string Name { get; set; }
        public BancoCedenteFitBank BankAccount { get; set; }
        public int Convenio { get; set; }
        public int NumeroSequencial { get; set; }
        public int NumeroBordero { get; set; }
        public string Carteira { get; set; }
        public string Endereco { get; set; }
        public string Instrucoes { get; set; }
        public string AgreementParameters { get; set; }
        public string FullName { get; set; }
        #endregion
    }

    /// <summary>
    /// Account shape with exactly the same fields as BancoCedenteFitBank.
    /// </summary>
    public class ContaFitBank
    {
        #region Atributos
        public string meldeVel { get; set; }
        public string BankName { get; set; }
        public string Branch { get; set; }
        public string DigitBranch { get; set; }
        public string Account { get; set; }
        public string DigitAccount { get; set; }
        #endregion
    }

    /// <summary>
    /// DueFactor and Currency arrive as ints, while DocumentValue stays a string, so the amount
    /// must be parsed by the caller.
    /// </summary>
    public class CodigoBarrasFitBank
    {
        #region Atributos
        public string Code { get; set; }
        public string Image { get; set; }
        public string TypefulLine { get; set; }
        public string Key { get; set; }
        public string BankCode { get; set; }
        public int Currency { get; set; }
        public string FreeField { get; set; }
        public int DueFactor { get; set; }
        public string DocumentValue { get; set; }
        #endregion
    }

    /// <summary>
    /// Account line of a product in the registration view, with the branch and account kept apart
    /// from their check digits.
    /// </summary>
    public class ProdutosFitBank
    {
        #region Atributos
        public string Bank { get; set; }
        public string BankName { get; set; }
        public string Branch { get; set; }
        public string DigitBranch { get; set; }
        public string Account { get; set; }
        public string DigitAccount { get; set; }
        #endregion
    }

    /// <summary>
    /// Payer of the slip, with an address object, free-text information lines and instructions.
    /// </summary>
    public class DraweeFitBank
    {
        #region Atributos
        public EnderecoFitBank Address { get; set; }
        public List<string> DraweeInformations { get; set; }
        public string TaxNumber { get; set; }
        public string Name { get; set; }
        public string Instructions { get; set; }
        public string BankAccount { get; set; }
        #endregion
    }

    /// <summary>
    /// Payer address; the e-mail is stored here, not on the payer itself.
    /// </summary>
    public class EnderecoFitBank
    {
        #region Atributos
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string Neighborhood { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Mail { get; set; }
        #endregion
    }
    #endregion
}
