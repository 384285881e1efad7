/*
 * Maps the fixed-width trailer line of a Ralnodex V15 file onto public fields, which FileHelpers
 * fills in declaration order, 250 characters in all. Each amount comes as a one-character sign
 * field followed by a 17-character value handed to Convert2Decimal. Nothing in this class combines
 * a sign with its value, so sign handling happens wherever these fields are read. Because of
 * AllowMoreChars, lines longer than the declared width are accepted.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V15
{
    [FixedLengthRecord(FileHelpers.FixedMode.AllowMoreChars)]
    public class Registro9TrailerDoArquivoV15
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string Tipo;

        /// <summary>
        /// TotalRegistros (positions 2–12) and QtdTotalRegistros (31–41) are both kept as raw
        /// 11-character text, and nothing here converts or compares them.
        /// </summary>
        [FileHelpers.FieldFixedLength(11)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquido;

        /// <summary>
        /// ValorLiquido takes positions 14–30, and its sign is the character at 13 in
        /// SinalValorLiquido. The same sign-then-17-characters pairing repeats for ValorBruto,
        /// ValorLiquidoCedidos and ValorLiquidoGravados, so inserting a field anywhere shifts every
        /// later offset.
        /// </summary>
        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquido;

        [FileHelpers.FieldFixedLength(11)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string QtdTotalRegistros;


        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorBruto;

        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBruto;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquidoCedidos;

        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCedidos;

        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string SinalValorLiquidoGravados;

        [FileHelpers.FieldFixedLength(17)]
        [FileHelpers.FieldConverter(typeof(Convert2Decimal))]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoGravados;

        /// <summary>
        /// Filler at 96–250 that brings the line to 250 characters, the same width as the other V15
        /// record classes here.
        /// </summary>
        [FileHelpers.FieldFixedLength(155)]
        [FileHelpers.FieldAlign(AlignMode.Right, '0')]
        public string UsoRalnodex;

    }
}
