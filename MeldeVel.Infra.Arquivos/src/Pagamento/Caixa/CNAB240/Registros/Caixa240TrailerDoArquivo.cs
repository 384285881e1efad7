/*
 * Maps the trailer line (record type "9") that closes a CNAB 240 file for bank 104. It holds
 * batch, record and account counts across 240 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    [FixedLengthRecord()]
    public class Caixa240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        /// <summary>
        /// This field is padded on the left with '9', so "1" is written "9991" and an unassigned
        /// value becomes "9999".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeLotesNoArquivo;

        /// <summary>
        /// Six zero-padded digits: a count of 42 is written "000042", and counts above 999999 do
        /// not fit.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosNoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliacoa;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;
    }
}
