/*
 * Maps a detail record with segment letter Z from a return file. It carries a 64-character
 * authentication text and a 25-character bank authentication protocol, in 240 columns laid out in
 * declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Retorno
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// Columns 15 to 78, left-aligned and padded with spaces; the protocol field after it takes
        /// columns 79 to 103.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoParaAtenderALegislacao;

        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
