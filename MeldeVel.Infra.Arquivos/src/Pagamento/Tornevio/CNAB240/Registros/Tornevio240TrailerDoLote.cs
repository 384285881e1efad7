/*
 * Describes the 240-column lote trailer line, record type 5, with the record count and two
 * 18-column totals; the widths sum to exactly 240.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240TrailerDoLote
    {
        [CampoObrigatorio]
        [FieldFixedLength(03)]
        public string CodigoDoBanco = "756"; // fixar o conteúdo

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(01)]
        public string TipoDeRegistro = "5"; //fixar conteúdo

        [FieldFixedLength(09)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Zero padded to six columns, so a lote of 7 records is written as 000007.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosDeLote;

        /// <summary>
        /// The converter's text is right aligned and zero filled to 18 columns, three more than the
        /// amount fields of segment N.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatarioDeValores;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatarioQuantidadeMoeda;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDeDebito;

        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Right aligned with spaces, unlike the left-aligned occurrence fields of the other
        /// records.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencias; 
    }
}
