/*
 * Describes one 240-character Segment Y53 line of the Banese CNAB 240 file for FileHelpers, which
 * reads and writes the fields in declaration order at the fixed widths given. Code fields are
 * right-aligned and zero-filled, blank fields are left-aligned and space-filled, and
 * TipoDeRegistro and Segmento default to "3" and "Y".
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBaneseCob240SegmentoY53
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string? Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? CodigoRegistroOpcional;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string? TipoDePagamento;

        /// <summary>
        /// Although it is a decimal, the payment count is a plain two-character field without the
        /// two-decimal converter.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? TipoDeValor;

        /// <summary>
        /// The maximum and minimum values each take 15 characters through TwoDecimalsConverter and
        /// are each preceded by their own one-character type code.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string? TipoDeValorMinimo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimo;

        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string? Brancos2;
    }
}
