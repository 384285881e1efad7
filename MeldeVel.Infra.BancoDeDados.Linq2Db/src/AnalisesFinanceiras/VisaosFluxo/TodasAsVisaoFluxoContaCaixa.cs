/*
 * Repository for the cash accounts (VisaoFluxoContaCaixa) attached to a VisaoFluxo, bound to the
 * database of the company in _empresaLogada. ObterPor loads one view's rows. Incluir, Atualizar
 * and Remover pass the caller's list to the base class as a single array batch.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodasAsVisaoFluxoContaCaixa : BancoDeDados.Repositorio<VisaoFluxoContaCaixa>, ITodasAsVisaoFluxoContaCaixa
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxoContaCaixa(IControleDeTransacao controleDeTransacao,
                                           IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        /// <summary>
        /// The filter runs in SQL inside Executar, and the list is built before the callback
        /// returns.
        /// </summary>
        public List<VisaoFluxoContaCaixa> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId).ToList());
        }

        /// <summary>
        /// Copies the list to an array, so later changes to the caller's list do not alter the
        /// batch passed to the base.
        /// </summary>
        public void Incluir(List<VisaoFluxoContaCaixa> contasCaixas)
        {
            Incluir(_empresaLogada.CompanyDb, contasCaixas.ToArray());
        }

        public void Atualizar(List<VisaoFluxoContaCaixa> contasCaixas)
        {
            Atualizar(_empresaLogada.CompanyDb, contasCaixas.ToArray());
        }

        public void Remover(List<VisaoFluxoContaCaixa> contasCaixas)
        {
            Remover(_empresaLogada.CompanyDb, contasCaixas.ToArray());
        }
    }
}
