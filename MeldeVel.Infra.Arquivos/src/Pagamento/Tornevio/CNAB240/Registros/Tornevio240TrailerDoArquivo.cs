/*
 * Describes the 240-column file trailer line, record type 9, which carries counts of lotes and
 * records; the widths add up to exactly 240.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240TrailerDoArquivo
    {
        [CampoObrigatorio]
        [FieldFixedLength(03)]
        public string CodigoDoBanco = "756"; //fixar conteúdo

        /// <summary>
        /// Padded on the left with the digit 9 rather than zero, so an empty value becomes 9999 and
        /// "1" becomes "9991".
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [CampoObrigatorio]
        [FieldFixedLength(01)]
        public string TipoDeRegistro = "9"; //fixar conteúdo

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        /// <summary>
        /// Each count is zero padded to six columns, so 3 lotes are written as 000003.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeLotesNoArquivo;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosNoArquivo;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliacoa;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;
    }
}
