/*
 * Holds the Z segment line as a FileHelpers fixed-length record. The bank code, record type and
 * segment letter are pre-set, and the two authentication values are space-padded text.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros
{
    /// <summary>
    /// Authentication segment "Z". The widths add up to 240: 3+4+1+5+1+64+25+127+10.
    /// </summary>
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoZ
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Lot and sequence numbers are ints, zero-filled to four and five digits.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";



        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "Z";

        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoEletronicaDoPagamento;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoBancariaProtocolo;

        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
        
        /// <summary>
        /// Occupies columns 231-240, right after the 127-character reserved block.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
