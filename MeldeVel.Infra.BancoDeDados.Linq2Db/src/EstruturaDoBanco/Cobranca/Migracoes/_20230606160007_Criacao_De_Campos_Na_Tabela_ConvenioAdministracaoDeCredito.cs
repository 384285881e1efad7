/*
 * Adds the column FormaDePagamento to the table named by PrefixoDeTabela, which must already exist
 * when FluentMigrator applies this version.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160007, "Criação das coluna [FormaDePagamento] na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160007_Criacao_De_Campos_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
	      {
            // AsString maps to Unicode text capped at 15 characters, and Nullable lets rows
            // already in the table take the new column without a default value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("FormaDePagamento").AsString(15).Nullable();
	      }
	     
	      public override void Down()
	      {
	      }
    }
}
