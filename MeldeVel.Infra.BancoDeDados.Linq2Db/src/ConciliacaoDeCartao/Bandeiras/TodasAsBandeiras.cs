/*
 * Reads and writes card-brand records (BandeiraDaOperadora) through the inherited repository.
 * Every public method passes _empresaLogada.CompanyDb to a base-class call, so each query and
 * write runs against the logged-in company's database. DefinirExtrutura maps the entity to a
 * prefixed table and makes Id its identity primary key. Lookups filter on consolidator code,
 * operator code and brand code. The list-based write methods turn their lists into arrays for the
 * base calls.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Bandeiras
{
    public class TodasAsBandeiras : Repositorio<BandeiraDaOperadora>, ITodasAsBandeiras
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance by passing the base name through PrefixoDeTabela;
        /// DefinirExtrutura uses it as the mapped table name.
        /// </summary>
        private readonly string _nomeDaTabelaDeBandeirasDaOperadora = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BandeirasDaOperadora");

        public TodasAsBandeiras(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<BandeiraDaOperadora>()
                .HasTableName(_nomeDaTabelaDeBandeirasDaOperadora)
                .Property(c => c.Id).IsPrimaryKey().IsIdentity();
        }

        public BandeiraDaOperadora ObterPor(int id)
        {
            // Uses the base single-result lookup, so this returns one record, not a list.
            return ObterSimplesPor(_empresaLogada.CompanyDb, b => b.Id == id);
        }

        /// <summary>
        /// All three codes must match together, and the single-result base lookup is used, unlike
        /// ObterPorOperadora, which returns every brand for a consolidator and operator pair.
        /// </summary>
        public BandeiraDaOperadora ObterPor(string consolidadorCodigo, string operadora, string codigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb,
                b => b.ConsolidadorCodigo == consolidadorCodigo && b.OperadoraCodigo == operadora && b.Codigo == codigo);
        }

        public List<BandeiraDaOperadora> ObterPorOperadora(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb, b => b.ConsolidadorCodigo == consolidadorCodigo && b.OperadoraCodigo == codigoDaOperadora);
        }

        /// <summary>
        /// Turns the operator's brands into Codigo to Descricao pairs. ToDictionary throws
        /// ArgumentException if two brands share a Codigo: codes "01" and "02" give two pairs, but
        /// "01" twice fails.
        /// </summary>
        public List<KeyValuePair<string, string>> ObterTodasChavesEValores(string consolidadorCodigo, string codigoDaOperadora)
        {
            return ObterPor(_empresaLogada.CompanyDb, b => b.ConsolidadorCodigo == consolidadorCodigo && b.OperadoraCodigo == codigoDaOperadora)
                .ToDictionary(c => c.Codigo,  c => c.Descricao).ToList();
        }

        public void Incluir(List<BandeiraDaOperadora> bandeiras)
        {
            Incluir(_empresaLogada.CompanyDb, bandeiras.ToArray());
        }

        public void Remover(List<BandeiraDaOperadora> bandeiras)
        {
            Remover(_empresaLogada.CompanyDb, bandeiras.ToArray());
        }

        /// <summary>
        /// Filters on the consolidator code alone, so brands from every operator under that
        /// consolidator are returned.
        /// </summary>
        public List<BandeiraDaOperadora> ObterPorConsoliador(string consolidadorCodigo)
        {
            return ObterPor(_empresaLogada.CompanyDb, b => b.ConsolidadorCodigo == consolidadorCodigo);
        }

        public void Atualizar(List<BandeiraDaOperadora> bandeiras)
        {
            Atualizar(_empresaLogada.CompanyDb, bandeiras.ToArray());
        }

        public List<BandeiraDaOperadora> ObterTodas()
        {
            return ObterTodas(_empresaLogada.CompanyDb);
        }
    }
}
