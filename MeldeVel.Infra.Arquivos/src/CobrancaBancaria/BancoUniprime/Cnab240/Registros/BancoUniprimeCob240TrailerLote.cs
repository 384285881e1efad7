/*
 * Defines the record-type "5" batch trailer for FileHelpers: 240 fixed columns holding a record
 * count, a title count and a total amount for one batch. Bank "084" and type "5" are preset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240TrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 18–23, zero-filled: 12 is written as "000012".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistroNoLote;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeDeTituloCobranca;

        /// <summary>
        /// Columns 30–46, converted by TwoDecimalsConverter. It is two columns wider than the
        /// 15-column per-title amounts in segment P, leaving room for a sum.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeTitulosCarteira;

        /// <summary>
        /// Columns 47–240.
        /// </summary>
        [FieldFixedLength(194)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
