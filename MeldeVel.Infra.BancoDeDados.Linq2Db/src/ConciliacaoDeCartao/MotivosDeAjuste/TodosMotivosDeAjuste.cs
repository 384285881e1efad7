/*
 * Reads and writes adjustment reasons in a per-company table. Each reason is identified by
 * consolidator code, operator code and its own code. Every method passes the logged-in company's
 * database to the base repository helpers. The list-based write methods turn their lists into
 * arrays for the batch overloads.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.MotivosDeAjuste
{
    public class TodosMotivosDeAjuste : Repositorio<MotivoDeAjusteDaOperadora>, ITodosMotivosDeAjuste
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabelaDeMotivosDeAjusteDeOperadora = PrefixoDeTabela("MotivosDeAjusteDaOperadora");

        public TodosMotivosDeAjuste(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Id is mapped as the primary key and an identity, so the database generates it on
            // insert.
            fluentMappingBuilder.Entity<MotivoDeAjusteDaOperadora>()
                .HasTableName(_nomeDaTabelaDeMotivosDeAjusteDeOperadora)
                .Property(m => m.Id)
                .IsPrimaryKey(-1)
                .IsIdentity();
        }


        public MotivoDeAjusteDaOperadora ObterPor(string id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, m => m.Id == id);
        }

        /// <summary>
        /// All three codes must match. This narrows the lookup to a single consolidator, operator
        /// and reason code.
        /// </summary>
        public MotivoDeAjusteDaOperadora ObterPor(string consolidadorCodigo, string codigoDaOperadora, string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, m => m.ConsolidadorCodigo == consolidadorCodigo && m.OperadoraCodigo == codigoDaOperadora && m.Codigo == codigo);
        }

        public List<MotivoDeAjusteDaOperadora> ObterPorConsolidador(string consolidadorCodigo)
        {
            return ObterPor(_empresaLogada.CompanyDb, m => m.ConsolidadorCodigo == consolidadorCodigo);
        }

        /// <summary>
        /// Returns every reason for one operator under the given consolidator.
        /// </summary>
        public List<MotivoDeAjusteDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb, m => m.ConsolidadorCodigo == consolidadorCodigo && m.OperadoraCodigo == codigoDaOperadora);
        }

        public List<MotivoDeAjusteDaOperadora> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public List<KeyValuePair<string, string>> ObterTodosChavesEValores(string consolidadorCodigo, string codigoDaOperadora)
        {
            // Builds a code-to-description dictionary from the filtered rows, then flattens it
            // into pairs. ToDictionary throws ArgumentException when two reasons for the same
            // consolidator and operator share a Codigo, and ArgumentNullException on a null
            // Codigo.
            return ObterPor(_empresaLogada.CompanyDb, m => m.ConsolidadorCodigo == consolidadorCodigo && m.OperadoraCodigo == codigoDaOperadora).ToDictionary(x => x.Codigo, x => x.Descricao).ToList();
        }

        public void Incluir(List<MotivoDeAjusteDaOperadora> motivosDeAjuste)
        {
            // The list is copied to an array to reach the base batch overload, which inserts every
            // element in one call.
            Incluir(_empresaLogada.CompanyDb, motivosDeAjuste.ToArray());
        }

        public void Atualizar(List<MotivoDeAjusteDaOperadora> motivosDeAjuste)
        {
            // Each element is updated through the base batch overload, matched by its mapped
            // primary key.
            Atualizar(_empresaLogada.CompanyDb, motivosDeAjuste.ToArray());
        }

        public void Remover(List<MotivoDeAjusteDaOperadora> motivosDeAjuste)
        {
            // Each element is removed through the base batch overload, matched by its primary key.
            Remover(_empresaLogada.CompanyDb, motivosDeAjuste.ToArray());
        }

        public List<MotivoDeAjusteDaOperadora> ObterPorConsolidador(List<string> consolidadorCodigos)
        {
            // Contains on the captured list is translated by LINQ to DB into an IN condition over
            // the given consolidator codes.
            return ObterPor(_empresaLogada.CompanyDb, m => consolidadorCodigos.Contains(m.ConsolidadorCodigo));
        }
    }
}
