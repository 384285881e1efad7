using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração que altera a tabela de [MovimentosDeCartao], adicionando o campo
    /// [ConciliadoManual].
    /// </summary>
    [Migration(20170302104630, "Alteração da Tabela [MovimentosDeCartao")]
    public class _20170302104630_Alteracao_Da_Tabela_MovimentosDeCartao : Migration
    {
        /// <summary>
        /// Nome da tabela.
        /// </summary>
        private readonly string _nomeDaTabelaMovimentoDeCartao = 
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");

        /// <summary>
        /// Método que será usado para a Migração que adiciona o campo.
        /// </summary>
        public override void Up()
        {
            // The default of 0 fills existing rows, so the column can be added to a table that
            // already has data.
            Create.Column("ConciliadoManual")
                .OnTable(_nomeDaTabelaMovimentoDeCartao)
                .AsInt32()
                .WithDefaultValue(0);
        }

        /// <summary>
        /// Método que será usado para a Migração de Reversão o campo.
        /// </summary>
        public override void Down()
        {
            // Down drops the column and its values, so manual reconciliation marks are lost on
            // rollback.
            Delete.Column("ConciliadoManual").FromTable(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
