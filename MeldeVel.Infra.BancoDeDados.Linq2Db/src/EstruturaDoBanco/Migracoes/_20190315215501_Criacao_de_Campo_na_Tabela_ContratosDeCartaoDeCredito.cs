/*
 * Adds the nullable boolean column GerarLcmAgrupadoComprovanteCartao to the prefixed
 * ContratosDeCartaoDeCredito table and drops it on rollback.
 */
using System;
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190315215501,"Criação do Campo [GerarLcmAgrupadoComprovanteCartao] na Tabela ContratosDeCartaoDeCredito")]
    public class _20190315215501_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito : FluentMigrator.Migration
    {
        /// <summary>
        /// Shared by Up and Down so both touch the same prefixed table.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Nullable with no default, so existing contract rows hold null after Up.
            Create.Column("GerarLcmAgrupadoComprovanteCartao")
                .OnTable(_nomeDaTabela)
                .AsBoolean().Nullable();
        }

        public override void Down()
        {
            Delete.Column("GerarLcmAgrupadoComprovanteCartao").FromTable(_nomeDaTabela);
        }
    }
}
