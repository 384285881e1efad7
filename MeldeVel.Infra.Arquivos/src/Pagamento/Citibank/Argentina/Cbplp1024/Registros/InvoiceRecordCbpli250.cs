/*
 * Defines the four fixed-width line layouts of the Citibank Argentina payment file as FileHelpers
 * record classes: a 1024-character payment line, 250-character invoice and legal-text lines, and a
 * 100-character trailer. Field order and the FieldFixedLength values fix each column's position,
 * so the widths in each class must add up to the line length the reader's selector checks. Each
 * class starts with a three-letter type code that the selector matches, and the detail lines
 * follow it with the country and client account columns. FieldAlign controls padding on write:
 * numeric-looking columns are right-aligned with zeros and text columns are left-aligned with
 * spaces.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024.Registros
{
    /// <summary>
    /// Invoice detail line; the widths 3+3+10+15+8+4+75+132 total 250, the length the reader
    /// requires for a "VOI" line.
    /// </summary>
    [FixedLengthRecord]
    public class InvoiceRecordCbpli250
    {
        /// <summary>
        /// The initializer is only a default for building a record; when a line is read the value
        /// comes from the file, and the reader picks this class by these first three characters.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "VOI";
        /// <summary>
        /// Kept as a string with zero padding, so a shorter country code written here is
        /// left-filled with zeros to three characters.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "032";
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciasTransacao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SubSequencia;
        [FieldFixedLength(75)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DetalhesDoPagamento;
        /// <summary>
        /// Filler that pads the line to its full 250 characters; changing its width breaks the
        /// exact-length check in the reader.
        /// </summary>
        [FieldFixedLength(132)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }

    /// <summary>
    /// Legal-text line that shares the first six columns with the invoice line;
    /// 3+3+10+15+8+4+1+65+141 also gives 250, so the reader tells the two apart only by the "VOI"
    /// or "LEG" prefix.
    /// </summary>
    [FixedLengthRecord()]
    public class LegalRecordCbpll250
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "LEG";
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "032";
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCliente;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReferenciasTransacao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencial;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SubSequencia;
        /// <summary>
        /// One column wide and placed after 3+3+10+15+8+4 = 43 columns, so it is the 44th character
        /// of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumentoLegal;
        [FieldFixedLength(65)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoLegal;
        /// <summary>
        /// Trailing filler that brings the legal line to 250 characters.
        /// </summary>
        [FieldFixedLength(141)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }

    /// <summary>
    /// Payment line, the only record the reader turns into transactions; its columns add up to
    /// exactly 1024 characters, the length SeForPayRecord requires.
    /// </summary>
    [FixedLengthRecord()]
    public class PayRecordCbplp1024
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "PAY";
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPaisCliente = "032";
        /// <summary>
        /// Unlike on the invoice and legal lines, the client account here is right-aligned with
        /// zeros, so an account "12345" is written as "0000012345" rather than space-padded.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCliente;
        /// <summary>
        /// Six characters read and written with the yyMMdd pattern, two-digit year first; the
        /// reader copies it into the transaction's payment date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoTransacao;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SuasReferencias;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBeneficiario;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdBeneficiario;
        /// <summary>
        /// Fifteen columns handled by TwoDecimalsConverter instead of a plain decimal parse; the
        /// reader copies this value into both the document value and the paid value of each
        /// transaction.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalTransacao;
        /// <summary>
        /// Uses the same yyMMdd handling as DataPagamento and becomes the due date of the
        /// transaction built by the reader.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataVencimento;
        /// <summary>
        /// Four free-text detail columns of 35 characters each, 140 characters in total, placed
        /// back to back.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes1;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes2;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes3;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Detalhes4;
        /// <summary>
        /// Although typed as string, this field and the other zero-aligned text fields are
        /// left-filled with '0' on write, so "1" becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeContaCliente;
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBeneficiario;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoComplementoBeneficiario;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeBeneficiario;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoBeneficiario;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoPostalBeneficiario;
        /// <summary>
        /// Kept as text and zero-filled on the left to 16 columns; because it is never parsed as a
        /// number, leading zeros from the source stay in place.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTelefoneBeneficiario;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoBeneficiario;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaBeneficiario;
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaBeneficiario;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaBeneficiario;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoBancoDoBeneficiario;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEntidadeNoMexico;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLocalizacaoNoMexico;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoLugarNoMexico;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaNoMexico;
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaContaNoMexico;
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroFaxBeneficiario;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFaxBeneficiario;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DepartamentoFaxBeneficiario;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCitibank;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaCitibank;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LocalDePagamento;
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdPagamento;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoAtivoNoChile;
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailBeneficiario;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximoDoPagamento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeAtualizacao;
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaTransferencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BandeiraDeChequeImpressa;
        /// <summary>
        /// This filler sits inside the record, not at its end: FlagCbu comes after these 25 blanks,
        /// so this width fixes FlagCbu's column.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FlagCbu;
        /// <summary>
        /// Final filler; with it the payment line reaches 1024 characters (795 columns before it
        /// plus 229).
        /// </summary>
        [FieldFixedLength(229)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }

    /// <summary>
    /// Trailer line that closes the file; 3+15+15+15+15+37 gives the 100 characters the reader
    /// expects for a "TRL" line.
    /// </summary>
    [FixedLengthRecord()]
    public class TrailerRecordCbplt100
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoRegistro = "TRL";
        /// <summary>
        /// The counts are kept as zero-padded strings, and the reader discards trailer records, so
        /// they are never checked against the detail lines parsed.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeTransacoes;
        /// <summary>
        /// The total amount uses the same TwoDecimalsConverter as the payment line's amount fields.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTotalTransacoes;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRegistrosDeTerceiros;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTotalDeRegistros;
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
