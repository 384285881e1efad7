/*
 * Widens the MessageCustom column of the prefixed CompanyLocal table to 2000 Unicode characters
 * with raw SQL. SQL Server and HANA each get their own statement. It first resolves the logged-in
 * company and the environment type from a kernel, and uses them to choose which database holds the
 * table.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using BancoDeDados;
    using Dominio.CobrancaBancaria.Empresa;
    using Dominio.CobrancaBancaria.TipoDeAmbiente;
    using FluentMigrator;


    [Migration(20160812160533, "Alteração do Campo [MessageCustom] da Entidade CompanyLocal de 200 para o tamanho 2000")]
    public class _20160812160533_Alteracao_Tamanho_Campo_CompnyLocal : Migration
    {
        public override void Up()
        {
            // Services are resolved at run time, so Up needs a kernel that can supply both
            // interfaces.
            var empresa = DefaultKernelBaseForDb.Resolve<IEmpresaLocalLogada>(this);

            var tipoDeAmbiente = DefaultKernelBaseForDb.Resolve<ITipoDeAmbiente>(this);

            // In the cloud environment each company has its own database, and otherwise the fixed
            // IntegrationBank database is used.
            var bancoDeDados = tipoDeAmbiente.AmbienteCloud
                ? empresa.BancoDeDados
                : "IntegrationBank";

            var tabelaComPrefixo = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CompanyLocal");

            // IfDatabase restricts each statement to its engine. The closing bracket is doubled so
            // that each name stays inside its quoted identifier.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql($"Alter table [{bancoDeDados?.Replace("]", "]]")}].dbo.[{tabelaComPrefixo?.Replace("]", "]]")}] Alter column [MessageCustom] nvarchar(2000)");

            // In HANA a name is quoted with double quotes, so any embedded quote is doubled.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql($"ALTER TABLE \"{bancoDeDados?.Replace("\"", "\"\"")}\".\"{tabelaComPrefixo?.Replace("\"", "\"\"")}\" ALTER(\"MessageCustom\" NVARCHAR(2000))");

        }

        public override void Down()
        {
            
        }
    }
}
