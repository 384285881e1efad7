/*
 * Migration that creates the cheque custody remittance table, with description, date, status,
 * contract, user and sequence columns, and drops it on rollback.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// This version is later than the occurrence table's, even though that table already has a
    /// RemessaId column. The order works only because no foreign key ties the two tables.
    /// </summary>
    [Migration(20221118144625, "Criação tabela CustodiaDeChequeRemessa")]
    public class _20221118144625_Criacao_Da_Tabela_De_CustodiaDeChequeRemessa : Migration
    {
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeChequeRemessa");

        public override void Up()
        {
            // Status and SequenciaRemessa are nullable integers, so nothing at this level gives
            // them a default or keeps them unique.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("Descricao").AsAnsiString(150).Nullable()
                .WithColumn("Data").AsDateTime().Nullable()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("ContratoId").AsInt32().Nullable()
                .WithColumn("Usuario").AsAnsiString(150).Nullable()
                .WithColumn("SequenciaRemessa").AsInt32().Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
