/*
 * Repository for VisaoFluxoUsuario rows, held in the database named by the logged-in company's
 * CompanyDb, which is read at each call. ObterPor lists the rows of one VisaoFluxoId. The write
 * methods convert the caller's list to an array for the base class's batch operations.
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
    public class TodosOsVisaoFluxoUsuario : Repositorio<VisaoFluxoUsuario>, ITodosOsVisaoFluxoUsuario
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoUsuario(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public List<VisaoFluxoUsuario> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, (DataConnection db) =>
            {
                // Matching happens in the database on VisaoFluxoId. ToList executes the query
                // inside the callback and yields an empty list when nothing matches.
                var consulta = ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId);

                return consulta.ToList();
            });
        }

        public void Incluir(List<VisaoFluxoUsuario> usuarios)
        {
            // A null list makes ToArray throw ArgumentNullException before the base Incluir is
            // called.
            Incluir(_empresaLogada.CompanyDb, usuarios.ToArray());
        }

        public void Atualizar(List<VisaoFluxoUsuario> usuarios)
        {
            Atualizar(_empresaLogada.CompanyDb, usuarios.ToArray());
        }

        public void Remover(List<VisaoFluxoUsuario> usuarios)
        {
            Remover(_empresaLogada.CompanyDb, usuarios.ToArray());
        }
    }
}
