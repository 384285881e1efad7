/*
 * Adds a nullable Observacao column of up to 200 characters to the transfer-between-accounts
 * table, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
        version: 20181207133401,
        description: "Criacao de Campo na Tabela TransferenciaEntreConta"
    )]
    public class _20181207133401_Criacao_de_Campo_na_Tabela_TransferenciaEntreContas : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            // The column is nullable with no default, so transfers already stored have no note.
            Create.Column("Observacao").OnTable(_nomeDaTabela).AsString(200).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Observacao").FromTable(_nomeDaTabela);
        }
    }
}
