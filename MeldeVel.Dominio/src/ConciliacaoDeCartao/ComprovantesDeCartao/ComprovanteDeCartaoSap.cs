/*
 * Maps the rows read from IV_IB_View_ComprovanteDeCartaoSap and carries extra working fields in
 * the same object. Only properties marked Column come from the database. Every NotColumn property,
 * including bank details, cancellation and chargeback data, accounting accounts, cost centres and
 * the two enums, is ignored by LinqToDB and exists only in memory. Several NotColumn fields repeat
 * data held by ComprovanteDeCartao, so the object can carry a view row and its matching receipt
 * details together.
 */
using System;
using LinqToDB.Mapping;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao
{
    /// <summary>
    /// The mapped name contains View, so the class is read from that source, and every NotColumn
    /// value has to be set in memory before it is used.
    /// </summary>
    [Table("IV_IB_View_ComprovanteDeCartaoSap")]
    public class ComprovanteDeCartaoSap
    {
        /// <summary>
        /// Id is a key but not an identity, so its value comes from the source row and is never
        /// generated on insert.
        /// </summary>
        [Column(Name = "Id", IsPrimaryKey = true)]
        public int Id { get; set; }

        [Column]
        public int DocNumero { get; set; }

        [Column]
        public int ReceberNum { get; set; }

        [Column]
        public int DocLinha { get; set; }

        [Column]
        public string CodigoDoParceiro { get; set; }

        [Column]
        public string NomeDoParceiro { get; set; }

        [Column]
        public int CodProduto { get; set; }

        [Column]
        public string Produto { get; set; }

        [Column]
        public string Operadora { get; set; }

        [Column]
        public string Comprovante { get; set; }

        [Column]
        public string Parcela { get; set; }

        [Column]
        public string FormaDePagamento { get; set; }

        [Column]
        public int Parcelado { get; set; }

        [Column]
        public int NumeroDeParcelas { get; set; }

        [Column]
        public decimal ValorDaParcela { get; set; }

        [Column]
        public System.DateTime DataDoDocumento { get; set; }

        [Column]
        public string ContaContabil { get; set; }

        [Column]
        public int Cancelado { get; set; }

        [Column]
        public string IdCliente { get; set; }

        [Column]
        public string Telefone { get; set; }

        [Column]
        public int Baixado { get; set; }

        [Column]
        public DateTime DataDaBaixa { get; set; }

        [Column]
        public int DocBaixa { get; set; }

        /// <summary>
        /// Right after a query, NotColumn properties still hold their defaults: 0 for ints and
        /// decimals, null for strings, DateTime.MinValue for dates and zero for the enums.
        /// </summary>
        [NotColumn]
        public int Reconhecido { get; set; }

        [NotColumn]
        public int ConciliadoManual { get; set; }

        /// <summary>
        /// Unlike the nullable dates in ComprovanteDeCartao, these dates are non-nullable, so
        /// copying a null from there needs a value chosen in its place, such as DateTime.MinValue.
        /// </summary>
        [NotColumn]
        public DateTime DataDoReconhecimento { get; set; }

        [NotColumn]
        public string MotivoDoCancelamento { get; set; }

        [NotColumn]
        public DateTime DataDoCancelamento { get; set; }

        [NotColumn]
        public string OrigemDoCancelamento { get; set; }

        [NotColumn]
        public string NumeroDoDocNsu { get; set; }

        [NotColumn]
        public string NumeroDoProcessoDeChargeBack { get; set; }

        [NotColumn]
        public DateTime DataDoProcesso { get; set; }

        [NotColumn]
        public string NumeroDoResumoDeVenda { get; set; }

        [NotColumn]
        public DateTime DataDoResumoDeVenda { get; set; }

        /// <summary>
        /// Both enum properties are plain in-memory values that are not backed by an int column,
        /// unlike the enum wrappers in ConsolidadorDeCartao.
        /// </summary>
        [NotColumn]
        public TipoAcaoDeComprovanteDeCartaoEnum TipoDeAcaoEnum { get; set; }

        [NotColumn]
        public int MovimentoPagamentoId { get; set; }

        [NotColumn]
        public int MovimentoVendaId { get; set; }

        [NotColumn]
        public string Banco { get; set; }

        [NotColumn]
        public string Agencia { get; set; }

        [NotColumn]
        public string ContaCorrente { get; set; }

        [NotColumn]
        public DateTime DataDeVencimento { get; set; }

        /// <summary>
        /// The initializer makes 0 the starting value, but a query overwrites it with the column
        /// value.
        /// </summary>
        [Column]
        public int FilialId { get; set; } = 0;

        [NotColumn]
        public decimal ValorComissao { get; set; }

        [NotColumn]
        public string ContaContabilComissao { get; set; }

        [NotColumn]
        public string ContaContabilBaixa { get; set; }

        [NotColumn]
        public string ContaContabilCancelamento { get; set; }

        /// <summary>
        /// DataTransacaoCartao and DataDeVencimentoSap are mapped, non-nullable dates, read from
        /// the source alongside DataDoDocumento.
        /// </summary>
        [Column]
        public DateTime DataTransacaoCartao { get; set; }

        [NotColumn]
        public int MeioDePagamentoId { get; set; }

        [NotColumn]
        public int CartaoId { get; set; }

        [NotColumn]
        public string NumeroDoCartao { get; set; }

        [Column]
        public string Projeto { get; set; }

        [Column]
        public string ParcelaLegado { get; set; }

        [Column]
        public DateTime DataDeVencimentoSap { get; set; }

        [NotColumn]
        public string Historico { get; set; }

        [NotColumn]
        public TipoDeMovimentoCartaoEnum TipoMovimentoEnum { get; set; }

        [NotColumn]
        public string CentroDeCustos1 { get; set; }

        [NotColumn]
        public string CentroDeCustos2 { get; set; }

        [NotColumn]
        public string CentroDeCustos3 { get; set; }

        [NotColumn]
        public string CentroDeCustos4 { get; set; }

        [NotColumn]
        public string CentroDeCustos5 { get; set; }

        [NotColumn]
        public bool HabilitarCentrosDeCustos { get; set; }

        [NotColumn]
        public string NumeroComprovanteCartao { get; set; }
    }
}
