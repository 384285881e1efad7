/*
 * Maps the 240-column CNAB240 lot trailer, record type 5: 3+4+1+9+6+217 = 240 columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros
{
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240TrailerLote
    {
        #region Trailler do lote

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The default "5" fills the single column, so the 9 padding matters only when this is
        /// blanked.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5"; // 5 = Trailler do lote

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// Records in the lot, zero-padded to six digits.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(217)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos4;

        #endregion
    }
}
