/*
 * Loads four rows into the table that links a payment method to a bank payment form: PIX transfer
 * to the own bank or another bank, and PIX QR code for the own bank or another bank. Static
 * factory methods build domain objects, and a field list collects them when the class is
 * constructed. Up converts each enum property to its number with To and inserts one row per
 * object. Down is empty.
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
    /// <summary>
    /// The L suffix makes the version a long literal; the value is the same as for the other
    /// migrations.
    /// </summary>
    [Migration(20200924152401L,"Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20200924152401_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        /// <summary>
        /// The table name follows the domain class name through nameof, so renaming
        /// VinculoDeFormaDePagamentoBancoComMeioDePagamento changes the table that Up writes to.
        /// </summary>
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(VinculoDeFormaDePagamentoBancoComMeioDePagamento));

        /// <summary>
        /// Each entry links a payment method to the bank's payment form; PIX options use NaoDefinido
        /// for the slip segment.
        /// </summary>
        private readonly List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
            _listaDeVinculoDeFormaDePagamentoComMeioDePagamento =
                new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
                {
                    ObterTipoTransferenciaPixNoBanco(),
                    ObterTipoTransferenciaPixOutroBanco(),
                    ObterTipoBoletoPixNoBanco(),
                    ObterTipoBoletoPixOutroBanco()
                };

        /// <summary>
        /// The factories are static because a field initializer cannot call instance methods. This
        /// one pairs a PIX transfer within the same bank with the matching bank payment form.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTipoTransferenciaPixNoBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.PixTransferencia,
                TipoDeTransferencia = TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco
            };
        }

        /// <summary>
        /// Differs from the own-bank case only in TipoDeTransferencia and FormaDePagamentoBanco.
        /// Both values are the other-bank variants.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTipoTransferenciaPixOutroBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.PixTransferencia,
                TipoDeTransferencia = TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco
            };
        }

        /// <summary>
        /// PIX QR code entries have no transfer type, so TipoDeTransferencia is Nenhum.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTipoBoletoPixNoBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.PixQrCode,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Nenhum,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeProprioBanco
            };
        }

        /// <summary>
        /// Matches the own-bank QR code entry except that FormaDePagamentoBanco is
        /// PixQrCodeOutroBanco.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTipoBoletoPixOutroBanco()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento = TiposDeMeioPagamento.PixQrCode,
                TipoDeTransferencia = TiposDeTransferenciaEnum.Nenhum,
                SegmentoDoBoleto = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.PixQrCodeOutroBanco
            };
        }

        public override void Up()
        {
            // Four entries produce four inserts, in the list's order. No key column is supplied,
            // so the row identity depends on how the table itself assigns one.
            foreach (var vinculo in _listaDeVinculoDeFormaDePagamentoComMeioDePagamento)
            {
                // The enums are stored as their numbers; TipoDeTransferencia is short to match
                // the short codes in TiposDeTransferencia.
                Insert.IntoTable(_nomeDaTabela).Row(
                    new
                    {
                        MeioDePagamento = vinculo.MeioDePagamento.To<int>(),
                        TipoDeTransferencia = vinculo.TipoDeTransferencia.To<short>(),
                        SegmentoDoBoleto = vinculo.SegmentoDoBoleto.To<int>(),
                        FormaDePagamentoBanco = vinculo.FormaDePagamentoBanco.To<int>()
                    });
            }
        }

        /// <summary>
        /// Down does nothing, so these link rows stay after a rollback.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
