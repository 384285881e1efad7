/*
 * Creates a table recording imports, with an identity Codigo key, a date-time, two 100-character
 * names and an integer status, and drops it in Down. The table name comes from the shared prefix
 * helper, not from the class name.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190408155159, "Criação tabela ImportacaoBoletos")]
    public class _20190408155159_Criacao_Tebela_Importacao_Boletos : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletosImportacao");
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
                .WithColumn("DataImportacao").AsDateTime().Nullable()
                .WithColumn("NomeArquivo").AsString(100).Nullable()
                .WithColumn("NomeUsuario").AsString(100).Nullable()
                .WithColumn("CodigoStatus").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
