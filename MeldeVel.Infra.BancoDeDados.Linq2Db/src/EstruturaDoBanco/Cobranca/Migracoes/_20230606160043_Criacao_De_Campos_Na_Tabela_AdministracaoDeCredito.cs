/*
 * Adds a nullable int column, TipoMovimentoId, to the AdministracaoDeCredito table as migration
 * 20230606160043. Here the table name comes from PrefixoDeTabela rather than PrefixoDaCobranca.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160043, "Criação da tabela [AdministracaoDeCredito]")]
    public class _20230606160043_Criacao_De_Campos_Na_Tabela_AdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("AdministracaoDeCredito");
  
        public override void Up()
        {
            Alter.Table(_nomeDaTabela)
                .AddColumn("TipoMovimentoId").AsInt32().Nullable();
        }

        public override void Down()
        {

        }
    }
}
