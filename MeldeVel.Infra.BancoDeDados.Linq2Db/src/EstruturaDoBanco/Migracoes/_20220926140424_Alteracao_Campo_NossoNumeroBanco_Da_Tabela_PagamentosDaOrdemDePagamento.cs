/*
 * Widens the NossoNumeroBanco column of PagamentosDaOrdemDePagamento from 15 to 20 characters.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 26/09/2022 - Alteração do tamanho do Campo [NossoNumeroBanco] de 15 para 20 na tabela PagamentosDaOrdemDePagamento
    /// </summary>
    [Migration(20220926140424, "Alteração do tamanho do Campo [NossoNumeroBanco] de 15 para 20 na tabela PagamentosDaOrdemDePagamento")]
    public class _20220926140424_Alteracao_Campo_NossoNumeroBanco_Da_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // Alter.Column restates the whole column definition, so Nullable is repeated here to
            // keep the column accepting null. Values already stored, at most 15 characters long,
            // fit the wider type unchanged.
            Alter.Column("NossoNumeroBanco").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {

        }
    }
}
