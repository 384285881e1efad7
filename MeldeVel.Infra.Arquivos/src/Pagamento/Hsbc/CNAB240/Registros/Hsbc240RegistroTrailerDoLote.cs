/*
 * Maps the 240-character batch trailer line, record type 5, of an HSBC CNAB 240 file for
 * FileHelpers. It carries the batch number, how many lines the batch holds and the batch's summed
 * amount, and the fillers bring the fields to exactly 240 characters as FixedMode.ExactLength
 * requires.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RegistroTrailerDoLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosDeLote;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        /// The decimal sum goes through TwoDecimalsConverter and is then right-aligned and
        /// zero-padded to 13 characters.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatarioDeValores;

        [FieldFixedLength(199)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

    }
}
