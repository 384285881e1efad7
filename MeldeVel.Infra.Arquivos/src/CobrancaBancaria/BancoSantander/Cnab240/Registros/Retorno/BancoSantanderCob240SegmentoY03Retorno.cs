/*
 * Maps the optional segment Y record with option code 03, a type 3 detail line of 240 columns that
 * carries a PIX link and transaction id. Unlike the other records, it defaults Banco to 033.
 * FileHelpers reads its fields in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderCob240SegmentoY03Retorno
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03";

        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos2;

        /// <summary>
        /// Columns 82-158, after 62 filler columns at 20-81 that are zero-filled when written.
        /// TxIdPix follows at 159-193.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
