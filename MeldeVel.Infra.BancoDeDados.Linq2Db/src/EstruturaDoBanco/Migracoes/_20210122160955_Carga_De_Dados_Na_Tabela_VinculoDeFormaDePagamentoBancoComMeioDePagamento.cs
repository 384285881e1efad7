/*
 * Seeds the VinculoDeFormaDePagamentoBancoComMeioDePagamento table with one link between the meio
 * de pagamento TributoSemCodigoDeBarras and the bank form TributoGps. Each link is first built as
 * a domain object and held in a list set up by a field initializer. Up then walks that list and
 * inserts one row per entry, converting each enum value to a number.
 */
using System.Collections.Generic;
using FluentMigrator;

using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.FormaDePagamentoBancoComMeioDePagamento;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210122160955, "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20210122160955_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : FluentMigrator.Migration
    {
        /// <summary>
        /// This is the physical table name produced by PrefixoDeTabela, and every inserted row goes
        /// here.
        /// </summary>
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        /// <summary>
        /// A field initializer may only call static members, which is why ObterTipoTributoGps is
        /// static, and more links are seeded by appending more entries here.
        /// </summary>
        private readonly List< VinculoDeFormaDePagamentoBancoComMeioDePagamento> _listaDeVinculoDeFormaDePagamentoComMeioDePagamento = new List<VinculoDeFormaDePagamentoBancoComMeioDePagamento>
                                                                            {
                                                                                ObterTipoTributoGps()
                                                                            };

        /// <summary>
        /// Transfer type and boleto segment are both NaoDefinido, so only the meio de pagamento and
        /// the bank form carry a specific value.
        /// </summary>
        private static VinculoDeFormaDePagamentoBancoComMeioDePagamento ObterTipoTributoGps()
        {
            return new VinculoDeFormaDePagamentoBancoComMeioDePagamento
            {
                MeioDePagamento      = TiposDeMeioPagamento.TributoSemCodigoDeBarras,
                TipoDeTransferencia  = TiposDeTransferenciaEnum.NaoDefinido,
                SegmentoDoBoleto     = TipoSegmentoDeBoletoEnum.NaoDefinido,
                FormaDePagamentoBanco = TiposDeFormaDePagamentoBancoEnum.TributoGps,
            };
        }

        public override void Up()
        {
            // The property names of the anonymous object become column names, and each enum goes
            // through To<...>(), with TipoDeTransferencia as short and the others as int.
            foreach (var tipoDeEnvio in _listaDeVinculoDeFormaDePagamentoComMeioDePagamento)
                Insert.IntoTable(_nomeDaTabela).Row(new
                                                    {
                                                        MeioDePagamento        = tipoDeEnvio.MeioDePagamento.To<int>(),
                                                        TipoDeTransferencia    = tipoDeEnvio.TipoDeTransferencia.To<short>(),
                                                        SegmentoDoBoleto       = tipoDeEnvio.SegmentoDoBoleto.To<int>(),
                                                        FormaDePagamentoBanco      = tipoDeEnvio.FormaDePagamentoBanco.To<int>()
                                                    });
        }
        public override void Down() {}
    }
}
