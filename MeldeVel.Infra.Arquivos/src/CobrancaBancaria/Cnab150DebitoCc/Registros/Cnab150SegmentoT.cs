/*
 * Column layout of a T line, giving the count and total value of debited records.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Debited totals record. Its widths add up to 1+6+17+126 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoT
    {

        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "T";

        [FieldFixedLength( 6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalRegsitroDebitado;

        /// <summary>
        /// Kept as a 17-character string, unlike the count, which is parsed as an int of at most
        /// 999999.
        /// </summary>
        [FieldFixedLength( 17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalRegistroDebitado;

        [FieldFixedLength( 126)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
