/*
 * Creates the prefixed TemplateEmailVinculoEmpresa table on Up and drops it on Down, with both
 * steps using the table name held in one field.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20200903092445, "Criação da Tabela TemplateEmailVinculoEmpresa")]
    public class _20200903092445_Criacao_da_Tabela_TemplateEmailVinculoEmpresa : Migration
    {

        readonly string _nomeDaTabela = "TemplateEmailVinculoEmpresa".PrefixoDaCobranca();

        public override void Up()
        {

            // Codigo is an identity primary key whose constraint is named PK_ plus the prefixed
            // table name; every other column accepts null, so a row can be inserted with only its
            // generated key.
            Create.Table(_nomeDaTabela)
                  .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Codigo").Identity().NotNullable()
                  .WithColumn("TemplateId").AsInt32().Nullable()
                  .WithColumn("EmpresaId").AsInt32().Nullable()
                  .WithColumn("EmpresaNome").AsString(100).Nullable();

        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }


    }
}
