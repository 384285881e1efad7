/*
 * Adds a nullable boolean FilialPadrao column to the ConvenioAdministracaoDeCreditoFilial table,
 * whose name comes from PrefixoDeTabela. Down is empty.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160020, "Criação das coluna [FilialPrincipal] na Tabela ConvenioAdministracaoDeCreditoFilial")]
    public class _20230606160020_Criacao_De_Campos_Na_Tabela_ConvenioAdministracaoDeCreditoFilial : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConvenioAdministracaoDeCreditoFilial");

        public override void Up()
        {
            // Existing rows get null rather than false, so code reading this column can see three
            // states.
            Alter.Table(_nomeDaTabela).AddColumn("FilialPadrao").AsBoolean().Nullable();
        }

        public override void Down()
        {
        }
    }
}
