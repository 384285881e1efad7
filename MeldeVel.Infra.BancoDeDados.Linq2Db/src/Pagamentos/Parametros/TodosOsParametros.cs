/*
 * Repository for the payments parameter entity. It maps the entity to a prefixed table through
 * LINQ to DB and runs each read and write against the logged-in company's database. All four
 * public methods forward to the base repository's overloads, passing _empresaLogada.CompanyDb as
 * the first argument.
 */
using System.Linq.Expressions;
using MeldeVel.Dominio.Integridade;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parametros
{
    public class TodosOsParametros : Repositorio<Dominio.Pagamentos.Parametros.Parametro>, ITodosOsParametros
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "Parametro".PrefixoDeTabela();

        public TodosOsParametros(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Id is mapped as an identity primary key, so the database assigns its value on insert,
        /// not the caller.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Dominio.Pagamentos.Parametros.Parametro>()
                .HasTableName(_nomeDaTabela)
                .Property(p => p.Id).IsPrimaryKey(-1).IsIdentity();
        }

        public Dominio.Pagamentos.Parametros.Parametro Obter()
        {
            // Reads a single parameter record for the current company. CompanyDb is read again on
            // every call rather than kept.
            return ObterSimplesPor(_empresaLogada.CompanyDb, null);
        }

        public void Incluir(Dominio.Pagamentos.Parametros.Parametro parametro)
        {
            Incluir(_empresaLogada.CompanyDb, parametro);
        }

        public void Atualizar(Dominio.Pagamentos.Parametros.Parametro parametro)
        {
            Atualizar(_empresaLogada.CompanyDb, parametro);
        }

        public void Remover(Dominio.Pagamentos.Parametros.Parametro parametro)
        {
            Remover(_empresaLogada.CompanyDb, parametro);
        }
    }
}
