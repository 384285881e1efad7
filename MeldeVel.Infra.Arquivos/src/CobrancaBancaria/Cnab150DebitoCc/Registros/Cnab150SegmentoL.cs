/*
 * Layout of an L line holding four yyyyMMdd dates for billing, due, remittance and fiscal
 * remittance; widths add up to 1+8+8+8+8+117 = 150.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoL
    {
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "L";

        /// <summary>
        /// Every date column must parse with the yyyyMMdd format, so a line with any blank date
        /// fails as a whole.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataFaturamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataRemessa;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataRemessaFiscal;

        [FieldFixedLength(117)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

    }
}
