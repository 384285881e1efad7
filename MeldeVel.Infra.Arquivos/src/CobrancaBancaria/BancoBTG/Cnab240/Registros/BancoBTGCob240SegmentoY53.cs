/*
 * Lays out a BTG CNAB 240 Y record with payment type, quantity and a maximum and minimum value,
 * each with its own value-type flag, as a FileHelpers fixed-length record written in declaration
 * order. After the shared 19-character prefix, the data fields take 2+2+1+15+1+15 = 36 columns and
 * Brancos2 takes the last 185, for 240 in total. The two amounts go through TwoDecimalsConverter.
 * QuantidadePagamento is a decimal with no converter, so it is written with FileHelpers' default
 * number formatting into 2 zero-filled columns.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    [FixedLengthRecord()]
    public class BancoBTGCob240SegmentoY53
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
        [FieldAlign(AlignMode.Left, ' ')]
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorInformado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMinimo;

        /// <summary>
        /// Pads the record out to 240 columns using '0' as the fill character.
        /// </summary>
        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos2;
    }
}
