/*
 * Maps the 240-column record whose TipoRegistro defaults to 5, which closes a batch with its
 * record count and two decimal sums. LoteServico is an int here, unlike the string used in the
 * file header and file trailer.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros
{
    [FixedLengthRecord()]
    public class InterPag240PixTrailerDoLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "077";

        /// <summary>
        /// A zero-padded int, so batch 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistros;

        /// <summary>
        /// The text comes from TwoDecimalsConverter rather than the default decimal formatting, and
        /// is then filled with leading zeros to 18 columns; the next sum is handled the same way.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatoriaValores;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatoriaQuantidadeMoedas;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        /// <summary>
        /// The last 10 columns, 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigosOcorrencias;
    }
}
