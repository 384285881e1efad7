/*
 * Adds a 30-character NumeroSerieTerminal column to the card-movements table, the same width as on
 * the import lines, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181204103344,
        description: "Criaçõa de Campo [NumeroSerieTerminal] na Tabela MovimentosDeCartao"
    )]
    public class _20181204103344_Criacao_de_Campo_na_Tabela_MovimentosDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            // The column is nullable with no default, so existing movements are left empty in it.
            Create.Column("NumeroSerieTerminal").OnTable(_nomeDaTabela).AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete.Column("NumeroSerieTerminal").FromTable(_nomeDaTabela);
        }
    }
}
