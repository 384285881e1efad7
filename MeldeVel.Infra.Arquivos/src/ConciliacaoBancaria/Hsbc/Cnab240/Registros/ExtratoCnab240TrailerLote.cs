/*
 * Two FileHelpers records that close an HSBC CNAB 240 statement. ExtratoCnab240HsbcTrailerArquivo
 * is the file trailer, with batch, record and account counts parsed as integers.
 * ExtratoCnab240HsbcTrailerLote is the batch trailer, repeating the account identity of the header
 * and adding the limit, the blocked amount, the closing balance and the debit and credit totals.
 * Each record adds up to 240 columns in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Hsbc.Cnab240.Registros
{
    /// <summary>
    /// File trailer: after the first 17 columns it has only three six-digit counts, and a filler
    /// takes up the rest of the line.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240HsbcTrailerArquivo
    {
        #region Layout
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 18-23, parsed as int, so "000003" reads as 3. QuantidadeRegistrosDoArquivo
        /// (24-29) and QuantidadeContasConciliadas (30-35) work the same way.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeContasConciliadas;

        /// <summary>
        /// Filler for columns 36-240.
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
    }

    /// <summary>
    /// Batch trailer: columns 1-102 follow the same account layout as the batch header, and columns
    /// 103-240 carry balances and totals.
    /// </summary>
    [FixedLengthRecord]
    public class ExtratoCnab240HsbcTrailerLote
    {
        #region Layout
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

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Empresa;

        /// <summary>
        /// Four-column filler at columns 103-106.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bancos2;

        /// <summary>
        /// LimiteDaConta (107-124) and SaldoBloqueado (125-142) are both 18 columns and both
        /// converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal LimiteDaConta;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SaldoBloqueado;

        /// <summary>
        /// The closing balance date sits at columns 143-150, the same position as DataSaldo in the
        /// header. Here it goes through FileHelpers' ddMMyyyy date converter instead of
        /// DataOuZerosConverter.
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
        /// Columns 171-176, kept as text, unlike the int counts in the file trailer, so "000012"
        /// stays a string.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistro;

        /// <summary>
        /// ValorTotalDebito (177-194) and ValorTotalCredito (195-212) are the batch totals, both
        /// converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;

        /// <summary>
        /// Filler for columns 213-240, which completes the 240-column record.
        /// </summary>
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        #endregion
    }
}
