/*
 * Adds a nullable string column CodigoTransacao to the prefixed ExtratoConfiguracaoCategoria
 * table. Down drops it, and any values stored in it are lost.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230414151744, "Criação do Campo [CodigoTransacao] na tabela ExtratoConfiguracao")]
    public class _20230414151744_Criacao_Campo_Na_Tabela_ExtratoConfiguracaoCategoria : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoria");

        public override void Up()
        {
            // Because the column is nullable, existing rows get null and no default is needed.
            Create.Column("CodigoTransacao").OnTable(_nomeDaTabela).AsString().Nullable();
        }

        public override void Down() => Delete.Column("CodigoTransacao").FromTable(_nomeDaTabela);
    }
}
