/*
 * Maps detail segment Z, selected when a line starts with "070", has "3" at character 8 and "Z" at
 * character 14. The reader pairs each one with the closest earlier segment A of the same batch. It
 * keeps only AutenticacaoBancariaProtocolo, as the payment's authentication.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBrb240SegmentoZ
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
        /// <summary>
        /// Ordering key the reader sorts by when pairing this segment with a segment A.
        /// </summary>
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
