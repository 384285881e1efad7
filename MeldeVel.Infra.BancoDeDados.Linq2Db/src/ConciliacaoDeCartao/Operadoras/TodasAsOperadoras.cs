/*
 * Reads and writes card operator records in the logged-in company's database, mapped to a prefixed
 * table keyed by code plus consolidator code. Every public method takes the database from the
 * injected logged-in company and hands off to base repository helpers. Atualizar instead sends one
 * targeted UPDATE per operator.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Operadoras
{
    public class TodasAsOperadoras : Repositorio<OperadoraDeCartao>, ITodasAsOperadoras
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabelaDeOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");

        public TodasAsOperadoras(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // The composite key (Codigo first, ConsolidadorCodigo second) lets the same operator
            // code appear under different consolidators.
            fluentMappingBuilder.Entity<OperadoraDeCartao>()
                .HasTableName(_nomeDaTabelaDeOperadoraDeCartao)
                .Property(p => p.Codigo).IsPrimaryKey(0)
                .Property(p => p.ConsolidadorCodigo).IsPrimaryKey(1);
        }

        public List<KeyValuePair<string, string>> ObterTodasChavesDeValores(string consolidadorCodigo)
        {
            // Codigo is unique within one consolidator, so ToDictionary does not hit duplicate
            // keys here; a consolidator with operators "01"/"Visa" and "02"/"Master" yields those
            // two code-to-name pairs.
            return Enumerable.ToList<KeyValuePair<string, string>>(Enumerable.ToDictionary(ObterPor(_empresaLogada.CompanyDb, c => c.ConsolidadorCodigo == consolidadorCodigo), c => c.Codigo, c => c.Nome));
        }

        public OperadoraDeCartao ObterPor(string consolidadorCodigo, string codigo)
        {
            // Matches on both key parts, so at most one row can qualify.
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.ConsolidadorCodigo == consolidadorCodigo && s.Codigo == codigo);
        }

        public void Incluir(List<OperadoraDeCartao> listaDeOperadoras)
        {
            Incluir(_empresaLogada.CompanyDb, listaDeOperadoras.ToArray());
        }

        public void Remover(List<OperadoraDeCartao> listaDeOperadoras)
        {
            Remover(_empresaLogada.CompanyDb, listaDeOperadoras.ToArray());
        }

        public List<OperadoraDeCartao> ObterTodasPor(string consolidadorCodigo)
        {
            return ObterPor(_empresaLogada.CompanyDb, o => o.ConsolidadorCodigo == consolidadorCodigo);
        }

        public List<OperadoraDeCartao> ObterTodas()
        {
            return ObterTodas(_empresaLogada.CompanyDb);
        }

        public void Atualizar(List<OperadoraDeCartao> listaDeOperadoras)
        {
            this.ExecutarComBancoETabela<OperadoraDeCartao>(_empresaLogada.CompanyDb, (db, table) =>
            {
                listaDeOperadoras.ForEach(b =>
                {
                    // Only Nome and CodigoExterno are overwritten, and the row is matched by both
                    // key parts; an item with no matching row changes nothing and raises no error.
                    table.Where(x => x.Codigo == b.Codigo && x.ConsolidadorCodigo == b.ConsolidadorCodigo).Update(x => new OperadoraDeCartao() { Nome = b.Nome, CodigoExterno=b.CodigoExterno });

                });
                // The callback must return a value; null is returned because the caller discards
                // it.
                return null;
            });
        }
    }
}
