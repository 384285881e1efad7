/*
 * Adds a nullable HashDoArquivo column of up to 500 characters to the DDA table, and Down drops
 * it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231020161601, "Criacao do Campo [hashDoArquivo] na Tabela DDA")]
    public class _20231020161601_Criacao_de_Campo_na_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("DDA");

        public override void Up()
        {
            // The column is nullable, so rows present before the migration get null.
            Create.Column("HashDoArquivo").OnTable(_nomeDaTabela).AsString(500).Nullable();
        }

        public override void Down()
        {
            Delete.Column("HashDoArquivo").FromTable(_nomeDaTabela);
        }
    }
}
