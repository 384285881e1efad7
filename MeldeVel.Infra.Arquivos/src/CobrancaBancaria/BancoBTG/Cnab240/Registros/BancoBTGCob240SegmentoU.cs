/*
 * Maps one 240-character CNAB 240 segment U line. After the common 17-character prefix come eight
 * back-to-back 15-character amounts at positions 18-137. Dates, Sacado occurrence data and
 * correspondent-bank fields follow, all in declaration order and summing to 240. The amounts are
 * converted to decimal through TwoDecimalsConverter. The dates stay as zero-padded strings with no
 * parsing, unlike DataVencimento in segment T.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBTGCob240SegmentoU
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "U";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        /// <summary>
        /// Removing or resizing any of the eight amounts from here to OutrosCreditos shifts all the
        /// later ones. For example, ValorPago starts at position 78 only because four 15-character
        /// amounts precede it.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal Acrescimos;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontos;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLiquidoCredito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrosCreditos;

        /// <summary>
        /// Positions 138-145, with DataCredito at 146-153. Both are plain strings, so an unexpected
        /// date format is not detected here.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataOcorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataCredito;

        /// <summary>
        /// Aligned right but padded with spaces instead of zeros, so "12" is written as two spaces
        /// followed by "12" at positions 154-157.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String OcorrenciaSacado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataOcorrenciaSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String ComplementoOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoCorrespondente;

        /// <summary>
        /// Unlike NossoNumero in segment T, which is aligned left with spaces, this 20-character
        /// value at positions 214-233 is aligned right and zero-padded.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumeroBcoCorrespondente;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}
