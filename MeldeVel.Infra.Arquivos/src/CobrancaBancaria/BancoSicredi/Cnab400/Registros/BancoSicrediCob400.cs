/*
 * Describes the five fixed-width record layouts of a Sicredi CNAB 400 remessa file, for
 * FileHelpers to read and write line by line: a header, a type-1 detail for each bill, a type-2
 * message record, a type-8 record carrying a QR code TxId, and a trailer. Each layout is exactly
 * 400 columns. Each starts with a one-character record type preset to 0, 1, 2, 8 or 9 and ends
 * with a six-column zero-padded SequencialArquivo, which nothing here fills, so the caller sets
 * it. The width of each field fixes its columns, and its FieldAlign character fills any value
 * shorter than that width.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros
{
    /// <summary>
    /// The widths total 400 (1+1+7+2+15+5+14+31+3+15+8+8+7+273+4+6). FileHelpers reads and writes
    /// the fields in declaration order, so reordering or resizing any field shifts every later
    /// column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Header
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int written as its digits in one column, so only values 0 to 9 fit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoEmpresa;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        /// <summary>
        /// Left alignment with '0' puts zeros after a shorter value rather than before it, so a
        /// two-character code gains a trailing zero.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Written as eight digits in year, month, day order; on reading, columns 95-102 that do
        /// not parse with that pattern fail conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        /// <summary>
        /// Right-aligned with '0', so a remessa number of 5 is written as 0000005.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        [FieldFixedLength(273)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        /// <summary>
        /// The default already fills all four columns, so it is written unpadded.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoSistema = "2.00";

        /// <summary>
        /// Columns 395-400; a value of 1 is written as 000001.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// One record for each bill. Summing the widths before each field gives NossoNumero at columns
    /// 48-56, Ocorrencia at 109-110, the due date at 121-126 and the payer's registration at
    /// 221-234.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Detalhe1
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// A single column padded with 'A' means an empty value is written as A; TipoDeCarteira,
        /// TipoDeImpressao, TipoDeMoeda, TipoDeDesconto and TipoDeJuros behave the same way.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, 'A')]
        public string TipoDeCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, 'A')]
        public string TipoDeCarteira;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'A')]
        public string TipoDeImpressao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoBoleto;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, 'A')]
        public string TipoDeMoeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, 'A')]
        public string TipoDeDesconto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, 'A')]
        public string TipoDeJuros;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler3;

        /// <summary>
        /// Left-aligned with spaces, so a shorter value keeps its characters at column 48 and is
        /// followed by blanks up to column 56.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler4;

        /// <summary>
        /// A plain string rather than a converted date: the caller supplies the eight characters
        /// already formatted, and anything shorter gets leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDaInstrucao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler5;

        /// <summary>
        /// An empty value is written as N because the padding character is 'N'.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string PostagemTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoEmissao;

        /// <summary>
        /// Each count takes two zero-padded digits, so installment 3 of 12 is written as 03 and 12.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrParcelaCarne;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrTotalParcelaCarne;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler7;

        /// <summary>
        /// The text that TwoDecimalsConverter produces is right-aligned in ten columns with leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontoPorDia;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler8;

        /// <summary>
        /// Columns 109-110; the two-digit action codes listed by
        /// TabelasDoBancoSicredi400.ObterAcoesDaRemessa fill this field exactly.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// The ddMMyy pattern always yields six characters, so the '0' padding never applies to a
        /// converted date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Columns 127-139, with the converter's text padded on the left with zeros.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler9;

        /// <summary>
        /// One column, the same size as the one-letter keys of ObterEspeciesDeDocumentos.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string InstrucaoProtesto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Unlike DataVencimento and DataEmissao, this date has no converter: the caller passes six
        /// ready-made characters.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoNegativacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasNegativacao;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler10;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler11;

        /// <summary>
        /// Padded on the left with zeros to 14 columns, so an 11-digit CPF gets three leading zeros
        /// while a 14-digit CNPJ fills the field.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// Left alignment with '0' appends zeros to a shorter code instead of prefixing them.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoPagadorNoSicredi;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Filler12;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler13;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoPagadorNoCliente;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjCpfSacadorAvalista;

        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;

        /// <summary>
        /// Columns 395-400, zero-padded like every other record's sequence.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Adds up to four free-text messages to the bill named by NossoNumero and NumeroDoDocumento.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Detalhe2
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        /// <summary>
        /// Same nine space-padded columns as the type-1 NossoNumero, here at columns 13-21.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// Mensagem1 covers columns 22-101, and each following message starts 80 columns later, so
        /// Mensagem4 ends at 341.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Columns 342-351, right-aligned with zeros like the type-1 NumeroDoDocumento.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        [FieldFixedLength(43)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Links a bill to the TxId of its QR code.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Detalhe8
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "8";

        /// <summary>
        /// Fifteen zero-padded columns at 2-16, so a nine-character value like the type-1
        /// NossoNumero gets six leading zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// An empty value is written as H because of the 'H' padding.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'H')]
        public string Hibrido;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Columns 41-75; a TxId shorter than 35 characters is followed by blanks.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdQrCode;

        [FieldFixedLength(319)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Holds only the record type, operation, bank and convenio, followed by 384 blank columns and
    /// the sequence.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSicrediCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        /// <summary>
        /// Banco and Convenio are right-aligned with zeros here but left-aligned in the header, so
        /// the same short value lands in different columns in the two records.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(384)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
