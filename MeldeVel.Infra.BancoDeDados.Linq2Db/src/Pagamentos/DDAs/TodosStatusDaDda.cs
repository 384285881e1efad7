/*
 * Reads the DDA status lookup table, pairs of Codigo and Descricao, for the logged company. The
 * mapping declares both as columns with Codigo as a non-identity primary key, and ObterTodos
 * returns every row through the base repository.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.DDAs
{
    public class TodosStatusDaDda : Repositorio<StatusDaDda>, ITodosStatusDda
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Set by the field initializer before the base constructor runs, like the table names of
        /// the other repositories here.
        /// </summary>
        private readonly string _nomeDaTabelaDeStatusDda = "StatusDaDDA".PrefixoDeTabela();

        public TodosStatusDaDda(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            this._empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<StatusDaDda>().HasTableName(this._nomeDaTabelaDeStatusDda)
                .HasColumn(c => c.Codigo)
                .HasColumn(c => c.Descricao)

                .Property<int>(c => c.Codigo).HasColumnName("Codigo").IsPrimaryKey()
                .Property<string>(c => c.Descricao).HasColumnName("Descricao");
        }

        public System.Collections.Generic.List<StatusDaDda> ObterTodos()
        {
            return ObterTodos(this._empresaLogada.CompanyDb);
        }
    }
}
