/*
 * Creates the TaxaParcelamento table, whose rows pair CodigoDoContrato, CodigoProduto and
 * NumeroParcela with a Taxa value, and drops it in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210610140528, "Criacao da Tabela TaxaParcelamento")]
    public class _20210610140528_Criacao_da_Tabela_TaxaParcelamento : Migration
    {
        private readonly string _nomeDaTabelaTaxaParcelamento = PrefixoDeTabela("TaxaParcelamento");

        public override void Up()
        {
            // Codigo is the identity primary key, and its constraint name is left to
            // FluentMigrator. Every other column is NOT NULL, so each insert must supply all four.
            // NumeroParcela is stored as text of up to 80 characters, not as a number.
            Create
                .Table(_nomeDaTabelaTaxaParcelamento)
                    .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
					.WithColumn("CodigoDoContrato").AsInt32().NotNullable()
					.WithColumn("CodigoProduto").AsAnsiString(100).NotNullable()
					.WithColumn("NumeroParcela").AsAnsiString(80).NotNullable()
					.WithColumn("Taxa").AsDecimal().NotNullable();
        }

        public override void Down()
        {
            Delete
                .Table(_nomeDaTabelaTaxaParcelamento);
        }
    }
}
