/*
 * Describes the headquarters header line of the EEFI layout as a fixed-width record that
 * FileHelpers fills by position in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEFI
{
    //Nenhum dado desse header são das operações para que utilizamos.
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Eefi032HeaderDaMatriz
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;

        /// <summary>
        /// Both trailing fields carry FieldOptional. At full width the record spans 3 + 9 + 22 +
        /// 990 = 1,024 characters.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string NomeDaFilial;

        [FieldFixedLength(990)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Livre;
    }
}
