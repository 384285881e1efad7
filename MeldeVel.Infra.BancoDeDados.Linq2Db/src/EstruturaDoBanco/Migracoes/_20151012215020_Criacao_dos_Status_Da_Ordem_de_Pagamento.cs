/*
 * Creates the status lookup for payment orders and seeds it with four codes, 0 through 3, each
 * with its description. Down drops the table together with its rows.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151012215020, TransactionBehavior.None)]
    public class _20151012215020_Criacao_dos_Status_Da_Ordem_de_Pagamento : Migration
    {
        /// <summary>
        /// Public, static and not readonly, so other code can read the table name; it is computed
        /// once through PrefixoDeTabela.
        /// </summary>
        public static string NomeDaTabelaDeStatusDaOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDaOrdemDePagamento");

        private readonly Dictionary<int, string> _listaDeStatus = new Dictionary<int, string>
        {
            { 0, "Nenhum" },
            { 1, "Aberto"},
            { 2, "Processado" },
            { 3, "Cancelado" }
        };

        public override void Up()
        {
            Create.Table(NomeDaTabelaDeStatusDaOrdemDePagamento)
                .WithColumn("Codigo")
                .AsInt16()
                .PrimaryKey("PK_" + NomeDaTabelaDeStatusDaOrdemDePagamento + "_Codigo")
                .WithColumn("Descricao")
                .AsString(300);

            // Seeding follows Create.Table within Up so that the table exists first. Each
            // dictionary key is stored in the Int16 primary key, so it must be unique and within
            // Int16 range.
            foreach (var item in _listaDeStatus)
            {
                Insert.IntoTable(NomeDaTabelaDeStatusDaOrdemDePagamento).Row(new
                {
                    Codigo = item.Key,
                    Descricao = item.Value
                });
            }
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabelaDeStatusDaOrdemDePagamento);
        }
    }
}
