/*
 * Drops ClienteDesDe and NumeroBoleto from the AdministracaoDeCredito table that version
 * 20230606160010 creates, so it must run after that version. Any data held in those columns is
 * lost.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160011, "Exclusao dos Campos [ClienteDesDe] e [NumeroBoleto] na Tabela AdministracaoDeCredito ")]
    public class _20230606160011_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
	      {
            // Each Delete.Column call is a separate expression, executed in the order written.
            Delete.Column("ClienteDesDe").FromTable(_nomeDaTabela);
            Delete.Column("NumeroBoleto").FromTable(_nomeDaTabela);
        }

        public override void Down()
	      {
	      }
    }
}
