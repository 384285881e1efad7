/*
 * Maps a 240-column CNAB240 detail line of segment S, carrying free-text messages Mensagem5 to
 * Mensagem9, to public fields through FileHelpers attributes. The widths add up to 240:
 * 3+4+1+5+1+1+2+1 = 18 for the identifying fields, five 40-column messages = 200, and 22 trailing
 * blanks.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros
{
    /// <summary>
    /// Ficha de Compensação Mensagem Livre S2
    /// Obrigatório
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240SegmentoS2
    {
        #region Segmento S2 - Mensagens de Mensagens Fixas

        /// <summary>
        /// Numeric-style fields are right-aligned and padded with zeros on the left, e.g. bank "33"
        /// is written "033".
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Detail records are identified by 3 in this column, and the segment letter below is S.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //3-  ⇒ O segmento de detalhe é identificado com o número 3

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(01)]
        public string Segmento = "S"; //S - ⇒ Definição do código S no campo Segmento

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// One column, zero-padded like the other codes.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Message text is left-aligned and padded with spaces to 40 columns.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem6;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem7;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem8;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem9;

        /// <summary>
        /// Final 22 blank columns that bring the line to 240.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        #endregion
    }
}
