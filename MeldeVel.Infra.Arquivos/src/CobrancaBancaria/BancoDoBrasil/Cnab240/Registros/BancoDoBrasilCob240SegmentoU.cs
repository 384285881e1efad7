/*
 * Maps a segment U record of 240 characters that starts with the same 17-character prefix as
 * segment T. Eight 15-character amounts then fill positions 18 to 137: interest and fines,
 * discounts, rebates, IOF, amount paid, net credit, other expenses and other credits. They are
 * followed by occurrence and credit dates, a payer occurrence block and a corresponding-bank
 * reference. Every amount is a decimal passed through TwoDecimalsConverter.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240SegmentoU
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValosJurosMultasAcrescimos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        /// <summary>
        /// The dates are eight-character text fields with no converter, so no date parsing happens
        /// in this class. DataOcorrencia sits at positions 138 to 145 and DataCredito at 146 to
        /// 153.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// OcorrenciaSacado, its date and its value form a block at positions 154 to 180, apart
        /// from the movement code at 16 to 17.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaSacado;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        /// <summary>
        /// Zero-filled on the left, so a short value gains leading zeros, unlike NossoNumero in
        /// segment T, which is space-padded on the right.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBcoCorrespondente;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
