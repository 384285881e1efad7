/*
 * Creates the prefixed TipoDePagamentoBanco lookup table, with an integer primary key and a
 * required description. It then seeds the table with the four payment types from _tipoDePagamento.
 * Down drops the whole table, including the seed rows.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170619120701, "Criação da Tabela de TipoDePagamentoBanco")]
    public class _20170619120701_Cricao_Tabela_TipoDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela = "TipoDePagamentoBanco".PrefixoDeTabela();

        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().NotNullable().PrimaryKey()
                .WithColumn("Descricao").AsString(60).NotNullable();

            // One row is inserted per dictionary entry. Codigo is the primary key, so the codes
            // must stay distinct. The dictionary initializer already enforces this by throwing on
            // a repeated key.
            foreach (KeyValuePair<int, string> entry in _tipoDePagamento())
            {
                Insert.IntoTable(_nomeDaTabela)
                    .Row(new { Codigo = entry.Key, Descricao = entry.Value });
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }


        #region METODOS INTERNOS

        /// <summary>
        /// Codes 1 to 4 are the same numbers that other migrations use as the Fornecedor default
        /// and as the OBOE valid values, so they must not be renumbered.
        /// </summary>
        internal IDictionary<int, string> _tipoDePagamento()
        {
            return new Dictionary<int, string>
            {
                { 1, "Fornecedor" },
                { 2, "Salário" },
                { 3, "Benefício" },
                { 4, "Tributo" }
            };
        }
        #endregion
    }
}
