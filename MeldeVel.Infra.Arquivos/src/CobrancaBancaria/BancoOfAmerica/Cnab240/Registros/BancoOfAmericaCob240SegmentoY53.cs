/*
 * Maps one fixed-width, 240-column segment Y line to typed fields using FileHelpers. FileHelpers
 * reads and writes the fields in declaration order, so the order of the fields below is the column
 * layout and must not be changed.
 */
using FileHelpers;

using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// <summary>
    /// Y line carrying payment limits. Layout: 17 leading columns + 2 + 2 + 2 + 2 + 1 + 15 + 1 + 15
    /// + 185 = 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoY53
    {
        /// <summary>
        /// The five identifying fields from here through Segmento take 14 columns, and Brancos
        /// brings the leading block to 15.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// These defaults fill new records built for writing; reading a line overwrites them.
        /// </summary>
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
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDePagamento;

        /// <summary>
        /// This field is declared decimal yet is only two columns wide, with no custom converter,
        /// so FileHelpers' default decimal conversion applies.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        /// <summary>
        /// The amount columns go through TwoDecimalsConverter and are zero-padded on the left to 15
        /// columns.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorInformado;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimo;

        /// <summary>
        /// These 185 trailing columns bring the line to exactly 240.
        /// </summary>
        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;
    }
}
