/*
 * Creates a table with an identity Codigo key and one nullable boolean column, and deletes the
 * table in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190207080240, "Criação da Tabela Parâmetros Gerais")]
    public class _20190207080240_Criacao_Da_Tabela_Parametro_Gerais : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ParametrosGerais");

        /// <summary>
        /// Declared before Up, but the runner calls Down only to revert this version, after Up has
        /// created the table.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("SalvaLogNoBanco").AsBoolean().Nullable();
        }
    }
}
