/*
 * Layout of a J line, which reports the SequencialNsa value, generation and processing dates, and
 * the count and total value of processed records.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Processing summary record. Its field widths add up to 1+6+8+6+17+8+104 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoJ
    {
        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "J";

        [FieldFixedLength( 6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialNsa;

        [FieldFixedLength( 8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataGeracao;

        /// <summary>
        /// Six columns read as an int, so counts from 0 to 999999 fit.
        /// </summary>
        [FieldFixedLength( 6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalRegsitroProcessado;

        /// <summary>
        /// The total value stays a 17-character string; no decimal conversion is applied to it.
        /// </summary>
        [FieldFixedLength( 17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalDoArquivoProcessado;

        [FieldFixedLength( 8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDeProcessamento;

        [FieldFixedLength( 104)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

    }
}
