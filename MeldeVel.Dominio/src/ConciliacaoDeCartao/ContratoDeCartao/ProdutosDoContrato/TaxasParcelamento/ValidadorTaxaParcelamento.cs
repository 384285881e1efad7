using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato.TaxasParcelamento
{
    /// <summary>
    /// Validates a contract's installment rates as one list, so every rule sees the whole
    /// collection rather than a single rate.
    /// </summary>
    public class ValidadorTaxaParcelamento : AbstractValidator<List<TaxaParcelamento>>
    {
        public ValidadorTaxaParcelamento()
        {
            // The rule value is the bool from TrueForAll, and NotEmpty fails on false. So the rule
            // passes only when every item qualifies.
            RuleFor(c => c.TrueForAll(t => !string.IsNullOrEmpty(t.NumeroParcela)))
                .NotEmpty()
                .WithMessage("Não pode haver parcela sem o numero!");

            RuleFor(c => c.Exists(t => t.Taxa != 0))
                .NotEmpty()
                .WithMessage("Não pode haver parcela sem Taxa!");

            RuleFor(c => c)
                .Must(ValidaNumeroDeParcelasRepetidas)
                .WithMessage("Existe parcela com numero repetido!");
            
            RuleFor(c => c.Exists(t => t.NumoroParcelaId != 0))
                .NotEmpty()
                .WithMessage("Tem que conter ao menos um numero para a parcela!");
        }
        /// <summary>
        /// Passes only for a single-item list or one with more than one item, all with distinct NumeroParcela.
        /// ["1","2"] makes 2 groups and passes; an empty list makes 0 groups and fails.
        /// </summary>
        private bool ValidaNumeroDeParcelasRepetidas(List<TaxaParcelamento> taxaParcelamentos)
        {
            if (taxaParcelamentos.Count == 1)
                return true;

            var grupos = taxaParcelamentos.GroupBy(t => t.NumeroParcela).Count();
            return grupos > 1 && grupos == taxaParcelamentos.Count;
        }
    }
}
