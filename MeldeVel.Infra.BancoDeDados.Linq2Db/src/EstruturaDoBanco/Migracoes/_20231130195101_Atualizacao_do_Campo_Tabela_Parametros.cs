/*
 * Sets MeioPagamentoPadraoTransferenciaEmLote to 1 in Parametro rows through a raw SQL update, run
 * on the databases matched by SqlServerForMigration and HanaForMigration.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231130195101, "Atualizaçãpo do campo [MeioPagamentoPadraoTransferenciaEmLote] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231130195101_Atualizacao_do_Campo_Tabela_Parametros : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        const int ValorPadraoMostradroTransferênciaTed = 1;
        const int CodigoUm = 1;
        public override void Up()
        {
            // For a table name T the script reads UPDATE "T" SET
            // "MeioPagamentoPadraoTransferenciaEmLote" = 1 WHERE "Id" >= 1, with identifiers
            // double-quoted and both constants formatted in as literals.
            var script = string.Format("UPDATE \"{0}\" SET \"MeioPagamentoPadraoTransferenciaEmLote\" = {1} WHERE \"Id\" >= {2}", _nomeDaTabela, ValorPadraoMostradroTransferênciaTed, CodigoUm);

            // Each IfDatabase guard runs the same script for its own provider only, so on any
            // other database Up does nothing.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(script);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(script);
        }

        public override void Down()
        { }
    }
}
