/*
 * Adds a nullable integer column, CodigoDaFilial, to the ExtratoConfiguracaoContas table in Up and
 * drops it in Down. Both methods use the table name that PrefixoDeTabela builds from the base
 * name.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240110115600, "Criação do campo CodigoDaFilial na Tabela ExtratoConfiguracaoContas")]
    public class _20240110115600_Criacao_de_Campo_Tabela_ExtratoConfiguracaoContas : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoContas");

        public override void Up()
        {
            Create
                .Column("CodigoDaFilial")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("CodigoDaFilial")
                .FromTable(_nomeDaTabela);
        }
    }
}
