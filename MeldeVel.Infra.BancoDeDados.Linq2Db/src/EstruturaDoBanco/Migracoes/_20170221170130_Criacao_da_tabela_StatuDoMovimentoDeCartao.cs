/*
 * Creates a lookup table for card movement statuses and seeds it with three rows, codes 0 to 2.
 * Down drops the whole table, and the seeded rows go with it. The table name goes through
 * ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela once, in a field, so Up and Down use the same
 * name.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170221170130, "Criação da Tabela StatuDoMovimentoDeCartao")]
    public class _20170221170130_Criacao_da_tabela_StatuDoMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDoMovimentoDeCartao");

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(60);

            // Each anonymous object's property names, Codigo and Descricao, match the column
            // names; this is how the values reach the right columns. For example, the entry (1,
            // "Aprovado") becomes Codigo 1 and Descricao "Aprovado".
            foreach (var item in ObterListaDeStatusDaImportacaoDeMovimentoDeCartao())
            {
                var insertPaisItems = new { Codigo = item.Key, Descricao = item.Value };
                Insert.IntoTable(_nomeDaTabela).Row(insertPaisItems);
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        private Dictionary<int, string> ObterListaDeStatusDaImportacaoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>
            {
               { 0, "Aberto" },
               { 1, "Aprovado" },
               { 2, "Processado" }
            };
        }
    }
}
