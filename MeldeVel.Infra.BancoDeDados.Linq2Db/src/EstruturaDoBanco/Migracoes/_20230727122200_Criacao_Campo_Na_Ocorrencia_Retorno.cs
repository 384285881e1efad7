/*
 * Adds the nullable integer column LancamentoAgrupadoId to the prefixed
 * OcorrenciaDoRetornoDeOrdemDePagamento table and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230727122200, "Criação Coluna LancamentoAgrupadoId na Ocorrencia de Retorno")]
    public class _20230727122200_Criacao_Campo_Na_Ocorrencia_Retorno : Migration
    {

        /// <summary>
        /// Holds the OcorrenciaDoRetornoDeOrdemDePagamento table name.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OcorrenciaDoRetornoDeOrdemDePagamento");

        public override void Up()
        {
            // Only a plain nullable column is created, with no foreign key or index tying it to
            // another table.
            Create.Column("LancamentoAgrupadoId")
                .OnTable(_nomeDaTabelaParametro)
                .AsInt32()
                .Nullable()
                ;
        }

        public override void Down()
        {
            Delete.Column("LancamentoAgrupadoId")
                 .FromTable(_nomeDaTabelaParametro)
                 ;
        }
        
    }
}
