/*
 * Adds two nullable text columns to the MotivosDeAjusteDaOperadora table,
 * ContaContabilContraPartida at 50 characters and ContaContabilContraPartidaNome at 100, and Down
 * drops them again.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211221105801, "Criação dos Campos [ContaContabil, ContaContabilNome] na Tabela MotivosDeAjusteDaOperadora")]
    public class _20211221105801_Criacao_de_Campo_na_Tabela_MotivosDeAjusteDaOperadora : Migration
    {
        readonly string _nomeDaTabela = Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MotivosDeAjusteDaOperadora");

        public override void Up()
        {
            // Both columns are nullable, so existing rows need no value. Down must list these same
            // names to undo the change.
            Create.Column("ContaContabilContraPartida").OnTable(_nomeDaTabela).AsString(50).Nullable();
            Create.Column("ContaContabilContraPartidaNome").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContaContabilContraPartida").FromTable(_nomeDaTabela);
            Delete.Column("ContaContabilContraPartidaNome").FromTable(_nomeDaTabela);
        }
    }
}
