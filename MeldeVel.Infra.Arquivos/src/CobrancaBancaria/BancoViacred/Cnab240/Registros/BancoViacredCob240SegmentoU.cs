/*
 * Holds the 240-character segment U line with a title's financial figures. It carries eight
 * consecutive 15-character amounts, the occurrence and credit dates, a payer occurrence block and
 * a correspondent bank reference. Every decimal field passes through TwoDecimalsConverter, while
 * dates and codes stay strings. The eight amounts occupy characters 18 to 137 (8 × 15 = 120), so a
 * width change there shifts every date that follows.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacredCob240SegmentoU
    {
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string Banco;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string LoteDeServico;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(5)]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(1)]
        public string Brancos;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(2)]
        public string Ocorrencia;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorJurosMulta;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorDescontos;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorAbatimentos;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorIof;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorPago;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorLiquidoCredito;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal OutroasDespesas;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal OutrosCreditos;

        /// <summary>
        /// Both dates are kept as 8 digits of text, right-aligned and zero-padded, so an empty
        /// string is written as eight zeros.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataOcorrencia;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataCredito;

        /// <summary>
        /// This field is four characters, unlike the eight-character CodigoOcorrenciaPagador in
        /// segment R. The payer block here runs 4+8+15+30 = 57 characters, from position 154 to
        /// 210.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(4)]
        public string OcorrenciPagador;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(8)]
        public string DataOcorrenciaPagador;

        [FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0'), FieldFixedLength(15)]
        public decimal ValorOcorrenciaPagador;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(30)]
        public string ComplementoOcorrenciaPagador;

        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(3)]
        public string BancoCorrespondente;

        /// <summary>
        /// Zero-padded on the left to 20 characters, unlike NossoNumero in segment T, which is
        /// space-padded on the right.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0'), FieldFixedLength(20)]
        public string NossoNumeroBancoCorrespondente;

        [FieldAlign(AlignMode.Left, ' '), FieldFixedLength(7)]
        public string Brancos3;
    }
}
