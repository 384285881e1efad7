/*
 * Maps one 400-character detail line of the Bradesco CNAB400 debit return file, record type '1',
 * onto public fields through FileHelpers attributes. FileHelpers takes fixed-length fields in
 * declaration order. The widths add up to exactly 400, so inserting, removing or reordering a
 * field shifts every later column. Most values stay as raw strings. TipoInscricao is parsed as an
 * int, DataOcorrencia as a ddMMyy date, and the ten 13-character money columns as decimals through
 * TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400DebitoCcDetalhe1Retorno
    {
        /// <summary>
        /// The initializer only supplies the value used when writing a record where nothing else is
        /// assigned; on read, the column's content replaces it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as an integer, so a non-numeric pair fails the read; on write the value is
        /// right-aligned and zero-filled, for example 2 becomes "02".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;
        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string Carteira;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        /// <summary>
        /// SeuNumero spans 1-based columns 38 to 62, after 37 characters of type, inscription, zero
        /// fillers, carteira, agency, digit and account.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string Zeros3;
        /// <summary>
        /// Occupies columns 71 to 82, right after the eight-character Zeros3 filler.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;
        /// <summary>
        /// A value that does not match ddMMyy fails the read for this line. With only two year
        /// digits, the century comes from the two-digit-year rule applied during parsing.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;
        /// <summary>
        /// Unlike DataOcorrencia, these six characters stay as text, so blanks or zeros here do not
        /// break the read; DataCredito is handled the same way.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;
        /// <summary>
        /// Covers columns 153 to 165. The 13 characters become a decimal only through
        /// TwoDecimalsConverter, so the scale applied is whatever that converter defines.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie;
        /// <summary>
        /// From here, nine 13-character money columns run back to back over columns 176 to 292,
        /// each converted the same way.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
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
        /// <summary>
        /// Spans columns 319 to 328 and is kept whole as one ten-character string.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;
        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;
        /// <summary>
        /// The last six characters, columns 395 to 400; kept as text, so leading zeros survive.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
