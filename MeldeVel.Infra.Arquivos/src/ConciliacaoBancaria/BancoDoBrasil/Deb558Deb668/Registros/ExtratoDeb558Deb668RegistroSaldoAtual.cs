/*
 * Declares the 200-character fixed-width FileHelpers record for the current-balance line of the
 * Deb558/Deb668 statement, laid out field by field in declaration order. Its first 42 characters
 * and its last 11 match the previous-balance record. The six-character date and the 18-character
 * SaldoAtual fill positions 81 to 104, the same place as the date and balance there, so both lines
 * can be read with the same offsets.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Deb558Deb668.Registros
{
    [FixedLengthRecord()]
    public class ExtratoDeb558Deb668RegistroSaldoAtual
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Inscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PrefixoAgencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaContaDoCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Two 17-character amounts through TwoDecimalsConverter fill positions 43 to 76; the
        /// previous-balance record uses these positions for a blocked amount, an agreement code and
        /// an order number instead.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal SaldoLiquidoCurtoPrazo;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal ValorCmpf;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// ddMMyy with a two-digit year; a four-digit-year date follows later as DataSaldoAtual2.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date,"ddMMyy")]
        public DateTime DataSaldoAtual;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal SaldoAtual;

        /// <summary>
        /// Status and stage are single characters kept as text and are not checked when parsed.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusSaldoAtual;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EstagioSaldoAtual;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal SaldoLiquidoFundoComidities;

        /// <summary>
        /// Both capitalised amounts are 15 characters wide, shorter than the 17-character balances.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal JurosCapitalizados;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal IofCampitalizados;

        /// <summary>
        /// Kept as text, so it is not converted to an amount here.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, '0')]
        public string LimiteChequeOuro;

        [FieldFixedLength(17)]
        [FieldConverter(typeof(MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Left, '0')]
        public decimal SaldoLiquidoFundoCurtoPrazo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Parsed in ddMMyyyy form at characters 182 to 189, the same place as DataSaldoAnterior2
        /// in the previous-balance record.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date,"ddMMyyyy")]
        public DateTime DataSaldoAtual2;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        /// <summary>
        /// The last six characters, kept as text and zero-filled on the left when written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
