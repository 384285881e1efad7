/*
 * Fills DataDocumento in the BillOfExchange table by copying DocDate into it for every row,
 * because the UPDATE has no WHERE clause. The same SQL text is registered once per engine, and
 * each IfDatabase block runs only on its own engine.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231024171401, "Atualização do campo [DataDocumento] na Tabela BillOfExchange")]
public class _20231024171401_Atualizacao_Campo_Na_Tabela_BillOfExchange : Migration
{
    /// <summary>
    /// This field is static so that the initializer of _sqlUpdate below can read it, because an
    /// instance field initializer cannot refer to another instance field.
    /// </summary>
    private static readonly string NomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BillOfExchange");

    private readonly string _sqlUpdate = $"Update \"{NomeDaTabela}\" set \"DataDocumento\" = \"DocDate\"";

    public override void Up()
    {
        IfDatabase(ConstantesDoBancoDados.HanaForMigration).Execute.Sql(_sqlUpdate);
        IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(_sqlUpdate);
    }

    public override void Down()
    {
    }
}
