/*
 * Defines a FileHelpers fixed-length Y record for payment limits: payment type, payment quantity,
 * and maximum and minimum values each with its own value type. Fields are written in declaration
 * order: a 19-character prefix, 36 characters of limit data and 185 blanks, 240 in all. Record
 * type "3" and segment "Y" are set by default.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoCaixaCob240SegmentoY53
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

        /// <summary>
        /// The payment type is left-aligned with spaces, unlike the zero-padded codes before it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left,' ')]
        public string TipoDePagamento;

        /// <summary>
        /// Unlike the two value fields, this decimal has no converter assigned.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeValor;

        /// <summary>
        /// The maximum and minimum values both go through TwoDecimalsConverter into zero-padded
        /// 15-character fields, each preceded by its own one-character type.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMaximo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeValorMinimo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMinimo;

        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
