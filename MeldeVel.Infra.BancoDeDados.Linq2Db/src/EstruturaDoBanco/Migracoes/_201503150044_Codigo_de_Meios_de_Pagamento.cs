/*
 * Creates the prefixed MeiosDePagamento table and fills it with one row for each entry of a fixed
 * code-to-description list; Down drops the table together with its rows.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(201503150044, TransactionBehavior.None)]
    public class _201503150044_Codigo_de_Meios_de_Pagamento : Migration
    {
        public static readonly string MeiosDePagamentoTable = "MeiosDePagamento".PrefixoDeTabela();

        /// <summary>
        /// Each key becomes Codigo and each value becomes Descricao. Keys 0 to 11 fit the Int16
        /// column, and every description stays under the 300-character limit.
        /// </summary>
        readonly Dictionary<int, string> _listaDeMeiosDePagamento = new Dictionary<int, string>() {
            { 0, "Não Configurado" },
            { 1, "Boleto" },
            { 2, "Transferência" },
            { 3, "Salário" },
            { 4, "Gps - Guia da Previdência Social Fgts – GFIP" },
            { 5, "Fgts" },
            { 6, "DARF" },
            { 7, "GARE – SP ICMS" },
            { 8, "GNRE e Tributos Estaduais" },
            { 9, "IPTU" },
            { 10, "IPVA" },
            { 11, "DPVAT" }
        };


        public override void Up()
        {
            Create.Table(MeiosDePagamentoTable)
                .WithColumn("Codigo").AsInt16()
                .WithColumn("Descricao").AsString(300);


            // With TransactionBehavior.None, the runner opens no transaction here, so a failing
            // insert leaves the table and the earlier rows in place.
            foreach (var meioDePagamento in _listaDeMeiosDePagamento)
            {
                Insert.IntoTable(MeiosDePagamentoTable)
                    .Row(new { Codigo = meioDePagamento.Key, Descricao = meioDePagamento.Value });
            }


        }

        public override void Down()
        {
            Delete.Table(MeiosDePagamentoTable);
        }
    }
}
