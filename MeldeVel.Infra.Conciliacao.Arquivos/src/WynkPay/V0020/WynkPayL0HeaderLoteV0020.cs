/*
 * Describes the lot header line of the WynkPay V0020 layout for FileHelpers: a type code, a
 * movement date parsed as yyyyMMdd, a currency code, a sequence number and 580 blanks.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// ExactLength makes the engine reject any header line that is not exactly 2+8+2+8+580 = 600
    /// characters.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class WynkPayL0HeaderLoteV0020
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(580)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
