/*
 * Describes a 240-character segment S line of a CNAB 240 batch whose message field is 100
 * characters wide, mapped by FileHelpers in declaration order. Only the message and the trailing
 * blanks differ from the 60-character variant: 100 plus 120 blanks instead of 60 plus 160.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoS2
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

        /// <summary>
        /// The line number is right-aligned with zeros, so a value of "5" is written as "05".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao; //2

        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem; //100

        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //120
    }
}
