/*
 * Adds a nullable integer column ConfigTelefoneNoParceiro to the ParametrosGerais table named
 * through PrefixoDaCobranca on Up, and drops it on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator runs migrations in ascending order of this version number.
    /// </summary>
    [Migration(202401191121, "Criação de campo na tabela Parâmetros Gerais")]
    public class _202401191121_Criacao_Campo_Tabela_ParametrosGerais : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca(
            "ParametrosGerais");

        public override void Up()
        {
            // Nullable lets existing rows take the column without a default value.
            Create.Column("ConfigTelefoneNoParceiro")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards any values stored in it.
            Delete.Column("ConfigTelefoneNoParceiro")
                .FromTable(_nomeDaTabela);
        }
    }
}
