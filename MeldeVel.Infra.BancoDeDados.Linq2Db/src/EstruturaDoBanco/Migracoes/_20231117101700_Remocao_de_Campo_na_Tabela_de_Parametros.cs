/*
 * Drops the DefinirPorPadraoPixTransferenciaEmLote column that migration 20231114095800 added to
 * the Parametro table as a boolean, so that 20231117102700 can re-create it under the same name as
 * an integer; any stored values are discarded.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231117101700, "Exclusao do Campo [DefinirPorPadraoPixTransferenciaEmLote] na Tabela Parametro ")]
    public class _20231117101700_Remocao_de_Campo_na_Tabela_de_Parametros : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            Delete.Column("DefinirPorPadraoPixTransferenciaEmLote").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {

        }
    }
}
