/*
 * Creates the VanOnlineApi table through FluentMigrator: Up builds it with an identity integer key
 * and nullable columns, and Down drops it for rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20211230081701, "Criação da Tabela VanOnlineApi")]
    public class _20211230081701_Criacao_Da_Tabela_VanOnlineApi : Migration
    {
        /// <summary>
        /// Shared by Up and Down so both act on the same table name.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VanOnlineApi");

        public override void Up()
        {
            // The authentication key, URL and token columns are sized 4000 while the version and
            // description take 100; Inativo and CertificadoApi are stored as integers rather than
            // booleans.
            Create.Table(_nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity()
                .WithColumn("VersaoApi").AsString(100).Nullable()
                .WithColumn("DescricaoApi").AsString(100).Nullable()
                .WithColumn("Inativo").AsInt32().Nullable()
                .WithColumn("TipoAmbienteApi").AsInt32().Nullable()
                .WithColumn("ChaveAutenticacao1Api").AsString(4000).Nullable()
                .WithColumn("ChaveAutenticacao2Api").AsString(4000).Nullable()
                .WithColumn("ChaveAutenticacao3Api").AsString(4000).Nullable()
                .WithColumn("UrlTokenApi").AsString(4000).Nullable()
                .WithColumn("UrlProcessoApi").AsString(4000).Nullable()
                .WithColumn("TokenApi").AsString(4000).Nullable()
                .WithColumn("ValidadeTokenApi").AsDateTime().Nullable()
                .WithColumn("CertificadoApi").AsInt32().Nullable()
                .WithColumn("Usuario").AsString(100).Nullable()
                .WithColumn("DataAlteracao").AsDateTime().Nullable();
        }       

        /// <summary>
        /// Dropping the table removes every stored configuration row, including any saved token.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
