/*
 * Maps one 240-column CNAB 240 segment Y line for FileHelpers, with fields in declaration order,
 * carrying a payment type, a payment count, and maximum and minimum values each preceded by its
 * value type. Only record type 3 and segment Y are preset here. The bank code and the optional
 * record code start empty, so a writer must set them.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
#pragma warning disable 1591

    /// <summary>
    /// Segment Y record describing payment limits; the fields total 240 columns.
    /// </summary>
    [FixedLengthRecord]
	public class BancoBanrisulCob240SegmentoY53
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

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDePagamento;

        /// <summary>
        /// A decimal in a 2-column zero-padded field with no converter, so FileHelpers' default
        /// decimal conversion writes it, unlike the two value fields below.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        /// <summary>
        /// Columns 25 to 39, converted by TwoDecimalsConverter; ValorMinimo uses the same converter
        /// in columns 41 to 55.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorMinimo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMinimo;

        /// <summary>
        /// Filler for columns 56 to 240; any change to an earlier width must be balanced here to
        /// keep the line at 240.
        /// </summary>
        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
	}

#pragma warning restore 1591
}
