/*
 * Drops the NaoGerarSegmentoF column from the prefixed ContratoDePagamento table, leaving
 * GerarSegmentoF in its place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230308111401, "Exclusao do Campo [NaoGerarSegmentoF] na Tabela ContratoDePagamento ")]
    public class _20230308111401_Exclusao_do_Campo_NaoGerarSegmentoF_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // This must run after the column is created, and the lower version number
            // 20230307131501 places that migration earlier.
            Delete.Column("NaoGerarSegmentoF").FromTable(this._nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
