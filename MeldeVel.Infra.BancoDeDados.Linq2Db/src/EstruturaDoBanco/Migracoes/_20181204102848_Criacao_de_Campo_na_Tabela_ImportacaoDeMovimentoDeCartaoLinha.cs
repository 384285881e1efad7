/*
 * Adds a nullable NumeroSerieTerminal column of up to 30 characters to the card-movement import
 * line table, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181204102848,
        description: "Criação de Campo [NumeroSerieTerminal] na Tabela ImportacaoDeMovimentoDeCartaoLinha"
    )]
    public class _20181204102848_Criacao_de_Campo_na_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

        public override void Up()
        {
            // The column is nullable with no default, so rows already in the table simply get no
            // value.
            Create.Column("NumeroSerieTerminal").OnTable(_nomeDaTabela).AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete.Column("NumeroSerieTerminal").FromTable(_nomeDaTabela);
        }
    }
}
