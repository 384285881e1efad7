/*
 * Replaces DataOcorrencia and DataCheque on the cheque-return occurrence table with nullable
 * DateTime columns of the same names.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221201112720, "Alteracao das colunas [DataOcorrencia, DataOcorrencia] na tabela de CustodiaDeChequeRetornoOcorrencia")]
    public class _20221201112720_Alteracao_De_Colunas_Tabela_De_CustodiaDeChequeRetornoOcorrencia : Migration
    {
        public override void Up()
        {
            // Each column is deleted only if it exists, so Up succeeds whether or not it is
            // present. Any values it held are lost, because the new column starts empty.
            if (Schema.Table(_nomeDaTabela).Column("DataOcorrencia").Exists())
                Delete.Column("DataOcorrencia").FromTable(_nomeDaTabela);

            if (Schema.Table(_nomeDaTabela).Column("DataCheque").Exists())
                Delete.Column("DataCheque").FromTable(_nomeDaTabela);

            // Adding the columns after the deletes gives nullable DateTime columns, whatever type
            // the earlier columns had.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DataOcorrencia").AsDateTime().Nullable()
                .AddColumn("DataCheque").AsDateTime().Nullable()
                ;
        }

        public override void Down()
        {

        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeChequeRetornoOcorrencia");
    }
}
