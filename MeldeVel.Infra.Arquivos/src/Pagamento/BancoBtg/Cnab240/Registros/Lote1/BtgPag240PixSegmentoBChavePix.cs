using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Segment B variant for instant-payment keys. Columns 1–32 match BtgPag240PixSegmentoB, except
    /// that columns 15–17 hold TipoChavePix instead of blanks. The address, date and amount fields
    /// are replaced by three free-text blocks (35 + 60 + 99 columns), and the total stays at 240.
    /// </summary>
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoBChavePix
    {
        /// <summary>
        /// Tamanho de 2 até 4
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco;
        /// <summary>
        /// Tamanho de 5 até 8
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tamanho de 1 até 1
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// Tamanho de 9 até 13
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Tamanho de 14 até 14
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "B";
        /// <summary>
        /// Tamanho de 15 até 17
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;
        /// <summary>
        /// Tamanho de 18 até 18
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Tamanho de 19 até 32
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;
        /// <summary>
        /// Tamanho de 33 até 67
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao10;
        /// <summary>
        /// Tamanho de 68 até 127
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao11;
        /// <summary>
        /// Tamanho de 128 até 226
        /// </summary>
        [FieldFixedLength(99)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao12;
        /// <summary>
        /// Tamanho de 227 até 232
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoUgCentraliuzadora;
        /// <summary>
        /// Tamanho de 233 até 240
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencias;
    }
}
