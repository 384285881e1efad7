/*
 * Creates the ContratoBancarioQuery table, with its name passed through PrefixoDaCobranca, and
 * drops it again on rollback. Up asks DefaultKernelBaseForDb for the connection type before
 * building the table, because the default value for Habilitada has to be written differently
 * depending on the database.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20191211145201, "Criação da Tabela ContratoBancarioQuery")]
    public class _20191211145201_Criacao_da_Tabela_ContratoBancarioQuery : Migration
    {
        private readonly string _nomeDaTabela = "ContratoBancarioQuery".PrefixoDaCobranca();

        public override void Up()
        {
            var tiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // When EhHana is set, the default is emitted verbatim as the literal true through
            // RawSql; otherwise it is the integer 1. Either way, new rows start with Habilitada
            // set.
            var habilitada = tiposDeConexaoComBancoDeDados.EhHana ? RawSql.Insert("true") : (object)1;

            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Codigo").Identity()
                  .WithColumn("ContratoCodigo").AsInt32().Nullable()
                  .WithColumn("NomeDataSource").AsString(50).Nullable()
                  .WithColumn("Query").AsString(8000).Nullable()
                  .WithColumn("Habilitada").AsBoolean().WithDefaultValue(habilitada);               
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
