/*
 * Persists payment entries of payment returns in the logged-in company's database. The table name
 * and column mapping are declared fluently in DefinirExtrutura. Every method gets the database
 * from IEmpresaLogada.CompanyDb on each call and runs through the base Executar,
 * ExecutarComTabela, Incluir or Atualizar. Entries link to a return by CodigoRetorno and to an
 * installment by CodigoParcela, which drive the filtered reads and the bulk removal. Atualizar and
 * AtualizarLista apply the mapping to the connection's MappingSchema before writing.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento
{
    public class TodosOsLancamentoPagamento : Repositorio<LancamentoPagamento>, ITodosOsLancamentoPagamento
    {
        /// <summary>
        /// Computed once per instance by passing the base name "LancamentoPagamento" through
        /// PrefixoDeTabela; DefinirExtrutura uses the result as the table name.
        /// </summary>
        private readonly string _nomeDaTabelaDeLancamentoPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("LancamentoPagamento");
        private readonly IEmpresaLogada _empresaLogada;
        public TodosOsLancamentoPagamento(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Maps each persisted property to a column of the same name. Codigo is the primary key
            // and an identity, so the database generates its value on insert and it identifies the
            // row. FilialDescricao is ignored, so it is never read from or written to the table.
            fluentMappingBuilder
            .Entity<LancamentoPagamento>()
            .HasTableName(_nomeDaTabelaDeLancamentoPagamento)
            .Ignore(o => o.FilialDescricao)
            .Property(o => o.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity()
            .Property(o => o.CodigoRetorno).HasColumnName("CodigoRetorno")
            .Property(o => o.CodigoParcela).HasColumnName("CodigoParcela")
            .Property(o => o.IdLancamentoContabil).HasColumnName("IdLancamentoContabil")
            .Property(o => o.TipoLancamento).HasColumnName("TipoLancamento")
            .Property(o => o.NumeroDocumento).HasColumnName("NumeroDocumento")
            .Property(o => o.NumeroPagamento).HasColumnName("NumeroPagamento")
            .Property(o => o.NumeroParceiro).HasColumnName("NumeroParceiro")
            .Property(o => o.NomeParceiro).HasColumnName("NomeParceiro")
            .Property(o => o.CodigoDaFilial).HasColumnName("CodigoDaFilial")
            .Property(o => o.Observacao).HasColumnName("Observacao");
        }

        public List<LancamentoPagamento> ObterTodos()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<LancamentoPagamento>(db);
                return tabela.ToList();
            });
        }

        public List<LancamentoPagamento> ObterTodosPorCodigoParcela(int codigoParcela)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<LancamentoPagamento>(db);
                // Returns all entries of one installment, or an empty list when there are none.
                return tabela.Where(o => o.CodigoParcela == codigoParcela).ToList();
            });
        }

        public LancamentoPagamento ObterPeloCodigo(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<LancamentoPagamento>(db);
                // Returns the first entry with that Codigo, or the type's default (null for a
                // class) when none matches.
                return tabela.FirstOrDefault(o => o.Codigo == codigo);
            });
        }

        public void IncluirListaDeLancamento(LancamentoPagamento lancamentoPagamento)
        {
            // Wraps the single entry in a one-element array because the base Incluir takes an
            // array.
            Incluir(_empresaLogada.CompanyDb, new LancamentoPagamento[] { lancamentoPagamento });
        }

        public void Remover(int codigo)
        {
            ExecutarComTabela(_empresaLogada.CompanyDb, tabela =>
            {
                tabela.Where(o => o.Codigo == codigo).Delete();
                // The null return only satisfies the result type ExecutarComTabela expects; the
                // DELETE has already run on the server.
                return null;
            });
        }

        public void RemoverTodos(int[] codigoRetornoDePagamento)
        {
            ExecutarComTabela(_empresaLogada.CompanyDb, tabela =>
            {
                // Contains becomes an SQL IN over CodigoRetorno, deleting the entries of all
                // listed returns in one statement; an empty array deletes nothing.
                tabela.Where(o => codigoRetornoDePagamento.Contains(o.CodigoRetorno)).Delete();
                return null;
            });
        }

        public void Atualizar(LancamentoPagamento ocorrenciaDoRetorno)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                // Registers this class's table name, key and ignored property on db.MappingSchema
                // and builds them before the base Atualizar writes the entry.
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                Atualizar(_empresaLogada.CompanyDb, new LancamentoPagamento[] { ocorrenciaDoRetorno });
                return null;
            });
        }

        public void AtualizarLista(List<LancamentoPagamento> listaDeOcorrencias)
        {
            Executar(_empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                // ToArray copies the list for the base Atualizar; a null list throws
                // ArgumentNullException before any update is sent.
                Atualizar(_empresaLogada.CompanyDb, listaDeOcorrencias.ToArray());
                return null;
            });
        }

        public List<LancamentoPagamento> ObterTodosNumeroPagamentoECodigoRetorno(int numeroPagamento, int codigoDoRetorno)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<LancamentoPagamento>(db);
                // Both conditions must hold: e.g. numeroPagamento 10 with codigoDoRetorno 4
                // returns only payment 10's entries under return 4, not those of payment 10 in
                // other returns.
                return tabela.Where(o => o.NumeroPagamento == numeroPagamento && o.CodigoRetorno == codigoDoRetorno).ToList();
            });
        }
    }
}
