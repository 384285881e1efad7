/*
 * Repository for bank settings that maps ConfiguracaoDeBanco onto its table with the linq2db
 * fluent builder. It forwards each read or write to the inherited Repositorio methods. Every call
 * reads _empresaLogada.CompanyDb when it runs, so all work targets the logged company's database.
 * CodigoDoBanco is the only primary key, so lookups, updates and removals are keyed by bank code
 * alone.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos
{
    public class TodasAsConfiguracaoesDeBancos : Repositorio<ConfiguracaoDeBanco>, ITodasAsConfiguracaoesDeBancos
    {
        private readonly IEmpresaLogada _empresaLogada;
       
        /// <summary>
        /// The name is computed once per instance and passed to HasTableName below.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConfiguracaoDeBanco");

        public TodasAsConfiguracaoesDeBancos(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Override of the inherited mapping hook, which builds the column mapping for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Ignored properties get no column, so Finalidades, FoiEditado, Ocorrencias and
            // BancoDescricao are neither read nor written here. MultiplasOcorrencias is the one
            // property whose column name is a literal rather than nameof, so renaming that
            // property must not change the string.
            fluentMappingBuilder.Entity<ConfiguracaoDeBanco>()
             .HasTableName(_nomeDaTabela)
             .Ignore(c => c.Finalidades)
             .Ignore(c => c.FoiEditado)
             .Ignore(c => c.Ocorrencias)
             .Ignore(c => c.BancoDescricao)
             .Property(c => c.CodigoDoBanco).HasColumnName(nameof(ConfiguracaoDeBanco.CodigoDoBanco)).IsPrimaryKey()
             .Property(c => c.ValorMaximoDoDoc).HasColumnName(nameof(ConfiguracaoDeBanco.ValorMaximoDoDoc))
             .Property(c => c.ValorMinimoDoTed).HasColumnName(nameof(ConfiguracaoDeBanco.ValorMinimoDoTed))
             .Property(c => c.FinalidadeDocOuTed).HasColumnName(nameof(ConfiguracaoDeBanco.FinalidadeDocOuTed))
            .Property(c => c.MultiplasOcorrencias).HasColumnName("CodigoDeMultiplasOcorrencias");

        }

        public List<ConfiguracaoDeBanco> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        /// <summary>
        /// The Contains over the given codes becomes a filter on CodigoDoBanco, returning only the
        /// settings whose bank code is in the list.
        /// </summary>
        public List<ConfiguracaoDeBanco> ObterTodosPorBancos(List<string> bancoCodigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var a = ObterTabela(db).Where(x => bancoCodigos.Contains(x.CodigoDoBanco));

                // ToList runs the query inside the callback, while db is in use, instead of
                // handing a deferred query to the caller.
                return a.ToList();
            });
        }

        /// <summary>
        /// Single-row lookup by the primary key.
        /// </summary>
        public ConfiguracaoDeBanco ObterPor(string codigoDoBanco)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.CodigoDoBanco == codigoDoBanco);
        }

        public void Remover(ConfiguracaoDeBanco configuracao)
        {
            Remover(_empresaLogada.CompanyDb, configuracao);
        }

        public void Incluir(ConfiguracaoDeBanco configuracao)
        {
            Incluir(_empresaLogada.CompanyDb, configuracao);
        }

        public void Atualizar(ConfiguracaoDeBanco configuracao)
        {
            Atualizar(_empresaLogada.CompanyDb, configuracao);
        }
    }
}
