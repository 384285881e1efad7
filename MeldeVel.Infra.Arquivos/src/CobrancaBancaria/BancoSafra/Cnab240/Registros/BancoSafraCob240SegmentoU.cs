/*
 * Maps a 240-column segment U detail line whose first part is eight consecutive 15-column amounts
 * in columns 18 to 137, each a decimal passed through TwoDecimalsConverter, followed by dates and
 * codes kept as text. FileHelpers lays the fields out in declaration order and the widths total
 * 240, so swapping two amount fields would silently exchange their values.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Segmento U - Detalhe - Controle 003
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSafraCob240SegmentoU
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 14, defaulted to "U" for new instances.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        /// <summary>
        /// Columns 18 to 32, the first of the eight amounts; each is zero-filled on the left when
        /// written.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValosAcrescimos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        /// <summary>
        /// Columns 78 to 92, the fifth amount.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        /// <summary>
        /// Columns 138 to 145 as raw text; DataCredito follows at 146 to 153.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaSacado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        /// <summary>
        /// Columns 166 to 180, the only amount after the dates, also passed through
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        /// <summary>
        /// Columns 214 to 233; zero-filled on the left, unlike the space-filled NossoNumero of
        /// segment T.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBcoCorrespondente;

        /// <summary>
        /// Columns 234 to 240, the trailing filler.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
