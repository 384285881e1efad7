/*
 * Creates the prefixed TemplateEmailStatusBoleto table, and Down drops it. Each row pairs a status
 * id and description with a template id, plus a Selecionado flag.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20201118081645, "Criação da tabela [TemplateEmailStatusBoleto]")]
    public class _20201118081645_Criacao_Da_Tabela_De_TemplateEmailStatusBoleto : Migration
    {
       public readonly string _nomeDaTabela = "TemplateEmailStatusBoleto".PrefixoDaCobranca();

        public override void Up()
        {
            var conexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // The default for false differs by engine: raw SQL false on HANA and the number 0
            // elsewhere, based on the resolved connection type.
            object InsertFalse = conexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity().NotNullable()
                  .WithColumn("Selecionado").AsBoolean().WithDefaultValue(InsertFalse)
                  .WithColumn("StatusId").AsInt32().Nullable()
                  .WithColumn("StatusDesc").AsString(100).Nullable()
                  .WithColumn("TemplateId").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
