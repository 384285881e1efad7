/*
 * Repository for VisaoFluxoStatusBoleto rows, reached through the database named by the logged-in
 * company's CompanyDb, which is read anew on each call. ObterPor returns every row of one
 * VisaoFluxoId. Incluir, Atualizar and Remover pass the given list to the base class's array
 * overloads.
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
    public class TodosOsVisaoFluxoStatusBoleto : Repositorio<VisaoFluxoStatusBoleto>, ITodosOsVisaoFluxoStatusBoleto
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoStatusBoleto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public List<VisaoFluxoStatusBoleto> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, (DataConnection db) =>
            {
                // The query is built lazily here and runs only at ToList, which happens inside the
                // callback given to Executar.
                var consulta = ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId);

                return consulta.ToList();
            });
        }

        public void Incluir(List<VisaoFluxoStatusBoleto> statusBoletos)
        {
            // ToArray throws ArgumentNullException on a null list, so nothing is inserted in that
            // case.
            Incluir(_empresaLogada.CompanyDb, statusBoletos.ToArray());
        }

        public void Atualizar(List<VisaoFluxoStatusBoleto> statusBoletos)
        {
            Atualizar(_empresaLogada.CompanyDb, statusBoletos.ToArray());
        }

        public void Remover(List<VisaoFluxoStatusBoleto> statusBoletos)
        {
            Remover(_empresaLogada.CompanyDb, statusBoletos.ToArray());
        }
    }
}
