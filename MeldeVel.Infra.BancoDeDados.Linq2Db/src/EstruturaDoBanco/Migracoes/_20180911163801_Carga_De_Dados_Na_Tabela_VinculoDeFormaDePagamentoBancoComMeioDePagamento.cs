/*
 * Reseeds the VinculoDeFormaDePagamentoBancoComMeioDePagamento link for the DarfSemCodigoBarras
 * payment means. Up first deletes every existing row for that means, then inserts one row linking
 * it to transfer type Utilizado, boleto segment Nenhum and bank payment form Dr. Down does
 * nothing, so rolling back keeps the new row.
 */
using FluentMigrator;
using System.Collections.Generic;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180911163801L, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20180911163801_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// The list is filled from a static factory because an instance field initializer cannot
        /// call instance methods.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePagamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>()
        {
            ObterBoletoTributosDarf()
        };

        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterBoletoTributosDarf()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.DarfSemCodigoBarras,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Utilizado,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.Nenhum,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.Dr
            };
        }

        /// <summary>
        /// FluentMigrator runs the expressions in the order they are declared, so the raw DELETE
        /// finishes before the inserts. It uses the same To&lt;int&gt;() value as the inserted row,
        /// so the table ends with exactly one row for this means, even if earlier rows existed.
        /// </summary>
        public override void Up()
        {
            //Remover cargas que o usuario configurou no SisPag para Meios iguais do SAP ao vincula-lo pela TELA do IB;
            Execute.Sql($"DELETE FROM \"{_nomeDaTabela}\" WHERE \"MeioDePagamento\"={TiposDeMeioPagamento.DarfSemCodigoBarras.To<int>()}");

            // Each entry is written with the enums converted to numbers, TipoDeTransferencia as
            // short and the rest as int. This matches how the earlier seeding migration stored its
            // row.
            foreach (var vinculoDeFormaDePagamentoBancoComMeioDePagamento in _listaDeVinculoDeFormaDePagamentoComMeioDePagamento)
            {
                Insert.IntoTable(_nomeDaTabela)
                    .Row(new
                    {
                        MeioDePagamento = vinculoDeFormaDePagamentoBancoComMeioDePagamento.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculoDeFormaDePagamentoBancoComMeioDePagamento.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculoDeFormaDePagamentoBancoComMeioDePagamento.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculoDeFormaDePagamentoBancoComMeioDePagamento.FormaDePagamentoBanco.To<int>()
                    });
            }
        }

        public override void Down()
        {
        }
    }
}
