/*
 * Describes a 240-column Segment B detail line for FileHelpers. It carries the payee's
 * registration and address, one fixed slice per field in declaration order. Its first 14 columns
 * follow the same layout as Segment A.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Daycoval240SegmentoB
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// The type and segment default to "3" and "B" and are written in columns 8 and 14.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 19-32 hold the registration number zero-filled on the left; column 18 before it
        /// holds the registration type as a single digit.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// Columns 33-62; with no FieldAlign, this field takes FileHelpers' default alignment.
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        /// <summary>
        /// Columns 118-125 are right-aligned with zeros, so a short postal code gains leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// The 83 filler columns take the layout from column 128 to column 210.
        /// </summary>
        [FieldFixedLength(83)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Columns 227-232 are right-aligned and padded with spaces.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Columns 233-240; this field is eight wide here against ten in Segments A and JB, which
        /// keeps the total at 240.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
