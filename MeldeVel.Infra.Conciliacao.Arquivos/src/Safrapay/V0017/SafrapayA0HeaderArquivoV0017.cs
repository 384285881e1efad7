/*
 * Describes the A0 file-header line for the FileHelpers engine as eleven consecutive fields
 * totalling 344 characters, and AllowVariableLength lets lines of other lengths be read. The field
 * widths fix the offsets the selector relies on: the version starts at position 2, and
 * NomeOperadora spans positions 28 to 57.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayA0HeaderArquivoV0017
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /// <summary>
        /// Read with the yyyyMMdd pattern, so these eight characters must form a valid date or the
        /// line fails to parse.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        [FieldFixedLength(6)]
        public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string TipoDeProcessamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(267)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
