/*
 * Repository for VisaoFluxoAgrupamento rows in the database named by the logged-in company's
 * CompanyDb, read at each call. ObterPor selects the rows of one VisaoFluxoId. Incluir, Atualizar
 * and Remover take a list and hand it to the base class's batch operations as an array.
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
    public class TodosOsVisaoFluxoAgrupamento : Repositorio<VisaoFluxoAgrupamento>, ITodosOsVisaoFluxoAgrupamento
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoAgrupamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public List<VisaoFluxoAgrupamento> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, (DataConnection db) =>
            {
                // ToList runs the query inside the Executar callback. Returning the IQueryable
                // instead would defer execution until after Executar has returned.
                var consulta = ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId);

                return consulta.ToList();
            });
        }

        public void Incluir(List<VisaoFluxoAgrupamento> agrupamentos)
        {
            // ToArray throws ArgumentNullException on a null list, before any database call is
            // made.
            Incluir(_empresaLogada.CompanyDb, agrupamentos.ToArray());
        }

        public void Atualizar(List<VisaoFluxoAgrupamento> agrupamentos)
        {
            Atualizar(_empresaLogada.CompanyDb, agrupamentos.ToArray());
        }

        public void Remover(List<VisaoFluxoAgrupamento> agrupamentos)
        {
            Remover(_empresaLogada.CompanyDb, agrupamentos.ToArray());
        }
    }
}
