/*
 * Describes a 240-character segment S line of a CNAB 240 batch that carries one printed message of
 * up to 60 characters, mapped by FileHelpers in declaration order. Its 17-character header has the
 * same layout as the other detail segments, with record type "3" and segment "S" preset.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoS1E3
    {
        #region Header do Registro

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico; //4

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = @"3"; //1

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote; //5

        [FieldFixedLength(1)]
        public string Segmento = @"S"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa; //2

        #endregion

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao; //2

        /// <summary>
        /// Left alignment pads a short message with trailing spaces, and the 160 blanks after it
        /// bring the line to exactly 240 characters.
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem; //60

        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //160
    }
}
