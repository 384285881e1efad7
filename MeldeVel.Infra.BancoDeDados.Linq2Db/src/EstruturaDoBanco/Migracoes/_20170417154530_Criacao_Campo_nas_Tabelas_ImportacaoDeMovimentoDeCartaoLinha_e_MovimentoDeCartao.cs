/*
 * Adds a nullable integer column FilialId with default 0 to both
 * ImportacaoDeMovimentoDeCartaoLinha and MovimentosDeCartao. Down removes it from both tables in
 * the same order.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Classe de Migração que cria o campo [FilialId] na tabela de 
    /// [ImportacaoDeMovimentoDeCartaoLinha] e [MovimentosDeCartao].
    /// </summary>
    [Migration(20170417154530, "Criação do Campo [FilialId] nas tabelas ImportacaoDeMovimentoDeCartaoLinha,MovimentoDeCartao")]
    public class _20170417154530_Criacao_Campo_nas_Tabelas_ImportacaoDeMovimentoDeCartaoLinha_e_MovimentoDeCartao
        : Migration
    {
        private readonly string _nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

        /// <summary>
        /// Resolves the same prefixed MovimentosDeCartao table to which version 20170302104630
        /// added ConciliadoManual. The field name is singular, but the table name is plural.
        /// </summary>
        private readonly string _nomeDaTabelaMovimentoDeCartao =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            Create.Column("FilialId")
                .OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha)
                .AsInt32()
                .Nullable()
                .WithDefaultValue(0);

            // Declared exactly like the column above (int, nullable, default 0), so the two
            // FilialId columns share one type.
            Create.Column("FilialId")
                .OnTable(_nomeDaTabelaMovimentoDeCartao)
                .AsInt32()
                .Nullable()
                .WithDefaultValue(0);
        }

        public override void Down()
        {
            Delete.Column("FilialId").FromTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha);
            Delete.Column("FilialId").FromTable(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
