/*
 * Maps a 240-column detail record with TipoRegistro 3 and segment letter Z, which holds two
 * authentication strings after the 14-column prefix of bank code, batch, record type, sequence and
 * segment letter that it shares with the other detail records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class InterPag240PixSegmentoZ
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "Z";

        /// <summary>
        /// Columns 15-78, left-aligned with trailing spaces; AutenticacaoBancaria follows in
        /// columns 79-103.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoLegislacao;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoBancaria;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// The last 10 columns, 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigosOcorrencias;
    }

}
