/*
 * Defines a FileHelpers fixed-length record for a CNAB240 batch trailer, record type 5.
 * FileHelpers reads and writes the fields in declaration order, so reordering them shifts every
 * later position. Numeric text is right-aligned and zero-padded, filler is left-aligned and
 * space-padded, and amounts go through TwoDecimalsConverter. The widths add up to 240:
 * 3+4+1+9+6+6+17+6+17+6+17+6+17+8+117.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240TrailerLoteIxmevik
    {
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        /// <summary>
        /// The default is "5", so a new instance writes the trailer type without the caller setting
        /// it.
        /// </summary>
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "5";

        [FieldFixedLength(9)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string QuantRegLote;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string QuantTitulosSemples;
        /// <summary>
        /// A 17-position amount: TwoDecimalsConverter formats the decimal, then it is zero-padded
        /// on the left. The other three ValorTotal fields use the same rule.
        /// </summary>
        [FieldFixedLength(17)][FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorTotalSemples;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string QuantTitulosVinculada;
        [FieldFixedLength(17)][FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalVinculada;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string QuantTitulosCaucionada;
        [FieldFixedLength(17)][FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCaucionada;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string QuantTitulosDescontada;
        [FieldFixedLength(17)][FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDescontada;
        [FieldFixedLength(8)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// This final 117-space filler brings the record to its full 240 positions.
        /// </summary>
        [FieldFixedLength(117)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
