/*
 * Adds eleven nullable columns to the ExtratoConfiguracao table for API settings: an on/off flag,
 * an environment type code, a version, three authentication keys, token and process URLs, a token
 * with its expiry, and an integer CertificadoApi. Down deletes exactly the same eleven columns.
 * When a column is added or renamed, both methods have to be edited together or a rollback will
 * leave columns behind or fail on a missing name. The table name is resolved once into the field
 * that both methods use.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211215171001, "Criação do Campo [ExtratoOnlineApi......] na tabela ExtratoConfiguracao")]
    public class _20211215171001_Criacao_Campos_Na_Tabela_ExtratoConfiguracao : Migration
    {
        readonly string _nomeDaTabela = Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            // Every new column is nullable, so rows already in the table get NULL and no default
            // value is needed.
            Create.Column("ExtratoOnlineApi").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            Create.Column("TipoAmbienteApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("VersaoApi").OnTable(_nomeDaTabela).AsString(100).Nullable();
            // The keys, URLs and token share a width of 4000 characters. A width can be changed
            // here without a matching change in Down, because Down drops columns whatever their
            // type.
            Create.Column("ChaveAutenticacao1Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("ChaveAutenticacao2Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("ChaveAutenticacao3Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("UrlTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("UrlProcessoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("TokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("ValidadeTokenApi").OnTable(_nomeDaTabela).AsDateTime().Nullable();
            Create.Column("CertificadoApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            // Deleting these columns throws away whatever values they hold, and the list matches
            // the one in Up one for one.
            Delete.Column("ExtratoOnlineApi").FromTable(_nomeDaTabela);
            Delete.Column("TipoAmbienteApi").FromTable(_nomeDaTabela);
            Delete.Column("VersaoApi").FromTable(_nomeDaTabela);
            Delete.Column("ChaveAutenticacao1Api").FromTable(_nomeDaTabela);
            Delete.Column("ChaveAutenticacao2Api").FromTable(_nomeDaTabela);
            Delete.Column("ChaveAutenticacao3Api").FromTable(_nomeDaTabela);
            Delete.Column("UrlTokenApi").FromTable(_nomeDaTabela);
            Delete.Column("UrlProcessoApi").FromTable(_nomeDaTabela);
            Delete.Column("TokenApi").FromTable(_nomeDaTabela);
            Delete.Column("ValidadeTokenApi").FromTable(_nomeDaTabela);
            Delete.Column("CertificadoApi").FromTable(_nomeDaTabela);
        }
    }
}
