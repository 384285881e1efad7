/*
 * Maps the CNAB-240 batch trailer line for FileHelpers, reading fields in declaration order with
 * widths that add up to 240. Besides the account identification, it carries the blocked and limit
 * amounts, the balance with its date and two status flags, a record count, and the batch's total
 * debits and credits.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240.Registros
{
    /// <summary>
    /// Trailler de lote do Dycoval CNAB-240
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240DycovalTrailerLote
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

        /// <summary>
        /// With these nine blanks, the first 17 characters line up with the 17 that SegmentoE uses
        /// for bank, batch, record type, record number, segment and blanks. As a result,
        /// inscription, agreement, branch and account sit at the same offsets in both records.
        /// </summary>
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

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;

        /// <summary>
        /// This field is converted with ddMMyyyy, so a blank or malformed balance date makes the
        /// whole line fail to convert.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        /// <summary>
        /// The balance and the totals have no sign position. SituacaoSaldo and StatusSaldo are
        /// separate one-character text fields that follow the balance.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusSaldo;

        /// <summary>
        /// Unlike the counts in the file trailer, this count stays text, so it is not checked as a
        /// number while reading.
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
