/*
 * Changes the BinarioDoArquivo column of the order-payment file table to BLOB, but only on HANA.
 * Other databases get no change, and Down is empty, so rolling back keeps the BLOB type.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170117100330, "Alteração do tipo do camp [BinarioDoArquivo] da tabela ArquivosDaOrdemDePagamento")]
    public class _20170117100330_Alteracao_do_tipo_do_campo_BinarioDoArquivo_da_tabela_ArquivosDaOrdemDePagamento : Migration
    {
        public override void Up()
        {
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
            .Execute.Sql("ALTER TABLE \"IV_IB_ArquivosDaOrdemDePagamento\" ALTER(\"BinarioDoArquivo\" BLOB)");
        }

        public override void Down()
        {
        }
    }
}
