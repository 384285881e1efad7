/*
 * Holds one installment rate of a contract product, keeping the installment number as text and
 * deriving a numeric form from it on read; commission and fixed-fee values with their edit flags
 * are excluded from LinqToDB column mapping.
 */
using System.Diagnostics.CodeAnalysis;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento
{
    public class TaxaParcelamento
    {
        public int Codigo { get; set; }

        public int CodigoDoContrato { get; set; }

        public string CodigoProduto { get; set; }

        public string NumeroParcela { get; set; }

        public int NumoroParcelaId
        {
            // Derived from NumeroParcela through SomenteNumeros and To<int>. It is 0 when
            // NumeroParcela is null or either call yields null.
            get => NumeroParcela?.SomenteNumeros()?.To<int>() ?? 0;
            set => value = NumeroParcela?.SomenteNumeros()?.To<int>() ?? 0;
        }

        public decimal Taxa { get; set; }
        /// <summary>
        /// LinqToDB skips this and the next three NotColumn properties, so their values are neither
        /// read from nor written to the table.
        /// </summary>
        [LinqToDB.Mapping.NotColumn]
        public bool ComissaoEditado { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public decimal Comissao { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public bool TarifaEditado { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public decimal TarifaFixa { get; set; }
        public ProdutoDoContrato ProdutoDoContrato { get; set; }
    }
}
