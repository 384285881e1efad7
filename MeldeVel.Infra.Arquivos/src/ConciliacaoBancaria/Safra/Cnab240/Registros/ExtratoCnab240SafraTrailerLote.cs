/*
 * Maps the batch trailer line of a Safra CNAB 240 statement. It holds the account identification,
 * blocked and limit amounts, the balance with its date and status, the record count, and the
 * batch's debit and credit totals. The widths add up to 240, as ExactLength requires.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240SafraTrailerLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        [FieldFixedLength(34), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;
        /// <summary>
        /// Unlike in the batch header, the balance date here becomes a DateTime through the
        /// ddMMyyyy pattern. Text that does not form a valid day, month and year therefore makes
        /// the line fail to parse.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;
        /// <summary>
        /// Amounts use TwoDecimalsConverter over 18 characters. The balance is at columns 151–168,
        /// matching the header's balance span, after the blocked amount at 107–124 and the limit at
        /// 125–142.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;
        /// <summary>
        /// The record count stays text here, while the file trailer parses its counts as int.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;
        /// <summary>
        /// The debit total is at columns 177–194 and the credit total at 195–212, and 28 blank
        /// characters close the line.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;
        [FieldFixedLength(28), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
