/*
 * Reads or writes the batch trailer, record type 5, as a 240-character fixed-length FileHelpers
 * line. It holds the bank and batch numbers, 9 filler columns and the record count. An
 * 18-character sum of amounts through TwoDecimalsConverter follows, then 189 filler columns and
 * the occurrence codes. Nothing here computes the count or the sum; both come from whoever fills
 * the record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240TrailerDoLoteV12
    {
        #region Força Bruta
        #region Trailer Do Lote
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "745";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "5";
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        /// <summary>
        /// Zero-padded to six digits, so a batch of 4 records is written as 000004.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int RegistrosDoLote;
        /// <summary>
        /// Eighteen characters against 15 for each detail amount, so the batch total has three more
        /// digits of room than any single amount.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal SomatoriaDosValores;
        /// <summary>
        /// Filler of 189 columns (42 to 230) brings the line to 240 before the occurrence codes.
        /// </summary>
        [FieldFixedLength(189), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoRegistro;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
        #endregion
        #endregion
    }
}
