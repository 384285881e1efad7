/*
 * Adds a nullable RefreshTokenApi column to the prefixed ContratoDePagamento table when the
 * migration runs up, and drops it on rollback. Up and Down both use the table name held in one
 * field.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221013081935L,
        "Criacao de Campo [RefreshTokenApi] na Tabela ContratoDePagamento")]
    public class _20221013081935_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // AsAnsiString stores non-Unicode text of up to 4000 characters. Nullable lets the
            // column be added to a table that already holds rows.
            Create.Column("RefreshTokenApi")
                .OnTable(_nomeDaTabela)
                .AsAnsiString(4000)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("RefreshTokenApi").FromTable(_nomeDaTabela);
        }
    }
}
