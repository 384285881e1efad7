/*
 * Reads and saves contract products together with their installment rates, using a product
 * repository, a rate repository and a validator for rate lists. Rates are keyed by contract code
 * plus product code. Saving replaces each product's rates in turn by removing the stored ones,
 * stamping the keys onto the new ones, validating non-empty lists and inserting them, and only
 * then updates all products at once.
 */
using FluentValidation;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;
using MeldeVel.Dominio.Integridade;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato
{
    public class ServicoProdutoDoContrato : IServicoProdutoDoContrato
    {
        private readonly ITodosOsProdutosDoContrato _todosOsProdutosDoContrato;
        private readonly ITodasAsTaxaParcelamento _todasAsTaxaParcelamento;
        private readonly IValidator<List<TaxaParcelamento>> _validadorDeTaxasParcelamentos;
        private readonly IControleDeTransacao _controleDeTransacao;

        public ServicoProdutoDoContrato(ITodosOsProdutosDoContrato todosOsProdutosDoContrato, ITodasAsTaxaParcelamento todasAsTaxaParcelamento,
                                        IValidator<List<TaxaParcelamento>> validadorDeTaxasParcelamentos, IControleDeTransacao controleDeTransacao)
        {
            _todosOsProdutosDoContrato = todosOsProdutosDoContrato;
            _todasAsTaxaParcelamento = todasAsTaxaParcelamento;
            _validadorDeTaxasParcelamentos = validadorDeTaxasParcelamentos;
            _controleDeTransacao = controleDeTransacao;
        }

        /// <summary>
        /// Both ends are inclusive and every entry gets the same rate; for example 2 to 4 at 1.5
        /// gives "2X", "3X" and "4X", each at 1.5. If numeroParcelaDe is greater than
        /// numeroParcelaAte the list comes back empty.
        /// </summary>
        public List<TaxaParcelamento> GerarTaxaParcelamento(int numeroParcelaDe, int numeroParcelaAte, decimal taxaParcelamento)
        {
            var taxasParcelamento = new List<TaxaParcelamento>();

            for (int parcela = numeroParcelaDe; parcela <= numeroParcelaAte; parcela++)
            {
                taxasParcelamento.Add(new TaxaParcelamento
                {
                    NumeroParcela = string.Format("{0}X", parcela),
                    Taxa = taxaParcelamento
                });
            }

            return taxasParcelamento;
        }

        public ProdutoDoContrato ObterProdutoDoContratoPor(int produtoId, bool comTaxaParcelamento = true)
        {
            var produtoDoContrato = _todosOsProdutosDoContrato.ObterPor(produtoId);

            // A null product is returned as is, and passing false skips the second query so
            // TaxasParcelamento stays as the repository left it.
            if (comTaxaParcelamento && produtoDoContrato != null)
                produtoDoContrato.TaxasParcelamento = _todasAsTaxaParcelamento.ObterPor(produtoDoContrato.CodigoDoContrato, produtoDoContrato.Codigo);

            return produtoDoContrato;
        }

        public List<TaxaParcelamento> ObterTaxaParcelamentoPor(ProdutoDoContrato produtoDoContrato)
        {
            return _todasAsTaxaParcelamento.ObterPor(produtoDoContrato.CodigoDoContrato, produtoDoContrato.Codigo);
        }

        public List<TaxaParcelamento> ObterTaxaParcelamentoPor(int codigoContrato, string codigoProduto)
        {
            return _todasAsTaxaParcelamento.ObterPor(codigoContrato, codigoProduto);
        }

        public void SalvarTaxaParcelamento(List<ProdutoDoContrato> produtoDoContratos)
        {
            produtoDoContratos.ForEach(p => {

                // Removal runs before validation, so if ValidateAndThrow fails, this product's
                // stored rates are already removed, earlier products are already replaced, and
                // Atualizar is never reached.
                _todasAsTaxaParcelamento.RemoverPor(p.CodigoDoContrato, p.Codigo);

                // Overwrites the keys on every rate, so rates sent with other contract or product
                // codes are still saved under this product.
                p.TaxasParcelamento.ForEach(t => {
                    t.CodigoDoContrato = p.CodigoDoContrato;
                    t.CodigoProduto = p.Codigo;
                });

                // An empty list skips validation but still goes to Incluir, leaving the product
                // with no rates.
                if (p.TaxasParcelamento.Any())
                    _validadorDeTaxasParcelamentos.ValidateAndThrow(p.TaxasParcelamento);

                _todasAsTaxaParcelamento.Incluir(p.TaxasParcelamento);
            });

            _todosOsProdutosDoContrato.Atualizar(produtoDoContratos);
        }
    }
}
