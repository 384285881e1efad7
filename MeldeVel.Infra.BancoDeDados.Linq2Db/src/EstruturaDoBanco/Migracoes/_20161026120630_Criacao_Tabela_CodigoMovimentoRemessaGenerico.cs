/*
 * Creates the CodigoMovimentoRemessaGenerico table and seeds it with three movement codes, 0, 1
 * and 2, each with a description. Down drops the table together with those rows.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20161026120630, "Criação da Tabela [CodigoDeMovimentoRemessaGenerico]")]
    public class _20161026120630_Criacao_Tabela_CodigoMovimentoRemessaGenerico : Migration
    {
        private readonly string _nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("CodigoMovimentoRemessaGenerico");

        /// <summary>
        /// Each key is written as Codigo and each value as Descricao.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeCodigoDeMovimentoDeRemessa = new Dictionary<int, string>
        {
            {0, "Autoriza Agendamento"},
            {1, "Desautoriza Agendamento"},
            {2, "Efetuar Alegação"}
        };

        public override void Up()
        {

            // Codigo is a primary key but not an identity, so the seed rows supply their own
            // codes, starting at 0.
            Create.Table(_nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(100);

            // The seed loop runs once per dictionary entry, three inserts in all.
            foreach (var item in _listaDeCodigoDeMovimentoDeRemessa)
            {
                Insert.IntoTable(_nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico)
                    .Row(new { Codigo = item.Key, Descricao = item.Value });
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico);
        }
    }
}
