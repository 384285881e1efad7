/*
 * Changes the BillOfExchange column of the ReturnBankOcurrence table to int using raw SQL. The
 * target database is chosen by environment and the statement by engine. Two services are resolved
 * from DefaultKernelBaseForDb before any SQL is built.
 */
using FluentMigrator;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170516113801, "Alteração do Campo [BillOfExchange] da Entidade ReturnBankOcurrence de nvarchar(100) para int")]
    public class _20170516113801_Alteracao_Tipo_Campo_ReturnBankOcurrence : Migration
    {
        public override void Up()
        {
            var empresaLocalLogada = DefaultKernelBaseForDb.Resolve<IEmpresaLocalLogada>(this);
            var tipoDeAmbiente = DefaultKernelBaseForDb.Resolve<ITipoDeAmbiente>(this);

            // In a cloud environment the logged-in company's database is targeted. Otherwise the
            // fixed IntegrationBank database is used.
            string bancoDeDadosNome = tipoDeAmbiente.AmbienteCloud ? empresaLocalLogada.BancoDeDados : "IntegrationBank";
            string nomeTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ReturnBankOcurrence");

            // Only the branch for the running engine executes. Each branch doubles its own
            // delimiter character inside the names (] for SQL Server, " for Hana), so a name
            // containing that character stays inside its delimiters.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql($"Alter table [{bancoDeDadosNome?.Replace("]", "]]")}].dbo.[{nomeTabela?.Replace("]", "]]")}] Alter column [BillOfExchange] int");

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.Sql($"ALTER TABLE \"{bancoDeDadosNome?.Replace("\"", "\"\"")}\".\"{nomeTabela?.Replace("\"", "\"\"")}\" ALTER(\"BillOfExchange\" int)");
        }

        public override void Down()
        {
        }
    }
}
