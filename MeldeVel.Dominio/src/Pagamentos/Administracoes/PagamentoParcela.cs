/*
 * Maps one row of the IV_IB_PagamentoParcela table through LinqToDB attributes and has no
 * behaviour of its own. Each property marked [Column] is read from and written to one column, and
 * Codigo is the identity key. The row holds identifiers such as DocumentoId and ParcelaId, party
 * names, dates, amounts, discount, fine and interest values, foreign-currency totals, dimension
 * strings and barcode data as plain values. No property computes or checks another, so totals such
 * as TotalAPagar or TotalDoPagamento hold only what the caller assigns.
 */
using System;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    [Table(Name = "IV_IB_PagamentoParcela")]
    public class PagamentoParcela
    {
        /// <summary>
        /// Identity and primary key: the database supplies the value on insert, and LinqToDB uses
        /// it to find the row for updates and deletes.
        /// </summary>
        [Column("Codigo", IsIdentity = true, IsPrimaryKey = true)]
        public int Codigo { get; set; }
        /// <summary>
        /// A bare [Column] takes the column name from the property name, so renaming any of these
        /// properties changes which column LinqToDB reads and writes.
        /// </summary>
        [Column] public long PagamentoCodigo { get; set; }
        [Column] public int TipoDocumento { get; set; }
        [Column] public int DocumentoId { get; set; }
        [Column] public int ParcelaId { get; set; }
        [Column] public string NumeroNota { get; set; }
        [Column] public string SerieStr { get; set; }
        [Column] public string ParceiroCodigo { get; set; }
        [Column] public string ParceiroNome { get; set; }
        [Column] public DateTime DataDocumento { get; set; }
        [Column] public DateTime DataLancamento { get; set; }
        [Column] public DateTime DataVencimento { get; set; }
        [Column] public string FormaPagamento { get; set; }
        [Column] public string CondicaoPagamento { get; set; }
        [Column] public decimal PercentualParcela { get; set; }
        [Column] public decimal ValorParcela { get; set; }
        [Column] public decimal ValorPago { get; set; }
        [Column] public int FilialId { get; set; }
        [Column] public decimal TotalAPagar { get; set; }
        [Column] public decimal PorcentagemDesconto { get; set; }
        [Column] public decimal ValorDoDesconto { get; set; }
        [Column] public decimal PorcentagemMulta { get; set; }
        [Column] public decimal ValorMulta { get; set; }
        [Column] public decimal PorcentagemJurosMora { get; set; }
        [Column] public int TipoJuros { get; set; }
        [Column] public decimal ValorTotalJurosMora { get; set; }
        [Column] public decimal TotalDoPagamento { get; set; }
        [Column] public decimal ValorDoImpostoRetido { get; set; }
        [Column] public decimal PercentualDescontoMoedaEstrangeira { get; set; }
        [Column] public decimal ValorDescontoMoedaEstrangeira { get; set; }
        [Column] public decimal TotalMoedaEstrangeira { get; set; }
        [Column] public string Projeto { get; set; }
        [Column] public string Dimensao1 { get; set; }
        [Column] public string Dimensao2 { get; set; }
        [Column] public string Dimensao3 { get; set; }
        [Column] public string Dimensao4 { get; set; }
        [Column] public string Dimensao5 { get; set; }
        /// <summary>
        /// The mapped column follows the property spelling exactly, so correcting the spelling here
        /// would point the mapping at a different column.
        /// </summary>
        [Column] public string ObervacoesDoDiario { get; set; }
        [Column] public string ChaveDeAcesso { get; set; }
        [Column] public string CodigoDeBarras { get; set; }
        [Column] public string LinhaDigitavel { get; set; }
        [Column] public int TipoImposto { get; set; }
        [Column] public int ItemDeFormulario { get; set; }
        [Column] public decimal TaxaMoedaCorrente { get; set; }
        [Column] public string Moeda { get; set; }
        [Column] public int ContaPagarId { get; set; }
    }
}
