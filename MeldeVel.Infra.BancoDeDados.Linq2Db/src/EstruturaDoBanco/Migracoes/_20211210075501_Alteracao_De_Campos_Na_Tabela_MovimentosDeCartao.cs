/*
 * Applies the same widening of NumeroDoPvFilial and NumeroDoPvAjustado, from 15 to 100 characters,
 * to the MovimentosDeCartao table, and Down restores the 15-character width. The field holds the
 * prefixed MovimentosDeCartao table name, and both methods use it.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211210075501, "Alteração dos campos [NumeroDoPvFilial, NumeroDoPvAjustado] na Tabela [MovimentosDeCartao")]
    public class _20211210075501_Alteracao_De_Campos_Na_Tabela_MovimentosDeCartao : Migration
    {
        readonly string _nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            // Nullable is restated with the new width, so existing rows without a value stay valid
            // after the change.
            Alter.Column("NumeroDoPvFilial").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(100).Nullable();
            Alter.Column("NumeroDoPvAjustado").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(100).Nullable();
        }

        public override void Down()
        {
            // Narrowing back assumes that no value longer than 15 characters was stored after Up.
            Alter.Column("NumeroDoPvFilial").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(15).Nullable();
            Alter.Column("NumeroDoPvAjustado").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(15).Nullable();
        }
    }
}
