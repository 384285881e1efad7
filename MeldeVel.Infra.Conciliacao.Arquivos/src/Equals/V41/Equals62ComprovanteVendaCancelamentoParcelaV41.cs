using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Exact-length record of 70 characters (2+5+2+8+8+15+15+15). Both dates must be valid yyyyMMdd
    /// values or the line is rejected.
    /// </summary>
    [FixedLengthRecord]
    public class Equals62ComprovanteVendaCancelamentoParcelaV41
    {
        /// <summary>
        ///     2: Fixo Tipo do Registro
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        ///     5: Número sequencial de registros
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Nsr; 

        /// <summary>
        ///     2: Código da Parcela
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        ///     8: Data de Vencimento Original da parcela
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimentoOriginal;

        /// <summary>
        ///     8: Data de Cancelamento da Parcela.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        /// <summary>
        ///     15: Valor da Parcela Cancelada
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoCancelamento;

        /// <summary>
        ///     15: Valor da Comissão Cancelada
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoCancelamento;

        /// <summary>
        ///     15: Valor Liquido da Parcela Cancelada
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoCancelamento;

        /// <summary>
        /// Ignored by FileHelpers, so it adds no width to the 70-character line. It is assigned
        /// outside parsing.
        /// </summary>
        [FieldHidden]
        public Int32 Sequencia;
    }
}
