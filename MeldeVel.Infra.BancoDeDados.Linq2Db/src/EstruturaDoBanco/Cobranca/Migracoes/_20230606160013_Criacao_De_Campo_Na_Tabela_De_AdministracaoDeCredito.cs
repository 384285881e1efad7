/*
 * Adds DocumentoId to the AdministracaoDeCredito table from version 20230606160010, after version
 * 20230606160011 has removed two of its columns.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160013, "Criação do Campo [DocumentoId] na Tabela AdministracaoDeCredito")]
    public class _20230606160013_Criacao_De_Campo_Na_Tabela_De_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("AdministracaoDeCredito");

        public override void Up()
	      {
            // Unlike that table's other text columns, this one is Unicode through AsString, holds
            // up to 40 characters, and is nullable so existing rows need no value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DocumentoId").AsString(40).Nullable();
	      }
	     
	      public override void Down()
	      {
	      }
    }
}
