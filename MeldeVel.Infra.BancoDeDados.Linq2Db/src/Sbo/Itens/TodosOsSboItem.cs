/*
 * Reads item rows (code, name and group code) through a Linq2Db mapping onto table OITM and serves
 * them to selection lists. Both lookup methods take an optional database name. When it is null,
 * they fall back to the database of the logged local company, so callers pass one only to query
 * another company.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Itens;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Itens
{
    public class TodosOsSboItem : Repositorio<SboItem>, ITodasListaDeSelecao<Dominio.Sbo.Itens.SboItem>, ITodosOsSboItem
    {
        private readonly IEmpresaLocalLogada _empresaLocalLogada;

        public TodosOsSboItem(IControleDeTransacao controleDeTransacao, IEmpresaLocalLogada empresaLocalLogada) :
            base(controleDeTransacao)
        {
            _empresaLocalLogada = empresaLocalLogada;
        }

        /// <summary>
        /// Maps SboItem's Codigo, Nome and GrupoCodigo onto the OITM columns ItemCode, ItemName and
        /// ItmsGrpCod; no primary key is declared here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<Dominio.Sbo.Itens.SboItem>()
                .HasTableName("OITM")
                .Property(p => p.Codigo).HasColumnName("ItemCode")
                .Property(p => p.Nome).HasColumnName("ItemName")
                .Property(p => p.GrupoCodigo).HasColumnName("ItmsGrpCod");
        }

        public List<SboItem> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // The base class builds the search expression from the field name, the value and any
            // extra conditions before the database is chosen.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);
            var bancoDeDadosLocal = bancoDeDados ?? _empresaLocalLogada.BancoDeDados;
            return ObterPor(bancoDeDadosLocal, expressao);
        }

        public List<SboItem> ObterTodosPor(string bancoDeDados = null)
        {
            return ObterTodos(bancoDeDados ?? _empresaLocalLogada.BancoDeDados);
        }
    }
}
