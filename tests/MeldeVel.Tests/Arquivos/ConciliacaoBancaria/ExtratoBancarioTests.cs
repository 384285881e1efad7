/*
 * Reads statement files of four layouts through ExtratoArquivo.LeiaArquivoDeExtrato: FEBRABAN CNAB
 * 240, OFX, a CNAB 240 with a zeroed balance date, and a CSV statement. The reader is chosen only
 * by the LayoutDeExtrato code. Each test checks the file date or the entries filled into
 * ListaExtratoTransacao.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using Xunit;

namespace MeldeVel.Tests.Arquivos.ConciliacaoBancaria
{
    /// <summary>
    /// A bank statement read as the bank reconciliation job reads it: an ExtratoArquivo given the
    /// layout code finds its reader through LayoutDeExtrato and the statement reader factory.
    /// </summary>
    public class ExtratoBancarioTests
    {
        /// <summary>
        /// The data files are located beside the test assembly, so the Dados folder has to be in
        /// the build output for these reads to find them.
        /// </summary>
        private static readonly string Dados = Path.Combine(Path.GetDirectoryName(typeof(ExtratoBancarioTests).Assembly.Location), "Arquivos", "ConciliacaoBancaria", "Dados");

        [Fact]
        public void Febraban_Cnab240_le_os_lancamentos_com_data_valor_sentido_e_origem()
        {
            // FEB_EXT_240 selects the FEBRABAN CNAB 240 reader, and this file yields two entries:
            // a credited transfer and a debited charge.
            var extrato = new ExtratoArquivo { LayoutDeExtrato = "FEB_EXT_240" };
            extrato.LeiaArquivoDeExtrato(Path.Combine(Dados, "ExtratoCnab240Febraban.ret"));

            Assert.Equal(new DateTime(2021, 3, 10), extrato.DataDoArquivo);
            Assert.Equal(2, extrato.ListaExtratoTransacao.Count);

            // The credit keeps the zero padding in agency 04321 and account 000000098765, while
            // Historico keeps trailing blanks, hence the Trim.
            var ted = extrato.ListaExtratoTransacao[0];
            Assert.Equal("12345678000199", ted.CnpjExtrato);
            Assert.Equal(new DateTime(2021, 3, 10), ted.DataLancamento);
            Assert.Equal(new DateTime(2021, 3, 9), ted.DataContabil);
            Assert.Equal(1500.75m, ted.ValorLancamento);
            Assert.Equal((int)ExtratoTipoDebitoCreditoEnum.Credito, ted.TipoLancamento);
            Assert.Equal("237", ted.BancoOrigem);
            Assert.Equal("04321", ted.AgenciaOrigem);
            Assert.Equal("000000098765", ted.ContaOrigem);
            Assert.Equal("12345", ted.Documento);
            Assert.Equal("ABC", ted.ComplementoDocumento);
            Assert.Equal("TED RECEBIDA", ted.Historico.Trim());

            // Without an accounting date the entry date stands in; no complement, no origin.
            var tarifa = extrato.ListaExtratoTransacao[1];
            Assert.Equal(new DateTime(2021, 3, 10), tarifa.DataContabil);
            Assert.Equal(29.90m, tarifa.ValorLancamento);
            Assert.Equal((int)ExtratoTipoDebitoCreditoEnum.Debito, tarifa.TipoLancamento);
            // BancoOrigem stays three blanks, not null or empty, when the entry has no origin.
            Assert.Equal("   ", tarifa.BancoOrigem);
        }

        [Fact]
        public void Ofx_le_o_valor_do_lancamento_como_vem_no_arquivo()
        {
            var extrato = new ExtratoArquivo { LayoutDeExtrato = "9999_OFX" };
            extrato.LeiaArquivoDeExtrato(Path.Combine(Dados, "ExtratoPadraoOfx.ofx"));

            Assert.Equal(2, extrato.ListaExtratoTransacao.Count);
            Assert.Equal(150.75m, extrato.ListaExtratoTransacao[0].ValorLancamento);
            Assert.Equal(42m, extrato.ListaExtratoTransacao[1].ValorLancamento);
        }

        [Fact]
        public void Dycoval_Cnab240_le_o_arquivo_com_a_data_do_saldo_zerada()
        {
            // A bank without separate balance-date control sends the batch header's balance date as zeros.
            var extrato = new ExtratoArquivo { LayoutDeExtrato = "707_EXT_240" };
            // The read has to complete despite the zeroed date and still give both entries with
            // their values.
            extrato.LeiaArquivoDeExtrato(Path.Combine(Dados, "ExtratoCnab240Dycoval.ret"));

            Assert.Equal(2, extrato.ListaExtratoTransacao.Count);
            Assert.Equal(1500.75m, extrato.ListaExtratoTransacao[0].ValorLancamento);
        }

        [Fact]
        public void Chase_le_o_cheque_compensado_como_debito()
        {
            // The reader rewrites the file in place before parsing, so it reads a copy.
            var arquivo = Path.Combine(Path.GetTempPath(), "chase_" + Guid.NewGuid().ToString("N") + ".csv");
            // The unique name under the temp folder leaves the data file itself unchanged and
            // keeps concurrent runs from sharing one copy.
            File.Copy(Path.Combine(Dados, "ExtratoChase.csv"), arquivo);
            var extrato = new ExtratoArquivo { LayoutDeExtrato = "10002_EXT_CHASE" };
            extrato.LeiaArquivoDeExtrato(arquivo);
            File.Delete(arquivo);

            Assert.Equal(2, extrato.ListaExtratoTransacao.Count);
            var cheque = extrato.ListaExtratoTransacao[0];
            // An entry of type CHECK is classed as a debit, while the second entry is a credit.
            Assert.Equal("CHECK", cheque.TipoOcorrencia);
            Assert.Equal(new DateTime(2025, 3, 5), cheque.DataLancamento);
            Assert.Equal((int)ExtratoTipoDebitoCreditoEnum.Debito, cheque.TipoLancamento);
            Assert.Equal((int)ExtratoTipoDebitoCreditoEnum.Credito, extrato.ListaExtratoTransacao[1].TipoLancamento);
        }
    }
}
