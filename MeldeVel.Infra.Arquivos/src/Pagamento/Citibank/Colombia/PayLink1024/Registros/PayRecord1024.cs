using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros
{
    /// <summary>
    /// One PAY line per payment in the Citibank Colombia PayLink file. FileHelpers writes the
    /// fields in declaration order, so each field's position comes only from the widths of the
    /// fields above it. Inserting, removing or resizing a field shifts every later column. Numeric
    /// fields are right-aligned and zero-filled, text fields left-aligned and space-filled. Amounts
    /// go through TwoDecimalsConverter as whole minor units, so 1234.56 is written as
    /// 000000000123456 in a 15-character field. Dates use yyMMdd. A DateTime that is never assigned
    /// is DateTime.MinValue and is written as 010101, not blank, so DataVencimento always holds six
    /// digits.
    /// </summary>
    [FixedLengthRecord]
    public class PayRecord1024
    {
        //(3N) Fixed PAY
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "PAY";
        //(3N) Country number of the client (170 Colombia)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "170";
        //(10N) Account number at Citibank from the client
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;
        //(6N) Payment process date effective date (YYMMDD). Payments will be processed at 9am Colombia time or 1 hour prior 
        //to designated cut off time
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPagamento;
        //(3N) 003 - Intracoountry funds.
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoTransacao;
        //(15X) Field provided by the company via Citibank Enterprise Collections (CEC) system or Citibank Direct (direct de
        //bit files)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SuasReferencias;
        //(8N) Client file sequence number
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
        //(20X) ID number (NIT/CC) for local payments only (use zeros for international payments)
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiario;
        //(3X) Fixed – Local (COP)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;
        //(20N) Second ID for beneficiary optional for local or international payments if second ID is not required use spaces
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdBeneficiario;
        //(15N) Transaction amount in minor units with 2 decimal places (USD 1.00 = 100)
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalTransacao;
        //(6N) DOES NOT GET SENT IN DIRECT-FILE TRANSACTIONS. ONLY USED FOR CEC PAYMENTS. Due date for the amount to pay (specified by the company) in (YYMMDD) format
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataVencimento;
        //(35X) Details already provided through Citibank Enterprise Collection (CEC) system or Citibank Direct (direct debit files)
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes1;
        /// <summary>
        /// Second of four 35-character detail lines that continue Detalhes1. Each is padded on its
        /// own, so text that runs past 35 characters must be split across the lines by the caller.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes2;
        /// <summary>
        /// Third detail line, with the same 35-character width and space padding as the others.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes3;
        /// <summary>
        /// Fourth and last detail line. Together the four lines give 140 characters of free text.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes4;
        //(2N) Types of documents (currently Citibank Colombia accepts payments 
        //only from money accounts/demand deposit accounts
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;
        //(2X) Leave blank: the system will default this to the account type 
        //that is configured to pay in Colombia
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeContaCliente;
        //Name of the beneficiary optional if the ID related to the beneficiary is 
        //provided. Otherwise is mandatory if the payment is going to be executed abroad.
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;
        //Beneficiary Address. This is a mandatory field if the payment is going 
        //to be executed abroad.
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBeneficiario;
        //(35X) Complementary Beneficiary Address. Available for those cases where customers 
        //need to mention additional data about the beneficiary address, 
        //particularly when it is required to execute a payment beningn the local
        //elements. If not, leave blank.
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoComplementoBeneficiario;
        //(15X) optional field but mandatory for international payments
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeBeneficiario;
        //(2X) optional field but mandatory for international payments
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoBeneficiario;
        //(12X) optional field but mandatory for international payments
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoPostalBeneficiario;
        //(16N) Phone number for the Beneficiary including international code. 
        //This is an optional field.
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTelefoneBeneficiario;
        //(3N) FED ABA Routing number (earlier known as Fedwire)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario;
        //(8X) account number at Banco Beneficiario (This is required for 
        //payments to the banking system of Colombia or international payments). T
        //he Account Number is to be provided according to the local market 
        //practices in each country.
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaBeneficiario;
        //Account Number at Banco Beneficiario. This is mandatory information for
        //payments beningn the system in Colombia and international payments.
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBeneficiario;
        //Account type at Banco Beneficiario. This is optional information for 
        //national payments beningn the system in Colombia and mandatory 
        //information for international payments.
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiario;
        //Address of the Beneficiary Bank. This is optional information for local 
        //payments inn Colombia and mandatory for international payments.
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBancoDoBeneficiario;
        //Entity name at Beneficiary Bank used for system FED to 
        //identify wherein branch of Bank of the Beneficiary the payment
        //will be deposited. This maybe optional field for local payments
        //inn Colombia and mandatory for international payments.
        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EntidadeBancoBeneficiario;
        //Fax number allocated at the Beneficiary Bank. This is an optional 
        //field.
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FaxBancoBeneficiario;
        //Fax name allocated at the Beneficiary Bank. This is an optional 
        //field.
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFaxBancoBeneficiario;
        //Fax department allocated at the Beneficiary Bank. This is an 
        //optional field.
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DepartamentoFaxBancoBeneficiario;
        //(10N) Account number to be credited at Citibank Colombia for local transactions
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCitibank;
        //(2N) Account type at Citibank for the local account
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaCitibank;
        //(3N) Fixed – COL
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LocalDePagamento;
        //(50X) Commercial Deal or Transaction ID that will be used later by 
        //Beneficiary Bank and Beneficiary Customer for 
        //additional identification.
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdPagamento;
        //Activity Code in Chile. This field is optional for Colombian payments.
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAtivoNoChile;
        //EMail to Beneficiary. This field is optional.
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailBeneficiario;
        //Maximum Payment Amount for Validated Pagos (Payments). Max: 
        //USD 111,110.00 per transaction for automatic allocation form or  
        //USD 22,330.00 for manual allocation form
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximoDoPagamento;
        //(267X) Blank Spaces Note: Please check the Chapter 5. Pago Validado for validation rules.
        [FieldFixedLength(267)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservados;
        /// <summary>
        /// Last field of the PAY line. Any field added after it lands past the end of the bank's
        /// layout.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoConsolidado;
    }
}
