/*
 * Maps one detail line of a collection return file onto fields through FileHelpers fixed-length
 * attributes. FileHelpers reads and writes the fields in declaration order, so each field's
 * position is the sum of the widths before it, and the widths add up to exactly 400. Most codes,
 * identifiers and two of the dates stay as text. The occurrence date is parsed with a ddMMyy
 * converter, and monetary columns go through TwoDecimalsConverter into decimals. Detail, header
 * and trailer lines are told apart by their first character.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros.Retorno
{
    #region GERADO
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoUni
    {
        /// <summary>
        /// The initial value only matters when a new instance is written; on reading, the first
        /// column overwrites it. Detail lines carry 1, headers 0 and trailers 9.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "1";

        /// <summary>
        /// Read through an int conversion, unlike the identifier fields around it, which stay as
        /// text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroInscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros1;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrente;

        /// <summary>
        /// Starts at column 38, because 1+2+14+4+3+5+8 = 37 characters come before it, and spans
        /// through column 62.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Zeros3;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Zeros4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String IndicadorRateio;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String PagamentoParcial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoCarteira;

        /// <summary>
        /// Begins at column 109, after the 108 characters that end with CodigoCarteira, and keeps
        /// its two-character code as text.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Ocorrencia;

        /// <summary>
        /// Uses a ddMMyy pattern with a two-digit year, and the column has to match that pattern
        /// for the line to convert.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumeroBanco;

        /// <summary>
        /// Unlike DataOcorrencia, this date and DataCredito stay as raw six-character text, so any
        /// parsing is up to the code that reads the record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataVencimento;

        /// <summary>
        /// First of ten 13-character amounts: this title value plus the nine from TarifaCobranca to
        /// ValorOutroCredito. Each one is turned into a decimal by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobradora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Especie;

        /// <summary>
        /// These nine consecutive 13-character amounts occupy columns 176 to 292, since 175
        /// characters precede them and 9 × 13 = 117.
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
        public String Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Aceito;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataCredito;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String OrigemPagamento;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos7;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoCheque;

        /// <summary>
        /// Rejection reasons are held as one 10-character text block and are not split into
        /// separate codes here.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String MotivoRejeicao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos8;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroCartorio;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroProtocolo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos9;

        /// <summary>
        /// Occupies columns 395 to 400, so the record ends exactly at the 400-character line
        /// length.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
    #endregion
}
