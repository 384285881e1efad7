/*
 * Stores and queries bank-statement processing records in the logged-in company's database,
 * passing _empresaLogada.CompanyDb to the inherited repository helpers on each call. Lookup by id,
 * insert, update and removal go straight to the base class. The filtered lookup folds the filters'
 * lambdas into one AND expression. When an account filter is present, it also keeps only records
 * that have at least one statement line whose account matches. Two existence checks detect an
 * already processed file by bank, file name and statement date, and one of them also checks the
 * file hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento;
using MeldeVel.Dominio.ConciliacaoBancaria.Processamento.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos.Filtros;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Processamentos
{
    public class TodosOsExtratoProcessamento : Repositorio<ExtratoProcessamento>, ITodosOsExtratoProcessamento
    {
        /// <summary>
        /// Supplies the company database key; it is read again on every call rather than stored.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsExtratoProcessamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public ExtratoProcessamento ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }

        public List<ExtratoProcessamento> ObterPor(params IFiltraExtratoProcessamento[] filtros)
        {
            // Built before the query runs; it is null when no filter yields a lambda, and then the
            // final Where is skipped.
            var todosOsFiltros = MontaExpressaoDeFiltroParaConciliacao(filtros);

            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = from proc in ObterTabela<ExtratoProcessamento>(db)
                            select proc;

                // Matches the exact runtime type, so a subclass of
                // FiltraExtratoProcessamentoPorContaBancaria would not be picked up; only the
                // first match is used.
                var filtroPorConta = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltraExtratoProcessamentoPorContaBancaria)) as
                    IFiltraExtratoProcessamentoPorContaBancaria;

                var queryLinha = ObterTabela<ExtratoProcessamentoLinha>(db);

                // Without an account filter, linhas is the constant 1, so the later linhas > 0
                // keeps every record. With one, linhas counts this record's lines whose account,
                // with hyphens removed, contains the filter value or is contained in it. For
                // example, Conta "1234-5" becomes "12345", which matches the filters "345" and
                // "0012345". The filter value itself keeps any hyphens.
                var consulta = filtroPorConta == null
                    ? query.Select(prc =>
                        new
                        {
                            prc.Id,
                            prc.BancoCodigo,
                            prc.DataExtrato,
                            prc.DataDeCriacao,
                            prc.Descricao,
                            prc.UsuarioProcesso,
                            prc.Status,
                            prc.ErroDeProcessamento,
                            prc.NrTentativaProcessamento,
                            prc.DataArquivo,
                            prc.HashArquivo,
                            prc.SaldoInicial,
                            linhas = 1
                        })
                    : query.Select(prc =>
                        new
                        {
                            prc.Id,
                            prc.BancoCodigo,
                            prc.DataExtrato,
                            prc.DataDeCriacao,
                            prc.Descricao,
                            prc.UsuarioProcesso,
                            prc.Status,
                            prc.ErroDeProcessamento,
                            prc.NrTentativaProcessamento,
                            prc.DataArquivo,
                            prc.HashArquivo,
                            prc.SaldoInicial,

                            linhas = queryLinha.Count(x =>
                                x.ProcessamentoId == prc.Id &&
                                (x.Conta.Replace("-", "")
                                     .Contains(filtroPorConta.ContaBancaria)
                                 || filtroPorConta.ContaBancaria.Contains(
                                     x.Conta.Replace("-", "")))
                            )
                        });

                // Rebuilds the entity without linhas, so the combined filter expression can be
                // applied to the projected rows. Properties not listed here keep their default
                // values.
                query = consulta
                    .Where(x => x.linhas > 0)
                    .Select(qr => new ExtratoProcessamento
                    {
                        Id = qr.Id,
                        Descricao = qr.Descricao,
                        Status = qr.Status,
                        BancoCodigo = qr.BancoCodigo,
                        DataArquivo = qr.DataArquivo,
                        DataExtrato = qr.DataExtrato,
                        DataDeCriacao = qr.DataDeCriacao,
                        HashArquivo = qr.HashArquivo,
                        SaldoInicial = qr.SaldoInicial,
                        UsuarioProcesso = qr.UsuarioProcesso,
                        ErroDeProcessamento = qr.ErroDeProcessamento,
                        NrTentativaProcessamento = qr.NrTentativaProcessamento,
                    });

                // ToList runs inside Executar, so the query executes while the database context is
                // still open.
                return todosOsFiltros != null ? query.Where(todosOsFiltros).ToList() : query.ToList();
            });
        }

        /// <summary>
        /// Joins the non-null lambdas with AND in array order; filters A, null, B give A AND B. An
        /// empty array, or filters that all return null, give null.
        /// </summary>
        private static Expression<Func<ExtratoProcessamento, bool>> MontaExpressaoDeFiltroParaConciliacao(
            params IFiltraExtratoProcessamento[] filtros)
        {
            Expression<Func<ExtratoProcessamento, bool>> todosOsFiltros = null;

            foreach (var filtro in filtros)
            {
                var extrato = filtro.ObterExpressaoLambdaParaFiltro();

                if (extrato != null)
                    todosOsFiltros = todosOsFiltros != null ? todosOsFiltros.CombinarComAClausulaAnd(extrato) : extrato;
            }

            return todosOsFiltros;
        }

        public int Incluir(ExtratoProcessamento extratoMovimento)
        {
            // The identity returned by the insert is converted to int; Convert.ToInt32 throws
            // OverflowException if the value exceeds the int range.
            var retorno = IncluirComIdentity(_empresaLogada.CompanyDb, extratoMovimento);
            return Convert.ToInt32(retorno);
        }


        public void Atualizar(params ExtratoProcessamento[] extratoMovimento)
        {
            Atualizar(_empresaLogada.CompanyDb, extratoMovimento);
        }

        public void Remover(params ExtratoProcessamento[] extratoMovimento)
        {
            Remover(_empresaLogada.CompanyDb, extratoMovimento);
        }

        public bool ExisteProcessamentoDeExtratoParaOArquivoEBanco(string banco, string nomeDoArquivo,
            DateTime dataArquivo)
        {
            // Compares DataExtrato with the date part of dataArquivo, so its time of day is
            // ignored; a stored DataExtrato that carries a time will not match. The file name is
            // compared against Descricao.
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var extrato = ObterTabela<ExtratoProcessamento>(db)
                    .FirstOrDefault(s => s.BancoCodigo == banco && s.Descricao == nomeDoArquivo &&
                                         s.DataExtrato == dataArquivo.Date);

                return extrato != null;
            });
        }

        public bool ExisteProcessamentoDeExtratoParaOArquivoEBanco(string banco, string nomeDoArquivo,
            DateTime dataArquivo, string hashArquivo)
        {
            // Same match as the previous overload plus an equal HashArquivo. A file with the same
            // name and date but different contents gives false here.
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var extrato = ObterTabela<ExtratoProcessamento>(db)
                    .FirstOrDefault(s => s.BancoCodigo == banco && s.Descricao == nomeDoArquivo &&
                                         s.DataExtrato == dataArquivo.Date && s.HashArquivo == hashArquivo);

                return extrato != null;
            });
        }
    }
}
