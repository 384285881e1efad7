/*
 * Lookup repository for the types of multiple occurrences, mapping MultiplaOcorrencia to a
 * prefixed table keyed by Codigo. It reads only, and exposes the rows as short code and
 * description pairs for the logged company's database.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ConfiguracoesDeBancos
{
    public class TodosOsTiposDeMultiplasOcorrencias : Repositorio<MultiplaOcorrencia>, ITodosOsTiposMultiplasOcorrencias
    {
        private readonly IEmpresaLogada _empresaLogada;
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MultiplasOcorrencias");

        public TodosOsTiposDeMultiplasOcorrencias(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<MultiplaOcorrencia>()
             .HasTableName(_nomeDaTabela)
             .Property(c => c.Codigo).HasColumnName(nameof(MultiplaOcorrencia.Codigo)).IsPrimaryKey()
             .Property(c => c.Descricao).HasColumnName(nameof(MultiplaOcorrencia.Descricao));
        }

        /// <summary>
        /// Convert.ToInt16 throws for codes outside the short range, for example 40000.
        /// ToDictionary throws if two codes convert to the same short. The dictionary is then
        /// turned into a list of its pairs.
        /// </summary>
        public List<KeyValuePair<short, string>> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb).ToDictionary(c => System.Convert.ToInt16(c.Codigo), c => c.Descricao).ToList();
        }
    }
}
