/*
 * Adds a nullable integer SequenciaRemessa column to the ConvenioAdministracaoDeCredito table, and
 * the empty Down leaves it in place.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
    using FluentMigrator;

    [Migration(20230606160019, "Criação das coluna [SequenciaRemessa] na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160019_Criacao_De_Campos_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        /// <summary>
        /// The name comes from PrefixoDeTabela, not PrefixoDaCobranca, so it is built by a
        /// different helper than the AdministracaoDeCredito tables nearby.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            Alter.Table(_nomeDaTabela).AddColumn("SequenciaRemessa").AsInt32().Nullable();
        }

        public override void Down()
        {
        }
    }
}
