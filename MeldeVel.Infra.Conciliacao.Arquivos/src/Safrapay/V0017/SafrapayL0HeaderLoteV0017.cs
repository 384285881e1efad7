/*
 * Maps the lot header line, which holds the record type, movement date, currency code and sequence
 * number, padded with blanks to a fixed length.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line that is not exactly 344 characters
    /// (2+8+2+8+324), unlike the other record types.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SafrapayL0HeaderLoteV0017
    {
        [FieldFixedLength(2), FieldAlign( AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8), FieldAlign( AlignMode.Right, '0'), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;

        [FieldFixedLength(2), FieldAlign( AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(8), FieldAlign( AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(324), FieldAlign( AlignMode.Left, ' ')]
        public string Brancos;
    }
}
