/*
 * Adds DiasBoletosVencidos to the same PrefixoDeTabela-named table that version 20230606160007
 * extends, not to a PrefixoDaCobranca name.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160015, "Criação do Campo [DiasBoletosVencidos] na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160015_Criacao_Campo_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
	      {
            // A nullable integer, so rows already present read null until a value is written, and
            // code reading it must handle null.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DiasBoletosVencidos").AsInt32().Nullable();
	      }
	     
	      public override void Down()
	      {
	      }
    }
}
