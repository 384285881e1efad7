/*
 * Describes the Z detail segment of a CNAB240 payment batch as a fixed-length record whose widths
 * add up to exactly 240 characters. The lookup helpers in SantanderPag240ListaDetalhe match on its
 * LoteDeServico and sort on its sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240SegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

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

        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoDoPagamento;

        [FieldFixedLength(25)]
        public string ProtocoloDePagamento;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(10)]
        public string OcorrenciaParaRetorno;
    }
}
