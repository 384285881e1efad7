/*
 * Maps a Segment W line of a 240-character fixed-width file for FileHelpers, with columns
 * following declaration order. It carries two 80-position free-text blocks followed by tax and
 * registration identification fields. The widths sum to exactly 240, which ExactLength enforces.
 * Unlike the other segments, it has no date or decimal fields.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Daycoval240SegmentoW
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "W";

        /// <summary>
        /// This field and the next one are single space-filled positions at columns 15 and 16.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementodeRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaUsoDaInformacao;

        /// <summary>
        /// There is no FieldAlign here, so FileHelpers' default left alignment pads with spaces.
        /// The two blocks span columns 17-176.
        /// </summary>
        [FieldFixedLength(80)]
        public string InformacaoComplementar1;

        [FieldFixedLength(80)]
        public string InformacaoComplementar2;

        /// <summary>
        /// Defaults to 1, written as 01 at columns 177-178.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoDoTributo = 1;

        /// <summary>
        /// Six positions with default left alignment, so a four-character code gets two trailing
        /// spaces.
        /// </summary>
        [FieldFixedLength(6)]
        public string CodigoDaReceita;

        /// <summary>
        /// Two digits here, where the N segments use one, so 1 is written as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 201-216, followed by LacreConectividadeSocial at 217-227 and blanks at 228-230.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorDoFgts;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LacreConectividadeSocial;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 231-240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
