/*
 * Inserts code 3, "Conciliação de Venda e Pagamento", into the prefixed TipoDeConciliacaoDeCartao
 * table. Down deletes the row matching both that code and that description.
 */
using System.Collections.Generic;
using System.Linq;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170830111430, "Atualização da Tabela TipoDeConciliacaoDeCartao")]
    public class _20170830111430_Atualizacao_Tabela_TipoDeConciliacaoDeCartao 
        : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeConciliacaoDeCartao");

        public override void Up()
        {
            foreach (var definicao in ObterListaDeConciliacaoDeCartao())
            {
                Insert.IntoTable(_nomeDaTabela)
                      .Row(new { Codigo = definicao.Key, Descricao = definicao.Value });
            }
        }

        public override void Down()
        {
            // Down reads the same list as Up, so both sides stay in step. Because the delete
            // matches on Codigo and Descricao together, a row whose text was later changed is
            // kept.
            foreach (var definicao in ObterListaDeConciliacaoDeCartao())
            {
                Delete.FromTable(_nomeDaTabela)
                      .Row(new { Codigo = definicao.Key, Descricao = definicao.Value });
            }
        }

        private List<KeyValuePair<int, string>> ObterListaDeConciliacaoDeCartao()
        {
            // Built as a dictionary and then turned into a list of pairs. Duplicate codes still
            // throw at construction, while callers only need to enumerate the result.
            return new Dictionary<int, string>()
            {
                {3, "Conciliação de Venda e Pagamento"}
            }.ToList();
        }
    }
}
