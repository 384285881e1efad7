/*
 * Maps a type-1 detail line in the Retorno namespace within the same 400-column frame. It holds
 * registrant and account identification, NossoNumero and NossoNumeroBanco, an occurrence code and
 * date, and ten 13-column amounts read through TwoDecimalsConverter. FileHelpers assigns columns
 * by field order and width, so moving or resizing a field shifts everything after it. Several
 * dates stay as plain text and are never parsed.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU.Registros.Retorno
{
    /// <summary>
    /// The default FixedLengthRecord mode expects each line read to be exactly 400 characters, the
    /// sum of the widths below.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoPlu
    {
        /// <summary>
        /// When reading, the value comes from column 1; the "1" initializer only matters for
        /// instances built in code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2 and 3 are parsed as an int, so "02" gives 2.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string RazaoDaContaCorrente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 71 to 82, the same columns NossoNumero takes in the type-1 detail under
        /// Registros.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Columns 109 and 110, where CodigoOcorrencia sits in the type-1 detail under Registros.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Parsed with ddMMyy from columns 111 to 116, so text outside that format fails
        /// conversion, unlike DataVencimento and DataCredito below.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 127 to 146, 20 characters wide against 12 for NossoNumero.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Kept as text in columns 147 to 152, so zeros or blanks pass through without date
        /// parsing.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153 to 165; the converter turns the zero-padded text into the decimal.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// Starts a run of nine 13-column amounts in columns 176 to 292, each read through
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// Text in columns 296 to 301, not parsed as a date.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        /// <summary>
        /// Columns 319 to 328, read as a single string.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        /// <summary>
        /// Fills columns 381 to 394 so the sequence number falls on columns 395 to 400.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// Columns 395 to 400, the same place SequencialArquivo takes in the other records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
