/*
 * Describes a 240-column detail line for FileHelpers that follows the Segment B layout through
 * column 127, covering the payee's registration and address. After that it spends 100 columns on
 * an e-mail address. Its segment letter also defaults to B.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote2
{
    [FixedLengthRecord]
    public class Daycoval240SegmentoJB
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// The type and segment defaults "3" and "B" occupy columns 8 and 14.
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

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// Columns 33-62; with no FieldAlign, FileHelpers' default alignment applies.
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
        /// Columns 118-125 are left-aligned with zero padding, so a short value gets zeros added on
        /// the right. For example, 12345 becomes 12345000, unlike Segment B's right-aligned field.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CepDoFavorecido;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Columns 128-227 are left-aligned and filled with spaces to 100 columns.
        /// </summary>
        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Email;

        /// <summary>
        /// These filler columns are right-aligned with spaces, which puts the occurrences field at
        /// column 231.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 231-240 end the line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
