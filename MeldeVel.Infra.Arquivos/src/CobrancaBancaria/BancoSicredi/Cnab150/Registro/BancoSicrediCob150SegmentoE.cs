/*
 * Maps record type E, a debit line in the Sicredi CNAB 150 layout, so FileHelpers can write or
 * read it by fixed column positions; ExactLength rejects lines of any other length when reading.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro
{
    /// <summary>
    /// Debit record E, exactly 150 characters: 1+25+4+14+8+15+2+60+20+1.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSicrediCob150SegmentoE
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "E";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        /// <summary>
        /// Parsed and written as yyyyMMdd; text that does not match the pattern fails conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        /// <summary>
        /// Converted by TwoDecimalsConverter instead of the default decimal format, inside 15
        /// characters padded with zeros on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        /// <summary>
        /// Left-aligned in two characters, so a one-character value is followed by a space.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// One-digit movement code, the last character of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
