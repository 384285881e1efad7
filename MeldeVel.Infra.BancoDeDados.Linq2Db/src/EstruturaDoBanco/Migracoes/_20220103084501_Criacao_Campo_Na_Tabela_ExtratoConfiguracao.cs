/*
 * Adds the nullable IntegracaoVanApi and VanApiCodigo columns to the ExtratoConfiguracao table,
 * and removes both on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220103084501, "Criação de campos [IntegracaoVanApi, VanApiCodigo] na Tabela ExtratoConfiguracao")]
    public class _20220103084501_Criacao_Campo_Na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            // Being nullable, both columns can be added to a table that already holds rows; those
            // rows read null.
            Create.Column("IntegracaoVanApi").OnTable(_nomeDaTabela).AsBoolean().Nullable();
            Create.Column("VanApiCodigo").OnTable(_nomeDaTabela).AsInt32().Nullable();            
        }

        public override void Down()
        {
            // Dropping the columns loses whatever values were saved in them.
            Delete.Column("IntegracaoVanApi").FromTable(_nomeDaTabela);
            Delete.Column("VanApiCodigo").FromTable(_nomeDaTabela);            
        }
    }
}
