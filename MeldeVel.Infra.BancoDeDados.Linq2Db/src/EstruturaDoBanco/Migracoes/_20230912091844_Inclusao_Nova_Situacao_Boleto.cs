/*
 * Seeds the prefixed BoletoSituacao table with situation Id 9, Antecipado.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230912091844, "Inclusão da Situação [Antecipado] na Tabela de Situção de Boleto")]
    public class _20230912091844_Inclusao_Nova_Situacao_Boleto : Migration
    {
        /// <summary>
        /// Internal static, so other code in the assembly can reach this table name.
        /// </summary>
        internal static readonly string tabelaDeBoletoSituacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoSituacao");

        public override void Up()
        {
            // The Id is written explicitly, so the insert fails if a row with Id 9 already exists
            // and the table enforces unique ids. Each further pair would add one more situation
            // row.
            var novosBoletoSituacoes = new Dictionary<int, string>
            {
                { 9, "Antecipado" }
            };

            foreach (var item in novosBoletoSituacoes)
            {
                Insert.IntoTable(tabelaDeBoletoSituacao)
                      .Row(new { Id = item.Key, Descricao = item.Value })
                      ;
            }
        }

        public override void Down()
        {
           
        }
    }
}
