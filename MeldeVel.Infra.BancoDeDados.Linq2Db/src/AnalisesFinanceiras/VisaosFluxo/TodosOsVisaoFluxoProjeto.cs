/*
 * Repository for VisaoFluxoProjeto rows of a given VisaoFluxoId, in the logged-in company's
 * CompanyDb database. Reads run through an Executar callback on the base class. Inclusions,
 * updates and removals forward the caller's list as an array to the matching base method.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodosOsVisaoFluxoProjeto : Repositorio<VisaoFluxoProjeto>, ITodosOsVisaoFluxoProjeto
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoProjeto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public List<VisaoFluxoProjeto> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, (DataConnection db) =>
            {
                // Only rows whose VisaoFluxoId equals the argument are returned, and an id with no
                // rows gives an empty list.
                var consulta = ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId);

                return consulta.ToList();
            });
        }

        public void Incluir(List<VisaoFluxoProjeto> projetos)
        {
            Incluir(_empresaLogada.CompanyDb, projetos.ToArray());
        }

        public void Atualizar(List<VisaoFluxoProjeto> projetos)
        {
            Atualizar(_empresaLogada.CompanyDb, projetos.ToArray());
        }

        /// <summary>
        /// ToArray copies the list, so later changes to the caller's list do not alter what is
        /// removed.
        /// </summary>
        public void Remover(List<VisaoFluxoProjeto> projetos)
        {
            Remover(_empresaLogada.CompanyDb, projetos.ToArray());
        }
    }
}
