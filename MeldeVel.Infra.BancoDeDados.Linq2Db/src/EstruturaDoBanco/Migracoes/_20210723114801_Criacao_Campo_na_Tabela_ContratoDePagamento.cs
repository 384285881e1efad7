/*
 * Adds twelve nullable columns to ContratoDePagamento for online API settings: an on/off flag, an
 * environment type, a version, three authentication keys, token and process URLs, a token with its
 * expiry, an integer CertificadoApi value and a Pix key. Down drops the same twelve columns.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

[Migration(20210723114801, "Criação do Campo [PagamentoOnlineApi......] na tabela ContratoDePagamento")]
public class _20210723114801_Criacao_Campo_na_Tabela_ContratoDePagamento
    : Migration
{
    private readonly string _nomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();

    public override void Up()
    {
        // Every column is nullable, so existing contracts need no values and read as null until
        // configured.
        Create.Column("PagamentoOnlineApi").OnTable(_nomeDaTabela).AsBoolean().Nullable();
        Create.Column("TipoAmbienteApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
        Create.Column("VersaoApi").OnTable(_nomeDaTabela).AsString(100).Nullable();
        // Keys, URLs and the token allow up to 4000 characters, while VersaoApi and ChavePix allow
        // 100. Longer values will not fit.
        Create.Column("ChaveAutenticacao1Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("ChaveAutenticacao2Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("ChaveAutenticacao3Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("UrlTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("UrlProcessoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("TokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
        Create.Column("ValidadeTokenApi").OnTable(_nomeDaTabela).AsDateTime().Nullable();
        Create.Column("CertificadoApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
        Create.Column("ChavePix").OnTable(_nomeDaTabela).AsString(100).Nullable();
    }

    public override void Down()
    {
        // The drops run in the order the columns were created. Keep this list in step with Up
        // whenever a column is added or removed.
        Delete.Column("PagamentoOnlineApi").FromTable(_nomeDaTabela);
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
        Delete.Column("ChavePix").FromTable(_nomeDaTabela);
    }
}
