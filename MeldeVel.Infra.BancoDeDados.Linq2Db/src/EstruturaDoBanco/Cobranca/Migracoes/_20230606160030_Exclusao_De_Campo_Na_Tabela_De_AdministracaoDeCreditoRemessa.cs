/*
 * Drops the AgenciaEntrega column from the table that PrefixoDaCobranca names for
 * AdministracaoDeCreditoRemessa, at version 20230606160030. Version 20230606160032 later drops a
 * column of the same name from AdministracaoDeCredito, each table separately.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160030, "Exclusao do Campo [AgenciaEntrega] na Tabela AdministracaoDeCreditoRemessa ")]
    public class _20230606160030_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoRemessa : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoRemessa");

        public override void Up()
        {
            Delete.Column("AgenciaEntrega").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
