using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração responsável por criar a tabela [ComprovanteDeCartaoLog].
    /// </summary>
    [Migration(20170307154001, "Criação da Tabela ComprovanteDeCartaoLog")]
    public class _20170307154001_Criacao_da_tabela_ComprovanteDeCartaoLog : Migration
    {
        /// <summary>
        /// Campo que contém o nome da tabela que a Classe de Migração irá criar.
        /// </summary>
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ComprovanteDeCartaoLog");

        /// <summary>
        /// Método que será usado para executar a Migração.
        /// </summary>
        public override void Up()
        {
            // Codigo is an identity primary key, so inserts must not supply it. MensagemLog holds
            // at most 60 characters and Usuario at most 30, so longer values will not fit.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo")
                    .AsInt32()
                    .PrimaryKey()
                    .Identity()
                .WithColumn("ComprovanteId").AsInt32()
                .WithColumn("DepositoId").AsInt32()
                .WithColumn("Origem").AsInt32()
                .WithColumn("MensagemLog").AsString(60)
                .WithColumn("DataDeCricao").AsDateTime()
                .WithColumn("Usuario").AsString(30);
        }

        /// <summary>
        /// Método que será usado para executar a Migração de Reversão.
        /// </summary>
        public override void Down()
        {
            // Down deletes the table along with every logged row.
            Delete.Table(_nomeDaTabela);
        }
    }
}
