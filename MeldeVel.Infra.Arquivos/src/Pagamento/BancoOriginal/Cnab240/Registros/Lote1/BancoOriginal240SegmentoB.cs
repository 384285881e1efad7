/*
 * Maps the B segment of a CNAB 240 detail record for FileHelpers: the payee's registration number,
 * address, postal code, state and email, in declaration order over 240 columns. It shares the
 * Lote1 namespace with the A segment and repeats the bank, lot, record type and sequential number
 * fields; the caller fills the lot and sequence.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BancoOriginal240SegmentoB
    {
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "212";

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";



        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// Filler in columns 15-17, before the registration type at column 18.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <remarks>
        /// Campo Obrigatorio
        /// </remarks>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// No FieldAlign here, so columns 33-62 use the library default rather than the explicit
        /// space fill given to the neighbouring text fields.
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        /// <summary>
        /// Zero-padded string in columns 63-67: "7" becomes "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        /// <summary>
        /// District in columns 83-97, then the city in 98-117, both left-aligned.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /// <summary>
        /// Right-aligned with '0', so a short postal code is padded with zeros on its left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        /// <summary>
        /// State code in columns 126-127.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Email in columns 128-227; right-aligned, so a short value gets leading spaces rather
        /// than trailing ones.
        /// </summary>
        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EmailFavorecido;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 231-240 close the segment.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }

}
