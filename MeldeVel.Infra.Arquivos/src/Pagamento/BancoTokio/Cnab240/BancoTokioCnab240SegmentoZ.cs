/*
 * Defines one segment-Z detail line of this bank's CNAB 240 file, which FileHelpers maps field by
 * field in declaration order. The bank code, record type and segment letter start with fixed
 * defaults.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240
{
    /// <summary>
    /// ExactLength requires every line to be exactly 3+4+1+5+1+64+25+127+10 = 240 characters long.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoTokioCnab240SegmentoZ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "456";
        /// <summary>
        /// Right-aligned and zero-filled, so lote 7 is written as "0007".
        /// </summary>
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
        public string Segmento = "Z";
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;
        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
