/*
 * Seeds two rows into VinculoDeFormaDePagamentoBancoComMeioDePagamento, each linking a bank
 * payment form to a payment means, and removes them on rollback. Each link is built as a domain
 * object by a static factory and collected in a list field. Each object is then converted column
 * by column into an anonymous row. Up inserts these rows, and Down deletes the rows that match the
 * same four column values.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using FluentMigrator;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211206173545, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20211206173545_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// A field initializer can call only static members, so both factory methods must stay
        /// static. The list order sets the order of the inserts and deletes.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento
            = new() {
                ObterTransferenciaTedJudicialContaCorrente(),
                ObterTransferenciaTedJudicialContaPoupanca(),
            };

        /// <summary>
        /// The two factories differ only in FormaDePagamentoBanco. Both describe a TED transfer
        /// with boleto segment Nenhum; one is for a judicial deposit to a current account and the
        /// other for a judicial deposit to a savings account.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedJudicialContaCorrente() {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento() {
                MeioDePagamento = TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Ted,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Nenhum,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.DepositoJudicialEmContaCorrente
            };
        }

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTransferenciaTedJudicialContaPoupanca() {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento() {
                MeioDePagamento = TiposDeMeioPagamento.Transferencia,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Ted,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Nenhum,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.DepositoJudicialEmPoupanca
            };
        }

        public override void Up() {

            foreach (var vinculoFormaDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento) {
                Insert.IntoTable(_nomeDaTabela).Row(
                    new {
                        MeioDePagamento = vinculoFormaDePagamento.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculoFormaDePagamento.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculoFormaDePagamento.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculoFormaDePagamento.FormaDePagamentoBanco.To<int>()
                    }
                );
            }

        }

        public override void Down() {
            foreach (var vinculoFormaDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento) {
                // Keep these conversions identical to the ones in Up, since the delete matches on
                // all four column values.
                Delete.FromTable(_nomeDaTabela).Row(
                    new {
                        MeioDePagamento = vinculoFormaDePagamento.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculoFormaDePagamento.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculoFormaDePagamento.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculoFormaDePagamento.FormaDePagamentoBanco.To<int>()
                    }
                );
            }
        }
    }
}
