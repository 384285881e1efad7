/*
 * Builds the payment remittance CSV from the inherited ContaCorrente as one header line followed
 * by one detail line per qualifying payment. CrieListaDeRegistros creates the header and adds it
 * to the list first. AdicioneDetalhe then appends the details and afterwards fills the count and
 * total on that same header object, so the header is written with the final figures even though it
 * was added before the details were known. The multi-record engine writes each object with the
 * record class it belongs to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv
{
    public class RemessaBancoJPMorganPagCsv : BaseGeradorDeArquivoDeRemessa
    {
        public RemessaBancoJPMorganPagCsv()
        {
            LayoutBancario = new BancoJPMorganPagCsvLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoJPMorganPagCsvHeader), typeof(BancoJPMorganPagCsvDetalhe));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();
            var header = ObterRegistroHeader();
            listaDeRegistros.Add(header);
            AdicioneDetalhe(listaDeRegistros, header);
            return listaDeRegistros;
        }

        private BancoJPMorganPagCsvHeader ObterRegistroHeader()
        {
            // Date and time are formatted separately into the yyyyMMdd and HHmm columns. Count and
            // total stay unset here and are filled later by AdicioneDetalhe.
            string dataDeEnvio = DateTime.Now.ConverteDataParaString("yyyyMMdd");
            string horarioDeEnvio = DateTime.Now.ConverteDataParaString("HHmm");

            var reg = new BancoJPMorganPagCsvHeader
                      {
                          DataDeEnvio = dataDeEnvio,
                          HorarioDeEnvio = horarioDeEnvio
                      };
            return reg;
        }
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Keeps the payments whose modality is in the given array, in their original order.
            return ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }

        private void AdicioneDetalhe(List<object> listaDeRegistros, BancoJPMorganPagCsvHeader header)
        {
            // Only these transfer and credit modalities become detail lines, and any other payment
            // in the account is left out of the file.
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro = new[]
                                                                           {
                                                                               EnumModalidadesDePagamentoGenerico.TedCip,
                                                                               EnumModalidadesDePagamentoGenerico.TedStr,
                                                                               EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                                                                               EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                                                                               EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,  
                                                                               EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                                                                               EnumModalidadesDePagamentoGenerico.DocCompe
                                                                           };

            var lotesDeDetalhes = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            var qtdTotalDocs = 0;
            var valorTotalDocs = 0.00m;

            // With no matching payment the method returns before touching the header, so
            // TotalDeFaturas stays 0 and ValorTotalDasFaturas stays null.
            if (!lotesDeDetalhes.Any()) return;

            // GroupBy keeps the order in which each modality and payment-type pair first appears,
            // and items keep their order within a group. For payments A (TedCip), B (DocCompe) and
            // C (TedCip), the details come out A, C, B.
            var agrupados =
                lotesDeDetalhes.GroupBy(c => new { c.ModalidadeDePagamento, c.TipoDePagamento }).ToList();
            foreach (var agrupado in agrupados)
            {
                var lista = agrupado.ToList();
                foreach (var item in lista)
                {
                    qtdTotalDocs++;
                    var reg = ObterRegistroDetalhe(item);
                    listaDeRegistros.Add(reg);
                    valorTotalDocs += item.ValorDoPagamento;
                }
            }
            // The header total sums ValorDoPagamento and is passed through FormatarValor(2).
            header.ValorTotalDasFaturas = valorTotalDocs.FormatarValor(2);
            header.TotalDeFaturas = qtdTotalDocs;
        }

        private BancoJPMorganPagCsvDetalhe ObterRegistroDetalhe(TransacaoDePagamento transacaoDePagamento)
        {
            // Only the first invoice, if there is one, supplies ReferenciaFatura and DataFatura. A
            // null or empty NotasFiscais leaves both unset, and the default DataFatura is then
            // written as 00010101 by the yyyyMMdd converter.
            var notaFiscal = transacaoDePagamento.NotasFiscais?.FirstOrDefault();

            // Client columns come from the account's Sacado and supplier columns from the
            // payment's Cedente. Both due-date columns carry the actual payment date, and Ref1
            // carries SeuNumero, which the return reader maps back.
            var reg = new BancoJPMorganPagCsvDetalhe
                      {
                          ReferenciaCliente = ContaCorrente.Sacado.CnpjCpf,
                          NomeDeCliente = ContaCorrente.Sacado.Nome,
                          ReferenciaFornecedor = transacaoDePagamento.Cedente.CnpjCpf,
                          NomeDeFornecedor = transacaoDePagamento.Cedente.Nome,
                          DataDeVencimento = transacaoDePagamento.DataRealDaEfetivacaoDoPagamento,
                          DataDeVencimento2 = transacaoDePagamento.DataRealDaEfetivacaoDoPagamento,
                          Moeda = "GALTAVEX",
                          ValorDaFatura = transacaoDePagamento.ValorDoDocumento.FormatarValor(2),
                          Descricao = transacaoDePagamento.Observacoes,
                          Ref1 = transacaoDePagamento.SeuNumero
                      };

            if (notaFiscal == null) return reg;

            reg.ReferenciaFatura = notaFiscal.Numero;
            reg.DataFatura = notaFiscal.DataEmissao;

            return reg;
        }
    }
}
