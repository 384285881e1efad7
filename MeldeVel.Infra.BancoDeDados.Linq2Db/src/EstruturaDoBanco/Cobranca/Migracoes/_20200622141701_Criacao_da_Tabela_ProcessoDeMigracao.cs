using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza a criação da tabela [ProcessoDeMigracao]
    /// </summary>
    [Migration(20200622141701, "Criação da tabela de [ProcessoDeMigracao]")]
    public class _20200622141701_Criacao_da_Tabela_ProcessoDeMigracao : Migration {
        public readonly string NomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ProcessoDeMigracao");

        /// <summary>
        /// This value is written into Origem of the default row.
        /// </summary>
        private const int OrigemBankSync = 1;
        private const string ProcessoNomeMigracaoDeBoleto = "Migração de Boletos de Cobrança";
        private const string ProcessoDescricaoMigracaoDeBoleto = "Faz o cancelamento dos boletos de cobrança em aberto no SAP e  importa os boletos para o IntegrationBank.";
        private const string ContaContabil = "1.01.03.01.01";
        private const string ContaContabilDescricao = "Clientes Nacionais";

        public override void Up() {
            // Only Codigo is required. The other columns accept null so the default row can leave
            // fields unset.
            Create.Table(NomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{NomeDaTabela}_Codigo").Identity().NotNullable()
                .WithColumn("Origem").AsInt32().Nullable()
                .WithColumn("Processo").AsString(100).Nullable()
                .WithColumn("Descricao").AsString(4000).Nullable()
                .WithColumn("ContaContabil").AsString(50).Nullable()
                .WithColumn("ContaContabilDescricao").AsString(1000).Nullable()
                .WithColumn("SituacaoBoleto").AsInt32().Nullable();

            // The default row is inserted in the same migration that creates the table, so the
            // table never exists without it. SituacaoBoleto is left null in that row.
            Insert.IntoTable(NomeDaTabela)
                .Row(new {
                    Origem = OrigemBankSync,
                    Processo = ProcessoNomeMigracaoDeBoleto,
                    Descricao = ProcessoDescricaoMigracaoDeBoleto,
                    ContaContabil = ContaContabil,
                    ContaContabilDescricao = ContaContabilDescricao,
                });
        }

        /// <summary>
        /// Dropping the table also removes the default row, and running Up again recreates it.
        /// </summary>
        public override void Down() {
            Delete.Table(NomeDaTabela);
        }
    }
}
