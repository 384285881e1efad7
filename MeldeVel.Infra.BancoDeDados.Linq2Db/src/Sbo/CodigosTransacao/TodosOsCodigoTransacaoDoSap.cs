/*
 * Reads transaction codes from table OTRC. It uses the database passed in or, when that is null,
 * the logged company's CompanyDb. ObterPor returns the first row whose Codigo equals the given
 * code, and ObterTodosPor returns every row. Both project rows to just Codigo and Descricao, so
 * other properties keep their defaults. DefinirExtrutura maps the entity to the same table with
 * Codigo as primary key.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CodigosTransacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CodigosTransacao
{
    public class TodosOsCodigoTransacaoDoSap : Repositorio<Dominio.Sbo.CodigosTransacao.CodigoTransacao>, ITodosOsCodigoTransacaoDoSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The mapping and both queries read this field, so they stay on the same table.
        /// </summary>
        private string _nomeDaTabela = "OTRC";

        public TodosOsCodigoTransacaoDoSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<Dominio.Sbo.CodigosTransacao.CodigoTransacao>()
                .HasTableName(_nomeDaTabela)
                .Property(x => x.Codigo).IsPrimaryKey();
        }

        /// <summary>
        /// The database name comes first and the code second. The match is applied after the
        /// projection, on the projected Codigo. When no row matches, FirstOrDefault yields the
        /// type's default rather than throwing.
        /// </summary>
        public Dominio.Sbo.CodigosTransacao.CodigoTransacao ObterPor(string bancoDeDados, string codigo)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb,
                            (db) => ObterTabela<Dominio.Sbo.CodigosTransacao.CodigoTransacao>(db)
                                    .TableName(_nomeDaTabela)
                                    .Select(trns => new Dominio.Sbo.CodigosTransacao.CodigoTransacao
                                    {
                                        Codigo = trns.Codigo,
                                        Descricao = trns.Descricao
                                    })
                                    .FirstOrDefault(p => p.Codigo == codigo));
        }

        /// <summary>
        /// There is no filter, so the whole table is loaded. ToList runs inside the callback, so
        /// the query executes before Executar returns.
        /// </summary>
        public List<Dominio.Sbo.CodigosTransacao.CodigoTransacao> ObterTodosPor(string bancoDeDados)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb,
                            (db) => ObterTabela<Dominio.Sbo.CodigosTransacao.CodigoTransacao>(db)
                                    .TableName(_nomeDaTabela)
                                    .Select(trns => new Dominio.Sbo.CodigosTransacao.CodigoTransacao
                                    {
                                        Codigo = trns.Codigo,
                                        Descricao = trns.Descricao
                                    }).ToList());
        }
    }
}
