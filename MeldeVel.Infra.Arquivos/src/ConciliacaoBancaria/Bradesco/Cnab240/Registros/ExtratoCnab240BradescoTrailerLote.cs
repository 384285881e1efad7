/*
 * Maps the lot trailer line of a Bradesco CNAB 240 statement: blocked and limit amounts, a
 * balance, the lot record count, and debit and credit totals. Field order and widths define the
 * columns, which total 240, so any change to one field moves all the later ones.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BradescoTrailerLote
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

        /// <summary>
        /// Columns 107-124 and 125-142. All five amounts in this record use TwoDecimalsConverter on
        /// an 18-column, zero-padded field.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        /// <summary>
        /// Columns 143-150 go through the built-in ddMMyyyy converter, unlike the lot header's
        /// DataSaldo, so a zero-filled date here gets no MinValue fallback.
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
        /// Lot record count in columns 171-176. It is kept as text here, while the file trailer
        /// reads its counters as int.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        /// <summary>
        /// Debit total in columns 177-194 and credit total in 195-212, kept as two separate fields
        /// rather than netted into one value.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        [FieldFixedLength(28), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
