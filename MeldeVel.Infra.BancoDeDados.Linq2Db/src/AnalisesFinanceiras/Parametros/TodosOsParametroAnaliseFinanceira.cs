/*
 * Repository for the ParametroAnaliseFinanceira record, kept in the database named by the
 * logged-in company's CompanyDb, which every method reads again at call time. Obter returns a
 * single row, and Incluir and Atualizar pass one entity to the base class's writes against that
 * same database.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.Parametros;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.Parametros
{
    public class TodosOsParametroAnaliseFinanceira : Repositorio<
        ParametroAnaliseFinanceira>, ITodosOsParametroAnaliseFinanceira
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsParametroAnaliseFinanceira(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public ParametroAnaliseFinanceira Obter()
        {
            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                // FirstOrDefault yields the type's default (null for a class) when the table is
                // empty. With no ordering, the row returned when several exist is left to the
                // database.
                return ObterTabela(db).FirstOrDefault();
            });
        }

        public void Incluir(ParametroAnaliseFinanceira parametroDeAnalise)
        {
            Incluir(_empresaLogada.CompanyDb, parametroDeAnalise);
        }

        public void Atualizar(ParametroAnaliseFinanceira parametroDeAnalise)
        {
            Atualizar(_empresaLogada.CompanyDb, parametroDeAnalise);
        }
    }
}
