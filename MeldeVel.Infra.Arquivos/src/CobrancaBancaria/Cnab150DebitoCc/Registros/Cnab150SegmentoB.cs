/*
 * Maps one 150-column B line to fields by position; the reader copies the client ids, agency,
 * movement date and movement code into a debit document.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Movement record, the only type turned into a debit document. Its widths add up to
    /// 1+25+4+14+8+97+1 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoB
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "B";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNoBanco;

        /// <summary>
        /// Must hold a valid yyyyMMdd date; eight blanks or an impossible date fail the conversion
        /// of the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;
        
        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// The last column is read as an int, so it holds a single digit from 0 to 9.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

    }
}
