/*
 * Lays out the type-"3" segment-"R" line in 240 fixed columns for FileHelpers. It holds second and
 * third discount code, date and amount triples, a fine code, date and value, and two free-text
 * lines. Discount amounts use TwoDecimalsConverter, the fine date is a DateTime, but the discount
 * dates and fine value are zero-filled strings. Bank "084", type "3" and segment "R" are preset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240SegmentoR
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        /// <summary>
        /// Named LoteDeServico here, unlike LoteServico in the other layouts, while occupying the
        /// same columns 4–7.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "R";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessa;

        /// <summary>
        /// Column 18, space-filled, unlike the zero-filled code fields in P.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SegundoCodigoDesconto;

        /// <summary>
        /// Columns 19–26. This is zero-filled, so an empty value prints "00000000", whereas P's
        /// DataDesconto prints spaces.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SegundaDataDesconto;

        /// <summary>
        /// Columns 27–41, via TwoDecimalsConverter. The third triple repeats this layout in 42–65.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SegundoValorDesconto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TerceiroCodigoDesconto;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TerceiraDataDesconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal TerceiroValorDesconto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMulta;

        /// <summary>
        /// Columns 67–74 in ddMMyyyy. As a DateTime this always prints a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDaMulta;

        /// <summary>
        /// Columns 75–89. This is a string with no converter, unlike the decimal discounts, so the
        /// caller supplies the digits already formatted.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorPercentualMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Free text in columns 100–139 and, for Informacao4, 140–179.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao4;

        /// <summary>
        /// Brancos5, Brancos6 and Brancos7 together fill columns 180–240.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
