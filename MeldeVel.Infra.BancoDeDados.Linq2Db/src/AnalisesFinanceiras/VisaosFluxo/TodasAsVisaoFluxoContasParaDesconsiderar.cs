/*
 * Persists the accounts a VisaoFluxo should disregard, in the logged company's database. Unlike
 * the sibling repositories, inserts go through the base IncluirBook. Reads use the predicate-based
 * ObterPor instead of Executar with an explicit table query.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodasAsVisaoFluxoContasParaDesconsiderar : BancoDeDados.Repositorio<VisaoFluxoContasParaDesconsiderar>, ITodasAsVisaoFluxoContasParaDesconsiderar
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxoContasParaDesconsiderar(IControleDeTransacao controleDeTransacao,
                                           IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        /// <summary>
        /// No System.Linq import is needed here, because ToArray is List&lt;T&gt;'s own method; a
        /// null list throws NullReferenceException.
        /// </summary>
        public void Atualizar(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar)
        {
            Atualizar(_empresaLogada.CompanyDb, contasParaDesconsiderar.ToArray());
        }

        public void Incluir(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar)
        {
            IncluirBook(_empresaLogada.CompanyDb, contasParaDesconsiderar.ToArray());
        }

        public List<VisaoFluxoContasParaDesconsiderar> ObterPor(int visaoFluxoId)
        {
            // Resolves to the base overload because of the extra database argument, with the
            // lambda as the filter on VisaoFluxoId.
            return ObterPor(_empresaLogada.CompanyDb, c => c.VisaoFluxoId == visaoFluxoId);
        }

        public void Remover(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar)
        {
            Remover(_empresaLogada.CompanyDb, contasParaDesconsiderar.ToArray());
        }
    }
}
