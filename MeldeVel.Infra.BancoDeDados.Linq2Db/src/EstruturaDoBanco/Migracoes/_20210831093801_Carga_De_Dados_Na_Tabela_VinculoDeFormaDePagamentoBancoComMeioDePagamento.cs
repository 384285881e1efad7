/*
 * Links payment form 12 to meio de pagamento 3 for boleto segments 5 and 6 in
 * VinculoDeFormaDePagamentoBancoComMeioDePagamento, with TipoDeTransferencia 0.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210831093801,
    description: "Carga de Dados na Tabela [VinculoDeFormaDePagamentoBancoComMeioDePagamento]")]
    public class _20210831093801_Carga_De_Dados_Na_Tabela_VinculoDeFormaDePagamentoBancoComMeioDePagamento : Migration
    {
        /// <summary>
        /// These named constants hold the raw codes written to the link table. Code 12 is the
        /// payment form inserted by migration 20210831092601, which has a lower version and so runs
        /// before this one.
        /// </summary>
        private const int SegmentoBoletoOrgaoGovernamentais = 5;
        private const int SegmentoBoletoCarnesAssemelhados = 6;
        private const int FormaDePagamentoOutroTributosComCodigoDeBarras= 12;
        private const int MeioDePagamentoBoletoDeArrecadacao = 3;
        private const int TipoDeTransferenciaNenhuma = 0;
        private readonly string _nomeDaTabela = PrefixoDeTabela("VinculoDeFormaDePagamentoBancoComMeioDePagamento");

        public override void Up()
        {
            // The two rows are identical except for SegmentoDoBoleto, which is 5 on this row and 6
            // on the next.
            Insert.IntoTable(_nomeDaTabela).Row(new { MeioDePagamento = MeioDePagamentoBoletoDeArrecadacao, TipoDeTransferencia = TipoDeTransferenciaNenhuma, SegmentoDoBoleto = SegmentoBoletoOrgaoGovernamentais, FormaDePagamentoBanco = FormaDePagamentoOutroTributosComCodigoDeBarras });
            Insert.IntoTable(_nomeDaTabela).Row(new { MeioDePagamento = MeioDePagamentoBoletoDeArrecadacao, TipoDeTransferencia = TipoDeTransferenciaNenhuma, SegmentoDoBoleto = SegmentoBoletoCarnesAssemelhados, FormaDePagamentoBanco = FormaDePagamentoOutroTributosComCodigoDeBarras });
        }

        public override void Down()
        {
          
        }
    }
}
