/*
 * Defines the four fixed-width record layouts of a remessa file: a header, a first detail, a
 * second detail and a trailer. The FileHelpers library maps each one field by field to a text
 * line. Each class adds up to exactly 400 characters, and columns follow field declaration order,
 * so reordering, inserting or resizing any field shifts every column after it. Code-like strings
 * are right-aligned and zero-filled, free text is left-aligned and space-filled, DateTime fields
 * use six-digit day-month-year, and money fields go through TwoDecimalsConverter. Each record has
 * a six-digit file sequence left for the caller to set, plus a record-type field with a per-class
 * default.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6.Registros
{
    #region Remessa

    /// <summary>
    /// Header record: the position comments cover 1 to 397, then the type digit and the system
    /// identifier take 398 to 400. ExactLength makes FileHelpers reject any line read into this
    /// class that is not exactly 400 characters long.
    /// </summary>
    [FileHelpers.FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderC6
    {
        #region Fields

        //posicao 001-001
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int Operacao;

        //posicao 002-008
        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralRemessa;

        //posicao 009-010
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeServico;

        //posicao 011-025
        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralServico;

        //posicao 026-045
        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Convenio;

        //posicao 046-075
        [FileHelpers.FieldFixedLength(30)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //posicao 076-078
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        //posicao 079-093
        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //posicao 094-099
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        //posicao 100-107
        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos3;

        //posicao 108-114
        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        //posicao 115-391
        [FileHelpers.FieldFixedLength(277)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos4;

        //posicao 392-397
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Position 398; defaults to "0" so a new header already carries its record type. Because
        /// it is declared after SequencialArquivo, it is written after the sequence and not at the
        /// start of the line.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Positions 399-400; the two-character default fills the field exactly, so no padding is
        /// added.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        #endregion Fields
    }

    /// <summary>
    /// First detail record, 400 characters. The positions below are summed from the widths in
    /// declaration order, ending with the type digit at 397 and the bank code at 398-400.
    /// </summary>
    [FileHelpers.FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe1C6
    {
        #region Fields

        /// <summary>
        /// Positions 1-5; right-aligned with '0', so "123" is written as "00123".
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Position 6; a single character, left-aligned, so an empty value becomes one space.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        /// <summary>
        /// Positions 7-11.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string RazaoDaContaDebito;

        /// <summary>
        /// Positions 12-18, zero-filled on the left to seven digits.
        /// </summary>
        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ContaDebito;

        /// <summary>
        /// Position 19.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        /// <summary>
        /// Positions 20-36, space-filled on the right.
        /// </summary>
        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string IdentificacaoDaEmpresaNoBanco;

        /// <summary>
        /// Positions 37-61.
        /// </summary>
        [FileHelpers.FieldFixedLength(25)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Position 62.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// Positions 63-66; the decimal passes through TwoDecimalsConverter and the result is
        /// zero-filled on the left to four characters.
        /// </summary>
        [FileHelpers.FieldFixedLength(4)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualMulta;

        /// <summary>
        /// Positions 67-78; same twelve-digit zero-filled width as NossoNumero in the second detail
        /// record.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Positions 79-88; kept as a string, so the caller supplies the digits already formatted.
        /// </summary>
        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DescontoBonificadoDia;

        /// <summary>
        /// Position 89.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string EmitenteBoleto;

        /// <summary>
        /// Position 90.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string IdentificaEmissaoDebitoAutomatico; // Identifica a emissao do debito automatico: Espaco ou "D"

        /// <summary>
        /// Positions 91-100; aligned right with spaces, so any shorter text is pushed to the end of
        /// the field.
        /// </summary>
        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Position 101.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// Position 102.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string EnderecamentoDebitoAutomatico;

        /// <summary>
        /// Positions 103-104; left-aligned with spaces, so "1" becomes "1 ".
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string QuantidadePossivelDePagamento;

        /// <summary>
        /// Positions 105-106; "2" is written as "02".
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Positions 107-116.
        /// </summary>
        [FileHelpers.FieldFixedLength(10)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Positions 117-122; day, month and two-digit year with no separators.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Positions 123-135; thirteen characters after TwoDecimalsConverter, zero-filled on the
        /// left.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// Positions 136-138.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Positions 139-143.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Positions 144-145.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// Position 146.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>
        /// Positions 147-152, same six-digit date format as DataVencimento.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Positions 153-154; left-aligned with '0', so a one-character "5" is written as "50", not
        /// "05", and callers must pass both digits.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>
        /// Positions 155-156; same left zero-fill as Instrucao1.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>
        /// Positions 157-169.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// Positions 170-175; a preformatted string rather than DateTime, so an empty value is
        /// written as "000000" instead of going through the date converter.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// Positions 176-188.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Positions 189-201.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>
        /// Positions 202-214.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Positions 215-216; an int, so 2 is written as "02".
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// Positions 217-230; shorter numbers get leading zeros.
        /// </summary>
        [FileHelpers.FieldFixedLength(14)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// Positions 231-270.
        /// </summary>
        [FileHelpers.FieldFixedLength(40)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// Positions 271-310; Mensagem1 follows at 311-322.
        /// </summary>
        [FileHelpers.FieldFixedLength(40)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Endereco;

        // Mensagem 1 do Boleto
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Positions 323-330; the 60-character field after it takes 331-390.
        /// </summary>
        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Cep;

        //Sacador_Avalista + COMPLEMENTO DA MENSAGEM PARA O FICHA DE COMPENSAÇÃO
        [FileHelpers.FieldFixedLength(60)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// Positions 391-396; 1 is written as "000001".
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Position 397; defaults to "1".
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Positions 398-400; "237" exactly fills the three characters, so the left zero alignment
        /// never pads it.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string CodigoDoBanco = "237";

        #endregion Fields
    }

    /// <summary>
    /// Second detail record: four 80-character messages take 1-320, followed by two more discount
    /// dates and amounts, account data and NossoNumero. The type digit is the last character,
    /// position 400.
    /// </summary>
    [FileHelpers.FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe2C6
    {
        #region Fields

        /// <summary>
        /// Positions 1-80; the next three messages take 81-160, 161-240 and 241-320.
        /// </summary>
        [FileHelpers.FieldFixedLength(80)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Mensagem1;

        [FileHelpers.FieldFixedLength(80)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Mensagem2;

        [FileHelpers.FieldFixedLength(80)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Mensagem3;

        [FileHelpers.FieldFixedLength(80)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Positions 321-326; a string like DataLimiteDesconto, so a missing date is written as
        /// "000000".
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Positions 327-339.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        /// <summary>
        /// Positions 340-345.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataDesconto3;

        /// <summary>
        /// Positions 346-358.
        /// </summary>
        [FileHelpers.FieldFixedLength(13)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        [FileHelpers.FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Positions 359-365.
        /// </summary>
        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Positions 366-368.
        /// </summary>
        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Positions 369-373.
        /// </summary>
        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Positions 374-380.
        /// </summary>
        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Position 381.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// Positions 382-393.
        /// </summary>
        [FileHelpers.FieldFixedLength(12)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Positions 394-399.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Position 400; defaults to "2".
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        #endregion Fields
    }

    /// <summary>
    /// Trailer record: 393 filler characters, the six-digit sequence at 394-399 and the type at
    /// 400, for a total of 400.
    /// </summary>
    [FileHelpers.FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerC6
    {
        #region Fields

        /// <summary>
        /// Left-aligned with spaces, so an empty value becomes 393 spaces.
        /// </summary>
        [FileHelpers.FieldFixedLength(393)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Positions 394-399.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Position 400; defaults to "9".
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        #endregion Fields
    }

    #endregion Remessa
}
