/*
 * Seeds one more row in the prefixed VinculoDeFormaDePagamentoBancoComMeioDePagamento table, built
 * from four domain enums. A static factory fills the list. Up converts each enum to a number and
 * inserts the row, and Down deletes the rows matching those same four numbers. Down is written
 * before Up, but the framework calls each by direction, not by position in the class.
 */
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180827104701, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20180827104701_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// Filled through a static method because a field initializer may not touch instance
        /// members. Each entry yields one insert in Up and one delete in Down.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
        {
            ObterBoletoTributosDarJ()
        };

        /// <summary>
        /// Returns the entry with meio Boleto, transferência DOC, segmento DeArrecadacao and forma
        /// TributosDA_RJ.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoTributosDarJ()
        {
            var vinculoDeFormaDePagamentoBancoComMeioDePagamento = new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.Boleto,
                TipoDeTransferencia = TiposDeTransferenciaEnum.DOC,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.DeArrecadacao,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.TributosDA_RJ
            };
            return vinculoDeFormaDePagamentoBancoComMeioDePagamento;
        }

        /// <summary>
        /// Rebuilds the same four numeric values that Up inserted. It deletes every row in which
        /// all four columns match, duplicates included.
        /// </summary>
        public override void Down()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento
                in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // TipoDeTransferencia is converted to short and the others to int, just as in Up.
                // If the two conversions drifted apart, the delete would not match the inserted
                // row.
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

        /// <summary>
        /// Inserts one row per list entry, so here exactly one row.
        /// </summary>
        public override void Up()
        {
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento
                in _listaDeVinculoDeFormaDePagamentoComMeioDePAgamento)
            {
                // The anonymous object's property names are the column names, and the values are
                // the enums converted to numbers.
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
    }
}
