/*
 * Maps the lot-trailer line of the same 240-column layout: after bank, lot and record type it
 * carries the lot's record count and then four count/value pairs, one each for simple, linked,
 * pledged and discounted collection, followed by two blank fillers. FileHelpers lays the fields
 * out in declaration order, so the widths 3+4+1+9+6, four pairs of 6+17, then 8+117 must keep
 * summing to 240, and resizing one field shifts every later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Here LoteDeServico is padded with '0' while TipoDeRegistro keeps '9' padding, so an empty
    /// record type would be written as "9". Each decimal passes through TwoDecimalsConverter and is
    /// then zero-padded on the left to fill its 17 columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSafraCob240TrailerLote
    {
        // Posiçăo 1 a 3 (3)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Posiçăo 4 a 7 (4)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Posiçăo 240 a 240 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        // Posiçăo 8 a 16 (9)
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        // Posiçăo 17 a 22 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        // Posiçăo 23 a 28 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaSimples;

        // Posiçăo 29 a 45 (17)
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaSimples;

        // Posiçăo 46 a 51 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaVinculada;

        // Posiçăo 52 a 68 (17)
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaVinculada;

        // Posiçăo 69 a 74 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaCaucionada;

        // Posiçăo 75 a 91 (17)
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaCaucionada;

        // Posiçăo 92 a 97 (6)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaDescontada;

        // Posiçăo 98 a 114 (17)
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTituloCobrancaDescontada;

        // Posiçăo 115 a 122 (8)
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // Posiçăo 123 a 239 (117)
        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
