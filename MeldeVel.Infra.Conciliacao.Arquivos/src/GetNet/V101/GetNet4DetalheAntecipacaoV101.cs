/*
 * Maps an anticipation line onto typed fields with FileHelpers; AllowVariableLength and the
 * optional UsoGetNet let a line end after StatusPagamento at column 135. Dates stay as text, and
 * the three money amounts use Convert2Decimal.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V101
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]

    public class GetNet4DetalheAntecipacaoV101
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOperacao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAntecipacao;

        /// <summary>
        /// ValorBrutoAntecipacao, ValorTaxaAntecipacao and ValorLiquidoAntecipacao are parsed
        /// independently, and this class does not check that gross minus fee equals net.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        /// <summary>
        /// The only field in these records that uses Convert7Decimal rather than Convert2Decimal,
        /// so it does not go through the same converter as the amounts above.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert7Decimal))]
        public decimal TaxaAoMesOperacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Eleven columns here against twenty for ContaCorrente in the summary record, so account
        /// numbers from the two records differ in padded width.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// CanalAntecipacao and StatusPagamento are raw codes kept as text; nothing here checks
        /// them against a list of allowed values.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CanalAntecipacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento;

        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoGetNet;

    }
}
