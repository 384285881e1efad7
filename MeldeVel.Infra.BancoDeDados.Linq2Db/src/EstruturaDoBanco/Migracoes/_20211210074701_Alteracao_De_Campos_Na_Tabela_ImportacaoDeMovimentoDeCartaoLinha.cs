/*
 * Widens NumeroDoPvFilial and NumeroDoPvAjustado on the card movement import line table to 100
 * characters in Up, and narrows them back to 15 in Down, keeping both nullable. FluentMigrator
 * picks Up or Down from the version number in the attribute, and both methods read the table name
 * from the shared field.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211210074701, "Alteração dos campos [NumeroDoPvFilial, NumeroDoPvAjustado] na Tabela [ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20211210074701_Alteracao_De_Campos_Na_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        /// <summary>
        /// Resolved once through PrefixoDeTabela when the migration is constructed, so Up and Down
        /// alter the same prefixed table.
        /// </summary>
        readonly string _nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

        public override void Up()
        {
            Alter.Column("NumeroDoPvFilial").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(100).Nullable();
            Alter.Column("NumeroDoPvAjustado").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(100).Nullable();
        }

        public override void Down()
        {
            // Going back to 15 characters assumes that no value longer than that was stored after
            // Up ran.
            Alter.Column("NumeroDoPvFilial").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(15).Nullable();
            Alter.Column("NumeroDoPvAjustado").OnTable(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha).AsString(15).Nullable();
        }
    }
}
