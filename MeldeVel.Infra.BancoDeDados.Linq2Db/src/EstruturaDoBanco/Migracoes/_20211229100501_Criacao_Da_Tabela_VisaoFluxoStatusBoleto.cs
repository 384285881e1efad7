/*
 * Creates the VisaoFluxoStatusBoleto table with an identity Id and nullable VisaoFluxoId and
 * StatusId integers, and Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211229100501, "Criação da Tabela VisaoFluxoStatusBoleto")]
    public class _20211229100501_Criacao_Da_Tabela_VisaoFluxoStatusBoleto : Migration
    {
        /// <summary>
        /// The name is computed once per instance, so Up, the key constraint name and Down all
        /// refer to the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VisaoFluxoStatusBoleto");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VisaoFluxoId").AsInt32().Nullable()
                .WithColumn("StatusId").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
