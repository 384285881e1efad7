/*
 * FileHelpers maps this header line by field order and fixed widths, which total 78 characters: 2
 * for the record type, then version, date, time, movement id, operator name, sender, recipient,
 * processing type and sequence number. Only DataDoArquivo is converted, using the yyyyMMdd
 * pattern, and every other field stays text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    [FixedLengthRecord()]
    public class LinxPayA0HeaderArquivoV17E
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        /// <summary>
        /// Generation time is kept as six raw characters and is not merged into DataDoArquivo.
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
