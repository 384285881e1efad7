/*
 * Adds one generic remittance movement code row, code 3 with its description, and deletes it on
 * rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180530144001, "Criação de Novo Codigo de Movimento de Remessa Generico [CodigoDeMovimentoRemessaGenerico]")]
    public class _20180530144001_Inclusao_Novo_codigo_CodigoMovimentoRemessaGenerico : Migration
    {
        public override void Up()
        {
            // One insert per dictionary entry; with the single entry this writes Codigo 3 and
            // Descricao "Inclusão de Pagamento Pendente".
            foreach (var param in _listaDeCodigoDeMovimentoDeRemessa)
            {
                Insert.IntoTable(_nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico).Row(new
                {
                    Codigo = param.Key,
                    Descricao = param.Value,

                });
            }
        }

        public override void Down()
        {
            foreach (var param in _listaDeCodigoDeMovimentoDeRemessa)
            {
                // Deletion matches both Codigo and Descricao, so if the description was edited
                // after Up the row stays in the table.
                Delete.FromTable(_nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico).Row(new
                {
                    Codigo = param.Key,
                    Descricao = param.Value,

                });
            }
        }

        #region[Atributos]

        /// <summary>
        /// Nome da Tabela Codigo Movimento Remessa Generico no Banco de Dados
        /// </summary>
        private readonly string _nomeDaTabelaDeCodigoDeMovimentoRemessaGenerico = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("CodigoMovimentoRemessaGenerico");

        /// <summary>
        /// Keys are the Codigo values and must be unique within the dictionary, since a repeated
        /// key throws when this field is initialized.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeCodigoDeMovimentoDeRemessa = new Dictionary<int, string>
        {
            {3 ,"Inclusão de Pagamento Pendente"},
        };

        #endregion
    }
}
