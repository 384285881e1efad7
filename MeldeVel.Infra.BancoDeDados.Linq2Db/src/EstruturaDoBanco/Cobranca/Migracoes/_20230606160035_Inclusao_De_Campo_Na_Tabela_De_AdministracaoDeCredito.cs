/*
 * Adds BoletoId, ParceiroCodigo and ParceiroNome to AdministracaoDeCredito at version
 * 20230606160035, after 20230606160034 has dropped CodigoBoleto, CodigoParceiro and NomeParceiro.
 * All three new columns are nullable, so existing rows get NULL.
 */
using FluentMigrator;
using FluentMigrator.Builders;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160035, "Inclusão de Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160035_Inclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            // Three separate Alter.Table calls each add one column, and they run in the order
            // written.
            Alter.Table(_nomeDaTabela)
                .AddColumn("BoletoId")
                .AsInt32()
                .Nullable();

            // AsString maps to a Unicode string type, whereas AdministracaoDeCreditoRemessaLinha
            // declares columns of the same names with AsAnsiString.
            Alter.Table(_nomeDaTabela)
                .AddColumn("ParceiroCodigo")
                .AsString(20)
                .Nullable();

            Alter.Table(_nomeDaTabela)
                .AddColumn("ParceiroNome")
                .AsString(150)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
