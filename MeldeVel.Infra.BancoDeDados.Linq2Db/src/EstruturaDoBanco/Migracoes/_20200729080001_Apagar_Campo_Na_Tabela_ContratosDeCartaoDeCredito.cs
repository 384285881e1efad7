/*
 * Drops the NaoValidarDataNaConciliacao column from ContratosDeCartaoDeCredito on Up; Down does
 * not recreate it, so rolling back past this version leaves the column absent and any values it
 * held are lost.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200729080001L, "Apagar o Campo [NaoValidarDataNaConciliacao] da tabela ContratosDeCartaoDeCredito")]
    public class _20200729080001_Apagar_Campo_Na_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            Delete.Column("NaoValidarDataNaConciliacao").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
            // Sem Acao Necessaria
        }
    }
}
