/*
 * Drops the integer DefinirPorPadraoPixTransferenciaEmLote column that migration 20231117102700
 * created on the Parametro table; migration 20231121114000, which runs next, then adds
 * MeioPagamentoPadraoTransferenciaEmLote.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231121113000, "Exclusao do Campo [DefinirPorPadraoPixTransferenciaEmLote] na Tabela Parametro ")]
    public class _20231121113000_Remocao_de_Campo_na_Tabela_de_Parametros : Migration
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
