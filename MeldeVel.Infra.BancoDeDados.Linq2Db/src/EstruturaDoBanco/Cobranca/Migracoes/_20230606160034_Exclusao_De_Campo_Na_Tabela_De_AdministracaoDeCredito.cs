/*
 * Drops CodigoBoleto, CodigoParceiro and NomeParceiro from AdministracaoDeCredito at version
 * 20230606160034. The next version, 20230606160035, adds BoletoId, ParceiroCodigo and
 * ParceiroNome, and the old values are not carried over into them.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160034, "Exclusão de Campo na Tabela AdministracaoDeCredito")]
    public class _20230606160034_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
        {
            Delete.Column("CodigoBoleto").FromTable(_nomeDaTabela);
            Delete.Column("CodigoParceiro").FromTable(_nomeDaTabela);
            Delete.Column("NomeParceiro").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
