/*
 * Adds a nullable integer ContratoVinculo to the DDA table and drops it in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210614105701, "Criação do Campo [ContratoVinculo] na Tabela de DDA")]
    public class _20210614105701_Criacao_de_Campo_na_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabelaDeDda = PrefixoDeTabela("DDA");

        public override void Up()
        {
            // Alter.Table().AddColumn adds a column just as Create.Column().OnTable() does in the
            // other migrations. The next migration fills this column from CodigoDoContrato.
            Alter.Table(_nomeDaTabelaDeDda).AddColumn("ContratoVinculo").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContratoVinculo").FromTable(_nomeDaTabelaDeDda);
        }
    }
}
