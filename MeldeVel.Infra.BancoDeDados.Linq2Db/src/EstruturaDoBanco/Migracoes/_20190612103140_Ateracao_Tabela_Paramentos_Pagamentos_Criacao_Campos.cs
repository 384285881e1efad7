/*
 * Adds ten nullable columns to the prefixed Parametro table: Boolean flags, an SMTP server and
 * port, and several email text columns. Down deletes the same ten columns by name, so each name
 * there must match the one created in Up exactly.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190612103140, "Criação de campos  Tabela [Parametro] Modulo De Pagamentos Processo envio de Email")]
    public class _20190612103140_Ateracao_Tabela_Paramentos_Pagamentos_Criacao_Campos : Migration
    {
        private readonly string _nomeDaTabelaParametro = PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // Every column is nullable, so rows already in Parametro stay valid, holding null
            // until the settings are filled in.
            Create.Column("EnviarConprovanteFornecedor").OnTable(_nomeDaTabelaParametro)
            .AsBoolean()
            .Nullable();

            Create.Column("EnviarComprovanteContatosFornecedor").OnTable(_nomeDaTabelaParametro)
            .AsBoolean()
            .Nullable();

            // AsAnsiString gives a non-Unicode string type. The lengths are 300 for the server and
            // 250 for each address-style column.
            Create.Column("ServidorSmtp").OnTable(_nomeDaTabelaParametro)
            .AsAnsiString(300)
            .Nullable();

            Create.Column("PortaSmtp").OnTable(_nomeDaTabelaParametro)
            .AsInt32()
            .Nullable();

            Create.Column("EnderecoEmail").OnTable(_nomeDaTabelaParametro)
            .AsAnsiString(250)
            .Nullable();

            Create.Column("HabilitarTls").OnTable(_nomeDaTabelaParametro)
            .AsBoolean()
            .Nullable();

            // EmailSenha alone uses AsString, a Unicode type, with length 100.
            Create.Column("EmailSenha").OnTable(_nomeDaTabelaParametro)
            .AsString(100)
            .Nullable();

            Create.Column("EmailUsuario").OnTable(_nomeDaTabelaParametro)
            .AsAnsiString(250)
            .Nullable();

            Create.Column("EmailCco").OnTable(_nomeDaTabelaParametro)
            .AsAnsiString(250)
            .Nullable();

            Create.Column("EmailTeste").OnTable(_nomeDaTabelaParametro)
            .AsAnsiString(250)
            .Nullable();
        }

        public override void Down()
        {
            // The deletes mirror Up column by column, so a column added to Up without a matching
            // delete here would survive a rollback.
            Delete.Column("EnviarConprovanteFornecedor").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EnviarComprovanteContatosFornecedor").FromTable(_nomeDaTabelaParametro);
            Delete.Column("ServidorSmtp").FromTable(_nomeDaTabelaParametro);
            Delete.Column("PortaSmtp").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EnderecoEmail").FromTable(_nomeDaTabelaParametro);
            Delete.Column("HabilitarTls").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EmailSenha").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EmailUsuario").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EmailCco").FromTable(_nomeDaTabelaParametro);
            Delete.Column("EmailTeste").FromTable(_nomeDaTabelaParametro);
        }
    }
}
