/*
 * Builds the VisaoFluxoAgrupamento table for FluentMigrator: Up creates it with an identity key
 * and nullable integer columns, and Down drops it by the same prefixed name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number, so the number
    /// must stay unique among all migrations.
    /// </summary>
    [Migration(20211229095101, "Criação da Tabela VisaoFluxoAgrupamento")]
    public class _20211229095101_Criacao_Da_Tabela_VisaoFluxoAgrupamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoAgrupamento");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("TipoAgrupamento").AsInt32().Nullable()
                .WithColumn("Ordem").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
