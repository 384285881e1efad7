/*
 * Loads the remittance movement codes, a Codigo/Descricao lookup table, for the logged company,
 * either as entities or as code-description pairs. The mapping declares both properties as columns
 * and Codigo as a non-identity primary key, so codes are taken from the table rather than
 * generated.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos
{
    public class TodosOsCodigosDeMovimentoDeRemessa : Repositorio<CodigoDeMovimentoDeRemessa>,  ITodosOsCodigosDeMovimentoDeRemessa
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "CodigoMovimentoRemessaGenerico".PrefixoDeTabela();

        public TodosOsCodigosDeMovimentoDeRemessa(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            this._empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<CodigoDeMovimentoDeRemessa>().HasTableName(this._nomeDaTabela)
                .HasColumn(c => c.Codigo)
                .HasColumn(c => c.Descricao)

                .Property<int>(c => c.Codigo).HasColumnName("Codigo").IsPrimaryKey()
                .Property<string>(c => c.Descricao).HasColumnName("Descricao");
        }

        public List<CodigoDeMovimentoDeRemessa> ObterTodos()
        {
            return this.ObterTodos(this._empresaLogada.CompanyDb);
        }

        public List<KeyValuePair<int, string>> ObterTodosChavesDeValores()
        {
            // ToDictionary throws on a repeated Codigo, and the primary key mapping keeps codes
            // unique; the dictionary is then turned into a list of pairs.
            return this.ObterTodos(this._empresaLogada.CompanyDb).ToDictionary(c => c.Codigo, c => c.Descricao).ToList();
        }
    }
}
