/*
 * FileHelpers fixed-length record for the A0 file header of layout V1.6e. Its ten fields are read
 * strictly by width, in declaration order, 78 characters in all. Only DataDoArquivo is converted;
 * every other field stays as text.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e
{
    using System;

    using FileHelpers;

    [FixedLengthRecord]
    public class LinxPayA0HeaderArquivoV16E
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Occupies zero-based characters 2 to 7, right after the two-character record type.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Text that does not match the yyyyMMdd pattern fails FileHelpers conversion, so the
        /// record cannot be read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        /// <summary>
        /// Kept as zero-padded text and not combined with DataDoArquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoMovimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDestinatario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeProcessamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
