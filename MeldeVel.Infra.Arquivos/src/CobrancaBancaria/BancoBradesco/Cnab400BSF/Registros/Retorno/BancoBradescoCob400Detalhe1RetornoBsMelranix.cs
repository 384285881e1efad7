/*
 * Maps one detail line of a 400-column fixed-width return file, read and written with FileHelpers.
 * The library takes the fields in declaration order, each using exactly its FieldFixedLength
 * width, and the widths here add up to 400. Inserting, removing or resizing any field therefore
 * shifts every later column. FieldAlign sets how a shorter value is padded when a record is
 * written. The amounts go through TwoDecimalsConverter, and only DataOcorrencia is parsed as a
 * date.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoBsMelranix
    {
        /// <summary>
        /// First column. It defaults to "1" so a record built in code writes as a detail line; on
        /// read, the file's value replaces it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Read through the integer converter, so these two columns must hold digits or the line
        /// fails to read; on write the number is left-padded with zeros, 1 becoming "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// Left-aligned with zero padding, so an empty value writes as three zeros; Zeros2 below
        /// behaves the same over eight columns.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /// <summary>
        /// Agencia, RazaoDaContaCorrente and ContaCorrente are right-aligned with zero padding, so
        /// a short value gains leading zeros on write: agency "123" becomes "00123".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Parsed with the day, month, two-digit-year pattern; six columns that don't match it make
        /// the line fail to read.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left,' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Unlike DataOcorrencia, kept as raw text, so zeros or blanks here pass through without a
        /// date conversion; DataCredito further on is handled the same way.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Converted by TwoDecimalsConverter in both directions; on write the converted text is
        /// right-aligned and zero-padded to 13 columns.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// The nine 13-column amounts from here to ValorOutroCredito run back to back, 117 columns
        /// in all, each through TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        /// <summary>
        /// Brancos8, NumeroCartorio, NumeroProtocolo and Brancos9 are space-padded text that
        /// together fill columns 329 through 394.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        //NUMERO DO cARTORIO
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        //NUMERO DE PROTOCOLO
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        //Brancos
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos9;

        /// <summary>
        /// Last six columns, 395 to 400; zero-padded on the left, so 7 writes as "000007".
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
