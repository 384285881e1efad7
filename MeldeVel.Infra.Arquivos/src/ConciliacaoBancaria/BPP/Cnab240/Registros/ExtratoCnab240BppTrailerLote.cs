/*
 * Maps one 240-character CNAB batch trailer line onto fields for FileHelpers, which reads
 * fixed-length fields in declaration order. The widths here (3+4+1+9+…+28 = 240) therefore give
 * both the size and the position of each value. Text fields stay strings padded with zeros or
 * spaces, amounts go through TwoDecimalsConverter, and the balance date is parsed as ddMMyyyy.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BPP.Cnab240.Registros
{

    /// <summary>
    /// Field order is the layout: moving or resizing one field shifts every field after it, and the
    /// widths must keep summing to 240.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BppTrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Starts at zero-based offset 106. Like the other 18-character amounts, its text is turned
        /// into a decimal by TwoDecimalsConverter and is written back right-aligned with leading
        /// zeros.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        /// <summary>
        /// Occupies offsets 142 to 149 as day, month and four-digit year with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;

        /// <summary>
        /// Record count kept as a six-character zero-padded string at offset 170, not converted to
        /// a number.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
