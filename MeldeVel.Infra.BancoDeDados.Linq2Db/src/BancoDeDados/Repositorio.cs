/*
 * Base class for linq2db repositories of one model type. Every read and write runs through
 * Executar. Executar takes a fresh transaction scope from the injected control and gets a
 * DataConnection for the named database. It then rebuilds the subclass's fluent mapping on that
 * connection, runs the caller's delegate and completes the scope. The table variants also set a
 * command timeout and fetch the model's table with provider-specific options. ObterExpressao
 * builds filter predicates, from a property/value pair and a list of selection conditions, for
 * subclasses to pass to ObterPor or ObterSimplesPor.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados
{
    public abstract class Repositorio<TModelo> where TModelo : class
    {
        /// <summary>
        /// Used only as a factory through Crie, so each Executar call gets its own scope.
        /// </summary>
        readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// Subclasses map TModelo here; it runs on every Executar call, before the delegate touches
        /// the database.
        /// </summary>
        protected abstract void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder);
        /// <summary>
        /// Command timeout in seconds, applied only by the table-based helpers; plain Executar
        /// leaves the connection's own timeout.
        /// </summary>
        private const int TempoMinimoDeTimeOutDeConsulta = 120;

        protected Repositorio(IControleDeTransacao controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
        }

        protected TReturn Executar<TReturn>(string bancoDeDados, Func<DataConnection, TReturn> insideBanco)
        {
            TReturn retorno;
            using (IControleDeTransacao controleTransacao = _controleDeTransacao.Crie())
            {
                DataConnection banco = controleTransacao.DataConnection<DataConnection>(bancoDeDados);
                // Cached object readers are cleared, so readers built under an earlier mapping are
                // not reused after the mapping is rebuilt below.
                DataConnection.ClearObjectReaderCache();
                var fluentMappingBuilder = new FluentMappingBuilder(banco.MappingSchema);
                DefinirExtrutura(fluentMappingBuilder);
                // Build must run before the delegate, or queries would use the schema without this
                // repository's mapping.
                fluentMappingBuilder.Build();
                controleTransacao.DataConnection<DataConnection>(bancoDeDados);
          
                retorno = insideBanco(banco);
                // Reached only when the delegate returns without throwing; an exception leaves the
                // scope disposed without Complete.
                controleTransacao.Complete();
            }   
            return retorno;
        }


        protected TReturn ExecutarComTabela<TReturn>(string bancoDeDados, Func<ITable<TModelo>, TReturn> insideBanco)
        {
            return Executar(bancoDeDados, (banco) => 
            {
                banco.CommandTimeout = TempoMinimoDeTimeOutDeConsulta;
                ITable<TModelo> tabela = ObterTabela(banco);
                return insideBanco(tabela);
            });
        }

        /// <summary>
        /// Also passes the connection, so the delegate can reach other tables through
        /// ObterTabela&lt;T&gt; within the same scope.
        /// </summary>
        protected TReturn ExecutarComBancoETabela<TReturn>(string bancoDeDados, Func<DataConnection, ITable<TModelo>, TReturn> insideBanco)
        {
            return Executar(bancoDeDados, (banco) =>
            {
                banco.CommandTimeout = TempoMinimoDeTimeOutDeConsulta;
                ITable<TModelo> tabela = ObterTabela(banco);
                return insideBanco(banco, tabela);
            });
        }

        // Forms for delegates whose only result is null (the write paths return null to satisfy
        // the delegate); the generic forms cannot infer a type from null.
        protected object Executar(string bancoDeDados, Func<DataConnection, object> insideBanco) => Executar<object>(bancoDeDados, insideBanco);
        protected object ExecutarComTabela(string bancoDeDados, Func<ITable<TModelo>, object> insideBanco) => ExecutarComTabela<object>(bancoDeDados, insideBanco);
        protected object ExecutarComBancoETabela(string bancoDeDados, Func<DataConnection, ITable<TModelo>, object> insideBanco) => ExecutarComBancoETabela<object>(bancoDeDados, insideBanco);

        protected ITable<TModelo> ObterTabela(DataConnection db, string dbName = null) => ObterTabela<TModelo>(db, dbName);
        /// <summary>
        /// Generic form for entity types other than TModelo; a null or whitespace dbName means the
        /// connection's default database.
        /// </summary>
        protected ITable<T> ObterTabela<T>(DataConnection db, string dbName = null) where T : class
        {
            // On SQL Server every table gets the nolock hint; on HANA no hint is added. With
            // dbName "X", HANA qualifies the table by schema X, while SQL Server qualifies it by
            // database X.
            if (string.IsNullOrWhiteSpace(dbName))
                return EhHana(db) ? db.GetTable<T>() : db.GetTable<T>().With("nolock");
            else
                return EhHana(db) ? db.GetTable<T>().SchemaName(dbName) : db.GetTable<T>().DatabaseName(dbName).With("nolock");

        }
        /// <summary>
        /// Case-sensitive substring test on the provider name, which the table-hint and naming
        /// choices above depend on.
        /// </summary>
        public bool EhHana(DataConnection db) => db.DataProvider.Name.Contains("SapHana");
        
        /// <summary>
        /// Same result as ObterTodos.
        /// </summary>
        public List<TModelo> ObterTodas(string bancoDeDados) => ObterTodos(bancoDeDados);

        public List<TModelo> ObterTodos(string bancoDeDados) => ObterPor(bancoDeDados);
        protected List<TModelo> ObterPor(string bancoDeDados, Expression<Func<TModelo, bool>> predicate = null)
        {
            return ExecutarComTabela(bancoDeDados, tabela =>
            {
                // A null predicate returns every row of the table.
                IQueryable<TModelo> retorno = predicate != null ? tabela.Where(predicate) : tabela;
                return retorno.ToList();
            });
        }
        protected TModelo ObterSimplesPor(string bancoDeDados, Expression<Func<TModelo, bool>> predicate = null)
        {
            return ExecutarComTabela(bancoDeDados, tabela =>
            {
                IQueryable<TModelo> retorno = predicate != null ? tabela.Where(predicate) : tabela;
                // Returns null when no row matches.
                return retorno.FirstOrDefault();
            });
        }

        public void Incluir(string bancoDeDados, params TModelo[] modelos)
        {
            Executar(bancoDeDados, (db) =>
            {
                foreach (var modelo in modelos)
                {
                    db.Insert(modelo);
                }
                // The return value only satisfies the delegate; Incluir itself returns nothing.
                return default(TModelo);
            });
        }
        /// <summary>
        /// All models go to BulkCopy in one call, instead of one Insert per model as in Incluir.
        /// </summary>
        public void IncluirBook(string bancoDeDados, params TModelo[] modelos) => Executar(bancoDeDados, (db) => { db.BulkCopy(modelos); return default(TModelo); });
        /// <summary>
        /// Returns the identity value the database generated, boxed as object.
        /// </summary>
        public object IncluirComIdentity(string bancoDeDados, TModelo modelo) => Executar(bancoDeDados, (banco) => banco.InsertWithIdentity(modelo));

        public void Atualizar(string bancoDeDados, params TModelo[] modelos)
        {
            Executar(bancoDeDados, (db) =>
            {
                foreach (var modelo in modelos)
                {
                    db.Update(modelo);
                }

                return default(TModelo);
            });
        }
        public void Remover(string bancoDeDados, params TModelo[] modelos)
        {
            Executar(bancoDeDados, (db) =>
            {
                foreach (var modelo in modelos)
                {
                    db.Delete(modelo);
                }
                return default(TModelo);
            });
        }
        protected void Remover(string bancoDeDados, Expression<Func<TModelo, bool>> predicate)
        {
            // The delete is issued as a query from the predicate, without loading the rows first.
            ExecutarComTabela(bancoDeDados, table => table.Where(predicate).Delete());
        }
        private Expression<Func<TModelo, bool>> ObterExpressaoParaPropriedade(string propriedade, object valor)
        {
            // A null value, one whose ToString is empty, or an empty property name yields no
            // filter (null).
            if (string.IsNullOrEmpty(valor?.ToString()) || string.IsNullOrEmpty(propriedade))
                return null;

            return propriedade.ObterExpressaoDinamicaQueContenha<TModelo>(valor);
        }

        /// <summary>
        /// An empty list, or one where every item is skipped, also yields null.
        /// </summary>
        private Expression<Func<TModelo, bool>> ObterExpressaoParaCondicao(List<CondicaoListaDeSelecao> condicaoLista)
        {
            if (condicaoLista == null)
                return null;

            Expression<Func<TModelo, bool>> denpendenciaExpressao = null;
            foreach (var item in condicaoLista)
            {
                // Items whose Filtros list has entries take no part in the expression.
                if(((List<object>)item.Filtros).Any())
                    continue;

                // IgualA builds an equality test; any other operation builds a contains test.
                var parametroExpression = item.Operacao == CondicaoOperacaoEnum.IgualA 
                    ? item.Propriedade.ObterExpressaoDinamicaDeIgualdade<TModelo>(item.ValorDaPropriedade) 
                    : item.Propriedade.ObterExpressaoDinamicaQueContenha<TModelo>(item.ValorDaPropriedade);

                if (denpendenciaExpressao == null)
                {
                    denpendenciaExpressao = parametroExpression;
                    continue;
                }
                // Each condition is folded onto the accumulated expression with its own
                // CriterioConsulta, so the first item's criterion is never used. For items A(And),
                // B(Or), C(And) the result is (A or B) and C.
                denpendenciaExpressao = item.CriterioConsulta == CriterioConsultaEnum.Or 
                    ? denpendenciaExpressao.CombinarComAClausulaOr(parametroExpression) 
                    : denpendenciaExpressao.CombinarComAClausulaAnd(parametroExpression);
            }

            return denpendenciaExpressao;
        }

        protected Expression<Func<TModelo, bool>> ObterExpressao(string propriedade, object valor, List<CondicaoListaDeSelecao> condicaoLista)
        {
             Expression<Func<TModelo, bool>> propriedadeExpression = ObterExpressaoParaPropriedade(propriedade, valor);
             Expression<Func<TModelo, bool>> condicaoExpressao = ObterExpressaoParaCondicao(condicaoLista);

            // When both parts exist they are ANDed. When only one exists it is returned as is.
            // When neither exists the result is null, which ObterPor treats as no filter.
            if (propriedadeExpression != null && condicaoExpressao != null)
                return propriedadeExpression.CombinarComAClausulaAnd(condicaoExpressao);
             
            return propriedadeExpression ?? condicaoExpressao;
        }
    }
}
