/*
 * Closing line of the 400-character Banestes layout: code "9" in position 1, 380 filler characters
 * in positions 2–381, the 13-character total payment value in positions 382–394, and a six-digit
 * sequence number in positions 395–400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400.Registros
{
    [FixedLengthRecord]
    public class Banestes400Trailler
    {
        /// <summary>
        /// Preset to "9", which sets this line apart from detail lines that start with "1".
        /// </summary>
        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public string CodigoDoRegistro = "9";

        [FieldFixedLength(380)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Uses the same TwoDecimalsConverter as the detail lines' ValorPagamento, so the total is
        /// written in the same number format as each payment.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDosPagamentos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    }
}
