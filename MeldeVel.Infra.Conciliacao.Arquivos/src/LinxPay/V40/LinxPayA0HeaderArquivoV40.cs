/*
 * Maps the file header record onto fields with FileHelpers, which reads fixed-width fields in
 * declaration order. The widths add up to 78 characters, so moving, adding or resizing any field
 * shifts every later column.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayA0HeaderArquivoV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout; //Alfanumérico 2

        /// <summary>
        /// Parsed with the yyyyMMdd pattern into a DateTime; eight characters that do not match the
        /// pattern fail conversion and the line is not read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo; //Data 2

        /// <summary>
        /// Kept as six characters of text, not parsed as a time, so a malformed hour does not stop
        /// the read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDeGeracaoDoArquivo; //Hora 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoMovimento; //Numeric 2

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora; //Alfanumérico 2

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente; //Numeric 2

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDestinatario; //Numeric 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeProcessamento; //Numeric 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
