using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    /// <summary>
    /// Exact-length record of 436 characters. DataDaVenda and DataCancelamento are parsed as
    /// yyyyMMdd, so a blank or malformed date fails the whole line, while HoraDaVenda stays as
    /// unparsed text.
    /// </summary>
    [FixedLengthRecord]
    public class Equals61ComprovanteVendaCancelamentoV41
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
        ///     8: Data da venda no formato AAAAMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaVenda;

        /// <summary>
        ///     6: Hora da Venda no formato hhmmss
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaVenda;

        /// <summary>
        ///     50: Número do Cupom Fiscal impresso no recibo de venda
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cupom;

        /// <summary>
        ///     50: Número do Pedido
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Pedido;

        /// <summary>
        ///     50: Número da Referência Contábil
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdContabil;

        /// <summary>
        ///     20: Número da autorização da transação
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        /// <summary>
        ///     20: Número Sequencial da venda de origem do adquirente
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        ///     50: Código TID
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTid;

        /// <summary>
        ///     20: Número do Terminal de origem da venda
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        /// <summary>
        ///     2: Códigoda Parcela
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeParcelas;

        /// <summary>
        ///     15: Valor da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoVenda;

        /// <summary>
        ///     15: Valor da comissão da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoVenda;

        /// <summary>
        ///     5: Percentual da comissão da venda
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualComissaoVenda;

        /// <summary>
        ///     15: Valor líquido da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoVenda;

        /// <summary>
        ///     50: Observações
        /// </summary>
        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Left)]
        public string Obervacao;

        /// <summary>
        ///     8: Data do Cancelamento no formato AAAAMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        /// <summary>
        ///     15: Valor do cancelamento da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoCancelamento;

        /// <summary>
        ///     15: Valor cancelado da comissão
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoCancelamento;

        /// <summary>
        ///     15: Valor cancelado da venda
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoCancelamento;

        /// <summary>
        /// Left out of the fixed layout by FieldHidden, so it does not count toward the 436
        /// characters. It is filled outside the parser.
        /// </summary>
        [FieldHidden]
        public Int32 Sequencia;
    }
}
