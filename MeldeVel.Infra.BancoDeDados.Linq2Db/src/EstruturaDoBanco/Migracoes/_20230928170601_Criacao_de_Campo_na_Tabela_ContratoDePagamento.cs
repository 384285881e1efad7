/*
 * Adds eleven nullable Dda columns to ContratoDePagamento to hold API settings. They are a boolean
 * flag, integer environment and certificate fields, a version string, three authentication keys,
 * token and process URLs, a token, and a date-time token validity. Down removes the same eleven
 * columns, so the table returns to its earlier shape.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230928170601, "Criacao de Campos [DDA Online API] na Tabela ContratoDePagamento")]
    public class _20230928170601_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        /// <summary>
        /// The table name is passed to PrefixoDeTabela as a string literal rather than through
        /// nameof.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            Create.Column("DdaOnlineApi").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            Create.Column("DdaTipoAmbienteApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("DdaVersaoApi").OnTable(_nomeDaTabela).AsString(100).Nullable();
            // The three authentication key columns, the two URL columns and the token column each
            // hold up to 4000 characters.
            Create.Column("DdaChaveAutenticacao1Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaChaveAutenticacao2Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaChaveAutenticacao3Api").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaUrlTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaUrlProcessoApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaTokenApi").OnTable(_nomeDaTabela).AsString(4000).Nullable();
            Create.Column("DdaValidadeTokenApi").OnTable(_nomeDaTabela).AsDateTime().Nullable();
            Create.Column("DdaCertificadoApi").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            // Down lists the same columns as Up. A column added to Up needs a matching delete
            // here, or rollback leaves it behind.
            Delete.Column("DdaOnlineApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaTipoAmbienteApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaVersaoApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaChaveAutenticacao1Api").FromTable(_nomeDaTabela);
            Delete.Column("DdaChaveAutenticacao2Api").FromTable(_nomeDaTabela);
            Delete.Column("DdaChaveAutenticacao3Api").FromTable(_nomeDaTabela);
            Delete.Column("DdaUrlTokenApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaUrlProcessoApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaTokenApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaValidadeTokenApi").FromTable(_nomeDaTabela);
            Delete.Column("DdaCertificadoApi").FromTable(_nomeDaTabela);
        }
    }
}
