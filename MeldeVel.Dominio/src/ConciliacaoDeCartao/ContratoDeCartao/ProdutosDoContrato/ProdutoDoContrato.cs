/*
 * Holds one product's settings inside a card contract: administration, installment and advance
 * rates, payment term in days, accounting accounts with their descriptions, card and payment
 * method ids, and its list of installment rates. The other files look up rates by CodigoDoContrato
 * plus Codigo, not by Id.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato
{
    public class ProdutoDoContrato
    {
        public ProdutoDoContrato()
        {
            // Starting with an empty list lets callers iterate or call ForEach on
            // TaxasParcelamento without a null check.
            TaxasParcelamento = new List<TaxaParcelamento>();
        }

        public int Id { get; set; }
        public int CodigoDoContrato { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public decimal TaxaDeAdministracao { get; set; }
        public decimal TaxaDeAdministracaoDoParcelado { get; set; }
        public decimal TaxaDeAntecipacao { get; set; }
        public int PrazoDePagamentoEmDias { get; set; }
        public string ContaDeProvisao { get; set; }
        public string ContaDeProvisaoDescricao { get; set; }
        public string ContaDoBanco { get; set; }
        public string ContaCorrenteDescricao { get; set; }
        public string ContaDeComissao { get; set; }
        public string ContaDeComissaoDescricao { get; set; }
        public string ContaDeAntecipacao { get; set; }
        public string ContaDeAntecipacaoDescricao { get; set; }
        public string ContaDeCancelamento { get; set; }
        public string ContaDeCancelamentoDescricao { get; set; }
        /// <summary>
        /// When true, ValidadorDeProdutoDoContrato requires the provision, bank, commission,
        /// advance and cancellation accounts to be filled.
        /// </summary>
        public bool OrigemDaContaNoProduto { get; set; }
        public string ContaDeCompensacao { get; set; }
        public string ContaDeCompensacaoDescricao { get; set; }

        public int CartaoCreditoId { get; set; }

        public int MetodoDePagamentoCartaoId { get; set; }

        public bool GerarComprovante { get; set; }
        public decimal PercemtualTaxaAvista { get; set; }
        public List<TaxaParcelamento> TaxasParcelamento { get; set; }
        /// <summary>
        /// NotColumn keeps this and the next three properties out of LinqToDB column mapping, so
        /// they are never read from or written to the table.
        /// </summary>
        [LinqToDB.Mapping.NotColumn]
        public bool ComissaoEditado { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public decimal Comissao { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public bool TarifaEditado { get; set; }
        [LinqToDB.Mapping.NotColumn]
        public decimal TarifaFixa { get; set; }
        public ProdutoDeCartao Produto { get; set; }
        public ContratoDeCartaoDeCredito Contrato { get; set; }
    }
}
