/*
 * Layout of an E line, a debit entry with due date, amount and currency; its widths add up to
 * 1+25+4+14+8+15+2+60+20+1 = 150.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoE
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
        /// A blank or non-yyyyMMdd due date fails the conversion of the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        /// <summary>
        /// The 15 amount columns are converted by TwoDecimalsConverter instead of the default
        /// decimal parsing; the zero padding on the left applies when writing.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

    }
}
