/*
 * Describes a 240-character segment Y line of a CNAB 240 batch that carries the payer's e-mail and
 * mobile phone, mapped by FileHelpers in declaration order with FixedMode.ExactLength. Unlike the
 * sibling segments, the batch number is an int, so FileHelpers converts it and the right alignment
 * pads it with zeros, writing 1 as "0001".
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoVotorantimCob240SegmentoY04
    {
        #region Header do Registro

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico; //4

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote; //5

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = @"3"; //1

        [FieldFixedLength(1)]
        public string Segmento = @"Y"; //1

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; //1

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa; //2

        #endregion

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CobrancaEnvioBloqueio; //2

        /// <summary>
        /// The 100-character e-mail is left-aligned with spaces, while operator, DDD and mobile
        /// number are zero-padded on the left. The 107 blanks at the end close the line at 240.
        /// </summary>
        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email; //100

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOperadora; //2

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDDD; //3

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCelular; //9

        [FieldFixedLength(107)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; //107

    }
}
