/*
 * Adds LayoutRemessa to the remittance table that version 20230606160008 creates, so that version
 * must be applied first.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160014, "Criação do Campo [LayoutRemessa] na Tabela AdministracaoDeCreditoRemessa")]
    public class _20230606160014_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoRemessa : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCreditoRemessa");

        public override void Up()
	      {
            // Unicode text up to 30 characters, nullable so rows stored before this version stay
            // valid without a default.
            Alter.Table(_nomeDaTabela)
                .AddColumn("LayoutRemessa").AsString(30).Nullable();
	      }

	      public override void Down()
	      {
	      }
    }
}
