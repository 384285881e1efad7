/*
 * Maps the 240-column line that closes one lot. It repeats the account identification in the first
 * 88 columns and adds balances, blocked amounts, a limit, a balance date, an entry count and debit
 * and credit totals. All eight amounts go through TwoDecimalsConverter and the date through the
 * library's strict date converter, while the other columns stay raw text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240.Registros {
    [FixedLengthRecord]
    public class ExtratoCnab240ItauTrailerLote {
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
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, '0')]
        public string Zeros;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        [FieldFixedLength(16), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The three 18-column amounts run back to back at 89–106, 107–124 and 125–142, right
        /// before the balance date.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAte24;
        /// <summary>
        /// DataSaldo (143–150) must parse as ddMMyyyy, so zeros fail conversion of the record,
        /// unlike the header's DataSaldo, whose converter reads zeros as DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;
        /// <summary>
        /// QtdeRegistro (171–176) stays a string, unlike the int counts of the file trailer, so it
        /// must be parsed before it can be compared with a count of entries.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;
        /// <summary>
        /// The debit, credit and future-entry totals occupy 177–194, 195–212 and 213–230.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalLancamentoFututo;
        /// <summary>
        /// Brancos5 (231–240) is the filler that completes the 240 columns.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
