/*
 * Maps one detail line, record type "1", of a 400-column CNAB400 return file onto fields that
 * FileHelpers reads and writes in declaration order. Reordering or resizing any field therefore
 * shifts every field after it. The widths add up to exactly 400, ending with the six-column
 * sequence number at columns 395–400. DataOcorrencia is parsed to DateTime and the money fields to
 * decimal through converters. The other dates, codes and filler stay as raw text for callers to
 * interpret.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400C6.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1RetornoC6
    {
        #region [ DETALHE 1 ]

        /// <summary>
        /// This is only the default for a newly built record; when a line is read, the text in
        /// column 1 replaces it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Parsed as an integer, so columns 2–3 must hold digits for the line to convert.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// FieldAlign and its fill character set how each value is padded to its width when the
        /// record is written.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros3;

        /// <summary>
        /// NossoNumero spans columns 71–82; the wider NossoNumeroBanco at columns 127–146 is a
        /// separate field.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;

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
        /// The occurrence code at columns 109–110 is kept as text, so leading zeros survive: "06"
        /// stays "06" instead of becoming 6.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Read as ddMMyy, two digits each for day, month and year in that order. This is the only
        /// date in the record converted to DateTime.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Kept as six raw characters with no date conversion, so zeros or blanks here do not stop
        /// the line from being read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153–165. This field and the nine other 13-column money fields below are
        /// converted by TwoDecimalsConverter rather than by default decimal parsing, so their
        /// scaling is decided there.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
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

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TarifaCobranca;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosPorAtraso;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoCredito;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutroCredito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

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
        /// Ten columns at 319–328, taken as a single string; this record does not split it into
        /// separate codes.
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

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        #endregion
    }
}
