/*
 * Seeds the prefixed VinculoDeFormaDePagamentoBancoComMeioDePagamento table with one link row
 * built from domain enums. A static factory fills the list. Up turns each entry into a row of four
 * numeric columns and inserts it. Down builds the same four values and deletes the rows that match
 * all of them, so the conversions in Up and Down must stay the same for the delete to find what Up
 * inserted.
 */
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180712145101, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20180712145101_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// A field initializer cannot call instance members, which is why the list is filled by a
        /// static method. Adding another entry here adds one inserted row in Up and one matching
        /// delete in Down.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
        {
            ObterBoletoOrgaosGovernamentalPrefeituraIptu()
        };

        /// <summary>
        /// Builds the single link entry: meio Boleto, transferência DOC, segmento DeArrecadacao,
        /// and forma OrgaosGovernamentais_PrefeituraIptu.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoOrgaosGovernamentalPrefeituraIptu()
        {
            var vinculoDeFormaDePagamentoBancoComMeioDePagamento = new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = TiposDeTransferenciaEnum.DOC,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.DeArrecadacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.OrgaosGovernamentais_PrefeituraIptu
            };
            return vinculoDeFormaDePagamentoBancoComMeioDePagamento;
        }


        public override void Up()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento
                        in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // The property names of the anonymous object become the column names. Each enum is
                // converted to a number before insertion. TipoDeTransferencia goes to short while
                // the other three go to int, so the row carries four numbers.
                Insert
                    .IntoTable(_nomeDaTabela)
                    .Row
                    (
                        new
                        {
                            MeioDePagamento = vinculoDeFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento.To<int>(),
                            TipoDeTransferencia = vinculoDeFormaDePagamentoBancoComMeioDePagamento.TipoDeTransferencia.To<short>(),
                            SegmentoDoBoleto = vinculoDeFormaDePagamentoBancoComMeioDePagamento.SegmentoDoBoleto.To<int>(),
                            FormaDePagamentoBanco = vinculoDeFormaDePagamentoBancoComMeioDePagamento.FormaDePagamentoBanco.To<int>()
                        }
                     );
            }
        }

        public override void Down()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento
                        in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // The delete matches rows where all four columns equal these values. Any number of
                // such rows, duplicates included, are removed, and rows that differ in any of the
                // four are kept.
                Delete
                    .FromTable(_nomeDaTabela)
                    .Row
                    (
                        new
                        {
                            MeioDePagamento = vinculoDeFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento.To<int>(),
                            TipoDeTransferencia = vinculoDeFormaDePagamentoBancoComMeioDePagamento.TipoDeTransferencia.To<short>(),
                            SegmentoDoBoleto = vinculoDeFormaDePagamentoBancoComMeioDePagamento.SegmentoDoBoleto.To<int>(),
                            FormaDePagamentoBanco = vinculoDeFormaDePagamentoBancoComMeioDePagamento.FormaDePagamentoBanco.To<int>()
                        }
                    );
            }
        }
    }
}
