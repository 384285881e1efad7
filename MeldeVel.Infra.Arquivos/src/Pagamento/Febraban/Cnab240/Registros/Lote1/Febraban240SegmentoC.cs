/*
 * Describes segment C of a CNAB 240 payment lot. It holds six decimal amounts and a second favored
 * account, laid out in 240 columns by FileHelpers in declaration order. It starts with the same
 * leading fields as segments A and B, with "C" at column 14. It ends with 93 blank columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Febraban240SegmentoC
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote; //4

        /// <summary>
        /// The default "3" fills the column. This field has FieldAlign with zero padding instead of
        /// the CampoObrigatorio marker that the other segments put on it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro; //5

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "C"; //1

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; //3

        /// <summary>
        /// This amount and the four after it take 15 columns each, covering columns 18–92. Each is
        /// formatted by TwoDecimalsConverter and zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIrrf; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIss; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIof; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeOutrasDeducoes; //15

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeOutrosAcrescimos; //15

        /// <summary>
        /// The account block takes columns 93–112. Branch and account numbers are zero-padded, and
        /// the check digits are padded with spaces.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito; //1

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido; //12

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaContaFavorecidoDigito; //1

        /// <summary>
        /// Placed after the account block rather than with the other amounts, at columns 113–127.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeInss; //15

        /// <summary>
        /// Twenty columns at 128–147, left-aligned with spaces.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCreditada; //20

        /// <summary>
        /// Pads the record from column 148 to 240. It is left-aligned with spaces, so leaving it
        /// empty writes 93 blanks.
        /// </summary>
        [FieldFixedLength(93)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //93

    }
}
