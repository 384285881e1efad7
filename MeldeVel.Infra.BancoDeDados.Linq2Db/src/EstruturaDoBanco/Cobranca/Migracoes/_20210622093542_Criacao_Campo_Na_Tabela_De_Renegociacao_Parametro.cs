/*
 * Adds two nullable ANSI string columns, a custom email subject and a custom email message, to the
 * prefixed RenegociacaoParametro table, and drops both again in Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210622093542, "Criação campos [EmailMensagemCustomizada, EmailAssuntoCustomizado] na tabela de [RenegociacaoParametro]")]
    public class _20210622093542_Criacao_Campo_Na_Tabela_De_Renegociacao_Parametro : Migration
    {
        public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParametro");

        public override void Up()
        {
            // Both columns are added in one Alter.Table chain; AsAnsiString maps to a non-Unicode
            // type, sized 1000 for the subject and 5000 for the message.
            Alter.Table(_nomeDaTabela)
                .AddColumn("EmailAssuntoCustomizado").AsAnsiString(1000).Nullable()
                .AddColumn("EmailMensagemCustomizada").AsAnsiString(5000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("EmailAssuntoCustomizado").FromTable(_nomeDaTabela);
            Delete.Column("EmailMensagemCustomizada").FromTable(_nomeDaTabela);
        }
    }
}
