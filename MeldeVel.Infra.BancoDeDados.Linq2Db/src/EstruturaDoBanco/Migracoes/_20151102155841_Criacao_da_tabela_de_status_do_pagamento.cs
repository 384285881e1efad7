/*
 * Creates a lookup table of payment statuses and seeds it from StatusDoPagamentoEnum. Each member
 * listed in the dictionary becomes one row that pairs its numeric value with a Portuguese
 * description. Up creates the table first and then queues one insert per entry. Down drops the
 * table, which removes the seeded rows with it.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using StatusDePagamento = MeldeVel.Dominio.Pagamentos.Administracoes.StatusDoPagamentoEnum;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151102155841)]
    public class _20151102155841_Criacao_da_tabela_de_status_do_pagamento : Migration
    {
        public static readonly string NomeDaTabelaStatusDePagamento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDoPagamento");

        /// <summary>
        /// Keys are the enum values cast to int, and two members sharing a value would make this
        /// initializer throw when the migration is constructed. The Codigo column is 16-bit, so
        /// each value must fit in a short.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeStatus = new Dictionary<int, string>
                                                                  {
                                                                      { ((int) StatusDePagamento.NaoAlterar), "Não Alterar" },
                                                                      { ((int) StatusDePagamento.Previsao), "Previsão" },
                                                                      { ((int) StatusDePagamento.Gerado), "Gerado" },
                                                                      { ((int) StatusDePagamento.Cancelado), "Cancelado" },
                                                                      { ((int) StatusDePagamento.Pago), "Pago" }
                                                                  };

        public override void Up()
        {
            Create.Table(NomeDaTabelaStatusDePagamento)
                .WithColumn("Codigo")
                .AsInt16().PrimaryKey("PK_" + NomeDaTabelaStatusDePagamento + "_Codigo")
                .WithColumn("Descricao")
                .AsString(300);

            // Dictionary enumeration order is not guaranteed. That does no harm here, because rows
            // are told apart only by Codigo.
            foreach (var item in _listaDeStatus)
            {
                Insert.IntoTable(NomeDaTabelaStatusDePagamento)
                    .Row(new
                         {
                             Codigo = item.Key,
                             Descricao = item.Value
                         });
            }
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabelaStatusDePagamento);
        }
    }
}
