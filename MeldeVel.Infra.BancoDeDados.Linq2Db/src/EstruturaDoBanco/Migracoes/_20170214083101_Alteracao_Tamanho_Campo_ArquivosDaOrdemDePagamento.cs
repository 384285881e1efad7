using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    // Não foi possível usar Alter.Column pois no SqlServer a instrução de alteração gerada a Alter.Column
    // só funcionava para campos não nullable ELSE "The MAX qualifier is not allowed in this context"
    // https://stackoverflow.com/questions/31002882/fluentmigrator-alter-column-for-nvarcharmax
    [Migration(20170214083101, "Alteracao Tamanho Campo BinarioDoArquivo Tabela ArquivosDaOrdemDePagamento no SQLSever")]
    public class _20170214083101_Alteracao_Tamanho_Campo_BinarioDoArquivo_Tabela_ArquivosDaOrdemDePagamento_no_SqlServer :Migration
    {
        public override void Up()
        {
            // This runs only on SQL Server; other databases skip this migration entirely. The
            // prefixed table name is written out literally here instead of coming from
            // PrefixoDeTabela.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql("ALTER TABLE [IV_IB_ArquivosDaOrdemDePagamento] ALTER column [BinarioDoArquivo] varbinary(MAX) ");
        }

        public override void Down()
        {

        }        
    }
}
