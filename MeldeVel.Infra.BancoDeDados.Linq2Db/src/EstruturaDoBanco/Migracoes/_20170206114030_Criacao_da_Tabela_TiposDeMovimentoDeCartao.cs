/*
 * Creates the card-movement-type lookup table (integer primary key Codigo, 60-character Descricao)
 * and seeds it with nine fixed rows, while Down drops the table along with those rows. Up and Down
 * share one prefixed table name, so both act on the same table.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170206114030, "Criação da Tabela TiposDeMovimentoDeCartao")]
    public class _20170206114030_Criacao_da_tabela_TiposDeMovimentoDeCartao : Migration
    {
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(60);

            foreach (var tipoDeMovimentoDeCartao in ObterListaDeTipoDeMovimentoDeCartao())
            {
                // Each dictionary entry becomes one row, key as Codigo and value as Descricao;
                // these inserts are queued after Create.Table, so the table exists when they run.
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = tipoDeMovimentoDeCartao.Key, Descricao = tipoDeMovimentoDeCartao.Value });
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        private Dictionary<int, string> ObterListaDeTipoDeMovimentoDeCartao()
        {
            return new Dictionary<int, string>()
            {
                { 1, "Venda" },
                { 2, "Reagendamento" },
                { 3, "Ajuste a Crédito" },
                { 4, "Ajuste a Débito" },
                { 5, "Ajuste Aluguel" },
                { 6, "Cancelamento" },
                { 7, "Charge Back" },
                { 8, "Antecipação" },
                { 9, "Liquidação" }
            };
        }

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeMovimentoDeCartao");
    }
}
