/*
 * Repository for VisaoFluxoItemFluxo rows, stored in the database named by the logged-in company's
 * CompanyDb. ObterPor filters by VisaoFluxoId and materialises the matches. The three write
 * methods convert their list to an array for the base class's batch overloads.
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
    public class TodosOsVisaoFluxoItemFluxo : Repositorio<VisaoFluxoItemFluxo>, ITodosOsVisaoFluxoItemFluxo
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoItemFluxo(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public List<VisaoFluxoItemFluxo> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, (DataConnection db) =>
            {
                // The filter is translated to SQL by Linq2Db. ToList inside the callback executes
                // it while db is still in scope.
                var consulta = ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId);

                return consulta.ToList();
            });
        }

        public void Incluir(List<VisaoFluxoItemFluxo> itemsFluxo)
        {
            Incluir(_empresaLogada.CompanyDb, itemsFluxo.ToArray());
        }

        public void Atualizar(List<VisaoFluxoItemFluxo> itemsFluxo)
        {
            // A null list fails in ToArray with ArgumentNullException, so no update reaches the
            // database.
            Atualizar(_empresaLogada.CompanyDb, itemsFluxo.ToArray());
        }

        public void Remover(List<VisaoFluxoItemFluxo> itemsFluxo)
        {
            Remover(_empresaLogada.CompanyDb, itemsFluxo.ToArray());
        }
    }
}
