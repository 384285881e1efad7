/*
 * Maps the 240-column record whose TipoRegistro defaults to 9, which carries the batch and record
 * counts after the bank code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros
{
    [FixedLengthRecord()]
    public class InterPag240PixTrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "077";

        /// <summary>
        /// The padding character here is 9, not 0, so an empty value is written as 9999 and "1" as
        /// 9991.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco1;

        /// <summary>
        /// Counts are ints right-aligned in six zero-filled columns, so 2 becomes 000002.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistros;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;
    }

}
