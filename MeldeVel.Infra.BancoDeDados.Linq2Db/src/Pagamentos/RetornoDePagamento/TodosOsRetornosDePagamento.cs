/*
 * Repository for payment-order return records. Every operation runs against the database of the
 * logged-in company through the base class's Executar helpers. DefinirExtrutura maps the entity to
 * a prefixed table name, maps StatusId to the Status column and ignores three properties. ObterPor
 * lets callers pass any number of filter objects, whose predicates are joined with AND into one
 * query.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.RetornoDePagamento
{
    public class TodosOsRetornosDePagamento : Repositorio<RetornoDeOrdemDePagamento>, ITodosOsRetornoDePagamento
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name is built with the shared prefix helper once for each instance.
        /// </summary>
        private readonly string _nomeDaTabelaDeRetornoDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");

        public TodosOsRetornosDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Codigo is mapped as an identity primary key, which is what lets Incluir get back the key
        /// the database generated. StatusEnum, ContratoDescricao and StatusDescricao are ignored,
        /// so they are neither read nor written.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<RetornoDeOrdemDePagamento>()
                .HasTableName(_nomeDaTabelaDeRetornoDeOrdemDePagamento)

                .Ignore(r => r.StatusEnum)
                .Ignore(r => r.ContratoDescricao)
                .Ignore(r => r.StatusDescricao)

                .Property(r => r.Codigo).HasColumnName(nameof(RetornoDeOrdemDePagamento.Codigo)).IsPrimaryKey().IsIdentity()
                .Property(r => r.StatusId).HasColumnName("Status")
                ;
        }

        public List<RetornoDeOrdemDePagamento> ObterTodosPorCodigoDoContrato(int codigoDoContrato)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                return tabela.Where(r => r.CodigoDoContrato == codigoDoContrato).ToList();
            });
        }

        /// <summary>
        /// The enum is cast to int so that it compares with the stored StatusId; only the rows of
        /// that one contract with that one status are returned.
        /// </summary>
        public List<RetornoDeOrdemDePagamento> ObterTodasPorStatus(int codigoDoContrato, StatusDoRetornoDeOrdemDePagamento tiposDeStatus)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                return tabela.Where(r => r.CodigoDoContrato == codigoDoContrato && r.StatusId == (int)tiposDeStatus).ToList();
            });
        }

        public List<RetornoDeOrdemDePagamento> ObterTodos()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                return tabela.ToList();
            });
        }

        public RetornoDeOrdemDePagamento ObterPeloCodigo(int? codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                // Returns null when no row has the given code.
                return tabela.FirstOrDefault(r => r.Codigo == codigo);
            });
        }

        public int Incluir(RetornoDeOrdemDePagamento ordemDePagamento)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // InsertWithIdentity returns the generated key as an object, which is then
                // converted to int for the caller.
                var res = db.InsertWithIdentity(ordemDePagamento);
                return Convert.ToInt32(res);
            });
        }

        /// <summary>
        /// Deletes every row whose code is in the array, in a single delete statement, so an empty
        /// array deletes nothing. The lambda returns null only because the helper expects a result.
        /// </summary>
        public void Remover(int[] codigos)
        {
            ExecutarComTabela<RetornoDeOrdemDePagamento>(_empresaLogada.CompanyDb, tabela =>
            {
                tabela
                 .Where(r => codigos.Contains(r.Codigo))
                 .Delete();
                return null;
            });
        }

        public void Atualizar(RetornoDeOrdemDePagamento ordemDePagamento)
        {
            Executar<RetornoDeOrdemDePagamento>(_empresaLogada.CompanyDb, db =>
            {
                // The entity mapping is built onto this connection's mapping schema before the
                // base Atualizar overload is called for the company database with a one-element
                // array.
                var mapFluent = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(mapFluent); mapFluent.Build();

                Atualizar(_empresaLogada.CompanyDb, new[] { ordemDePagamento });
                return null;
            });
        }

        public bool ExisteRetornoComNomeDeArquivoECodigoDeContrato(int codigoDeContrato, string nomeDoArquivo, DateTime dataArquivo)
        {
            // Formatting the date as yyyyMM and parsing it gives year times 100 plus month, so any
            // day in the seventh month of year Y maps to Y*100+7, matching how AnoMesArquivo is
            // compared.
            int anoMesArquivo = Convert.ToInt32(dataArquivo.ToString("yyyyMM"));
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                var qtd = tabela.Count(r => r.CodigoDoContrato == codigoDeContrato
                && r.Descricao == nomeDoArquivo
                && r.AnoMesArquivo == anoMesArquivo);
                return qtd > 0;
            });
        }

        /// <summary>
        /// The predicate is built before the database is touched. When no filters are passed, or
        /// every filter returns null, the whole table is returned.
        /// </summary>
        public List<RetornoDeOrdemDePagamento> ObterPor(params IFiltraRetornoDeOrdemDePagamento[] filtros)
        {
            var todosOsFiltros = MontaExpressaoDeFiltroParaBoleto(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                return todosOsFiltros == null
                    ? tabela.ToList()
                    : tabela.Where(todosOsFiltros).ToList();
            });
        }

        /// <summary>
        /// Filters that return null are skipped, and the rest are joined with AND in the order
        /// given. For example, a contract filter, a date filter with no bounds and a status filter
        /// give "contract AND status".
        /// </summary>
        private static Expression<Func<RetornoDeOrdemDePagamento, bool>> MontaExpressaoDeFiltroParaBoleto(params IFiltraRetornoDeOrdemDePagamento[] filtros)
        {
            Expression<Func<RetornoDeOrdemDePagamento, bool>> expressaoFinal = null;
            foreach (var filtro in filtros)
            {
                var expressaoDoFiltro = filtro.ObterExpressaoLambdaParaFiltro();
                if (expressaoDoFiltro == null) continue;

                expressaoFinal = expressaoFinal == null
                    ? expressaoDoFiltro
                    : expressaoFinal.CombinarComAClausulaAnd(expressaoDoFiltro);
            }
            return expressaoFinal;
        }

        /// <summary>
        /// Same check as ExisteRetornoComNomeDeArquivoECodigoDeContrato, but the stored file hash
        /// must match as well.
        /// </summary>
        public bool ExisteRetornoComMesmoHashECodigoDeContrato(int codigoDeContrato, string nomeDoArquivo, DateTime dataArquivo, string hashArquivo)
        {
            int anoMesArquivo = Convert.ToInt32(dataArquivo.ToString("yyyyMM"));
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var tabela = ObterTabela<RetornoDeOrdemDePagamento>(db);
                var qtd = tabela.Count(r => r.CodigoDoContrato == codigoDeContrato
                && r.Descricao == nomeDoArquivo
                && r.AnoMesArquivo == anoMesArquivo
                && r.HashArquivo == hashArquivo);
                return qtd > 0;
            });
        }
    }
}
