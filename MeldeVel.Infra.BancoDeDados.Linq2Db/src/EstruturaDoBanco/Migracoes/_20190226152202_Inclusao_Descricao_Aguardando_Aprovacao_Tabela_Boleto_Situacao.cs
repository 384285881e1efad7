/*
 * Inserts one row per entry of _listaDeSituacaoBoleto into the table named by
 * PrefixoDeTabela("BoletoSituacao"), with the key as Id and the text as Descricao; here that is Id
 * -1 with "Aguardando Aprovação". Down deletes the rows that match both Id and Descricao.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Adds code -1 to the BoletoSituacao table. Inserting a code that already exists fails if
    /// Id is unique.
    /// </summary>
    [Migration(20190226152202, "Inclusão Descrição Aguardando Aprovação para Situação do boleto ")]
    public class _20190226152202_Inclusao_Descricao_Aguardando_Aprovacao_Tabela_Boleto_Situacao : Migration
    {
        private readonly string _nomeDaTabelaDeSituacaoDeBoleto = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoSituacao");

        /// <summary>
        /// Up and Down both loop over this dictionary, so adding entries here adds rows on Up and
        /// deletions on Down.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeSituacaoBoleto = new Dictionary<int, string>
        {
            [-1] = "Aguardando Aprovação",
        };

        public override void Up()
        {
            foreach (var situacaoBoleto in _listaDeSituacaoBoleto)
            {
                Insert.IntoTable(_nomeDaTabelaDeSituacaoDeBoleto).Row(new
                {
                   Id = situacaoBoleto.Key,
                   Descricao = situacaoBoleto.Value
                });
            }
        }

        public override void Down()
        {
            foreach(var situacaoBoleto in _listaDeSituacaoBoleto)
            {
                // A row whose Descricao was changed after Up no longer matches and stays in place.
                Delete.FromTable(_nomeDaTabelaDeSituacaoDeBoleto).Row(new
                {
                    Id= situacaoBoleto.Key,
                    Descricao = situacaoBoleto.Value
                });
            }
        }
    }
}
