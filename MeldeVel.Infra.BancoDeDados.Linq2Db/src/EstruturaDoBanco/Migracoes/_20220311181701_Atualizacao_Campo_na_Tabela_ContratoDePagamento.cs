/*
 * Sets TipoValidacaoInscricaoTitularNoBanco to '1' on every ContratoDePagamento row where
 * ValidarInscricaoTitularNoBanco is '1', running the same statement on SQL Server and on HANA.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220311181701L, "Atualização do Campo [TipoValidacaoInscricaoTitularNoBanco] na tabela ContratoDePagamento")]
public class _20220311181701_Atualizacao_Campo_na_Tabela_ContratoDePagamento : Migration
{
    /// <summary>
    /// This is static because an instance field initializer cannot read another instance field, and
    /// the SQL string below needs this name.
    /// </summary>
    private static readonly string NomeDaTabela = "ContratoDePagamento".PrefixoDeTabela();
    private readonly string _sqlUpdate = $"UPDATE \"{NomeDaTabela}\" SET \"TipoValidacaoInscricaoTitularNoBanco\" = '1' WHERE \"ValidarInscricaoTitularNoBanco\"  = '1'";

    public override void Up()
    {
        // The two IfDatabase calls run identical SQL, so a database that is neither SQL Server nor
        // HANA runs nothing.
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(_sqlUpdate);
        IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(_sqlUpdate);
    }

    public override void Down()
    {
       
    }
}
