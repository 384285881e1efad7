/*
 * Maps a 200-character Safra CNAB 200 closing-balance line onto public fields: the company and
 * account, a type, the balance date and amount, a debit/credit marker and a status. The date,
 * amount and marker sit at the same positions as in the transaction record.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab200.Registros
{
    /// <summary>
    /// The widths add up to 200, and ExactLength rejects any line of another length.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200SafraSaldoFinalDois
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Codigo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumInscricaoEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Seven characters at positions 22 to 28, covering the span that the transaction record
        /// splits into a six-digit account and one check digit.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaEmpresa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tipo;

        [FieldFixedLength(38)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataSaldoFinal;

        /// <summary>
        /// Positions 87 to 104 are converted by TwoDecimalsConverter, and DebitoCredito follows at
        /// position 105.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SaldoFinal;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DebitoCredito;

        /// <summary>
        /// Position 106. The opening-balance record has no such field and leaves this position
        /// inside its blank filler, which is why its filler is one character longer.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Status;

        [FieldFixedLength(83)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Servico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;
    }
}
