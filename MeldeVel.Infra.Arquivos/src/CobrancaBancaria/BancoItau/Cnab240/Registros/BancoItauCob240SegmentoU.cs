/*
 * Maps one segment U line of a CNAB 240 file to a 240-character FileHelpers fixed-length record.
 * After the shared leading columns and Ocorrencia come six back-to-back 15-column amounts through
 * TwoDecimalsConverter. Two dates kept as 8-character text follow, then a payer occurrence code
 * with its own date and amount, and filler to the end.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// Segmento U
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoU
    {
        #region atributos
        
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// "U" in column 14 identifies this layout.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// The six amounts run from column 18 to column 107 with nothing between them, so changing
        /// any width shifts every later amount and date.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJurosMulta;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        /// <summary>
        /// Thirty zero-filled columns, 108 to 137, separate the amounts from the dates.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        /// <summary>
        /// DataOcorrenciaNoBanco (columns 138 to 145) and DataCredito (columns 146 to 153) are
        /// plain text, so an all-zero date is kept as written instead of being parsed.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaNoBanco;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// OcorrenciPagador, at columns 154 to 157, is followed by its date at columns 158 to 165
        /// and a converted amount at columns 166 to 180.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciPagador;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaPagador;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaPagador;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The 23 zeros and the 7 blanks complete the line from column 211 to column 240.
        /// </summary>
        [FieldFixedLength(23), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion

        #region construtores
        public BancoItauCob240SegmentoU() { }
        #endregion
    }
}
