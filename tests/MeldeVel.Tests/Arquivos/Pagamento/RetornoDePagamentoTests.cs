/*
 * Reads payment return files for several layout codes into the account's ListaDePagamentos and
 * checks the parsed fields. Some tests read fixture files from the Dados folder beside the test
 * assembly. Others build fixed-width lines with CnabTeste.Linha from a length and (column, text)
 * pairs, write them with CnabTeste.ArquivoTemporario, and delete the file after reading. One test
 * generates a remittance through RemessaDePagamentoTests, removes a line, and reads the result
 * back as a return. The last test walks the exception chain to find the reader's message for a
 * line it cannot recognise.
 */
using System;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using Xunit;

namespace MeldeVel.Tests.Arquivos.Pagamento
{
    /// <summary>
    /// A payment return read as the payment return job reads it: a ContaCorrente given the layout code
    /// finds the reader through LayoutsDePagamento and FabricaDeLeitoresDeArquivosDeRetorno, and the
    /// reader turns the lines into payments.
    /// </summary>
    public class RetornoDePagamentoTests
    {
        /// <summary>
        /// Resolved from the test assembly's own location rather than the working directory, so the
        /// fixtures must be copied into Arquivos/Pagamento/Dados in the build output.
        /// </summary>
        private static readonly string Dados = Path.Combine(Path.GetDirectoryName(typeof(RetornoDePagamentoTests).Assembly.Location), "Arquivos", "Pagamento", "Dados");

        /// <summary>
        /// Always reads with layout 237_PagBradesco. Only the layout is set, so the account number
        /// and the payments checked afterwards are filled in by the reader itself.
        /// </summary>
        private static ContaCorrente Leia(string arquivo)
        {
            var contaCorrente = new ContaCorrente { LayoutDePagamento = "237_PagBradesco" };
            contaCorrente.LeiaArquivoDeRetornoDePagamento(Path.Combine(Dados, arquivo));
            return contaCorrente;
        }

        [Fact]
        public void Bradesco_PagFor_le_cada_detalhe_com_seus_campos_e_a_data_de_liquidacao_do_header()
        {
            var conta = Leia("RetornoBradescoPag183.ret");

            // The bank code was never set on this account, so this value comes from the file.
            Assert.Equal("237", conta.NumeroDaConta.CodigoDoBanco);
            Assert.Equal(3, conta.ListaDePagamentos.Count);

            var primeiro = conta.ListaDePagamentos[0];
            Assert.Equal("123456789", primeiro.Cedente.CnpjCpf);
            Assert.Equal("01234", primeiro.NumeroDaConta.NumeroDaAgencia);
            Assert.Equal("0000000567890", primeiro.NumeroDaConta.NumeroDaConta);
            Assert.Equal(1234.56m, primeiro.ValorDoPagamento);
            Assert.Equal(1234.56m, primeiro.ValorDoDocumento);
            Assert.Equal("60746948", primeiro.FinalidadeDocTedTransferenciaPorBanco);
            // Per the test's name, the payment date is taken from the header's settlement date and
            // not from each detail.
            Assert.Equal(new DateTime(2021, 3, 6), primeiro.DataDePagamento);
            Assert.Equal(new[] { "00" }, primeiro.OcorrenciasDeRetorno);

            Assert.Equal(9.90m, conta.ListaDePagamentos[1].ValorDoPagamento);
            // The trailer's record count comes last.
            Assert.Equal(4m, conta.ListaDePagamentos.Last().ValorOutrasEntidade);
        }

        [Fact]
        public void Bradesco_PagFor_500_le_todas_as_ocorrencias_de_279_a_288()
        {
            // The header and detail are laid out field by field, with no fixture file, so that the
            // occurrence field at 279 can carry exactly the codes under test.
            var header = CnabTeste.Linha(500, (1, "0"), (2, "00012345"), (10, "2"), (11, "011222333000181"), (26, "EMPRESA TESTE LTDA"),
                (66, "20"), (68, "2"), (69, "00003"), (74, "00003"), (79, "20250310"), (87, "103000"), (106, "0"), (495, "000001"));
            // "BDAEAB" fills only six of the ten columns 279-288. The reader must split it into
            // two-character codes and return no entries for the blank pairs after it.
            var detalhe = CnabTeste.Linha(500, (1, "1"), (2, "2"), (3, "033444555000199"), (18, "FORNECEDOR EXEMPLO LTDA"),
                (96, "237"), (99, "04321"), (104, "1"), (105, "0000000098765"), (118, "2"), (120, "PAG000123"),
                (166, "20250310"), (190, "00000"), (195, "0000098765"), (205, "000000000098765"), (220, "000000000000000"), (235, "000000000000000"),
                (250, "05"), (252, "0000000000"), (264, "01"), (266, "20250310"), (277, "01"), (279, "BDAEAB"),
                (289, "0"), (290, "00"), (473, "00000"), (479, "1"), (495, "000002"));
            var trailer = CnabTeste.Linha(500, (1, "9"), (2, "000003"), (8, "00000000000098765"), (495, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);
            // This is a different layout code from the one Leia uses, so the 500-column PagFor
            // reader is the one exercised here.
            var conta = new ContaCorrente { LayoutDePagamento = "237_PagFor" };
            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            var pagamento = Assert.Single(conta.ListaDePagamentos);
            Assert.Equal(new[] { "BD", "AE", "AB" }, pagamento.OcorrenciasDeRetorno);
            // 987.65 is read from the digits 98765, with two implied decimal places.
            Assert.Equal(987.65m, pagamento.ValorDoPagamento);
        }

        [Fact]
        public void Bank_of_America_CNAB240_le_o_segmento_N_de_GPS_com_tipo_de_registro_na_coluna_8_e_segmento_na_14()
        {
            // The bank code is set alongside the layout because the reader is found from the
            // account and both values are given.
            var conta = new ContaCorrente { LayoutDePagamento = "755_CNAB240", CodigoDoBanco = "755" };
            conta.LeiaArquivoDeRetornoDePagamento(Path.Combine(Dados, "RetornoBankOfAmericaGps240.ret"));

            var pagamento = Assert.Single(conta.ListaDePagamentos);
            Assert.Equal("SEUNUM0000000001", pagamento.SeuNumero);
            Assert.Equal("NOSSONUMERO000000001", pagamento.NossoNumero);
            // Trim is needed because the name comes back padded with blanks to its field width.
            Assert.Equal("CONTRIBUINTE GPS LTDA", pagamento.Cedente.Nome.Trim());
            Assert.Equal(new DateTime(2024, 3, 15), pagamento.DataDePagamento);
            Assert.Equal(1234.56m, pagamento.ValorDoPagamento);
            Assert.Equal(new[] { "00" }, pagamento.OcorrenciasDeRetorno);
        }

        [Fact]
        public void Bank_of_America_CNAB240_da_a_autenticacao_do_segmento_Z_so_ao_pagamento_que_ele_segue()
        {
            // Each line opens with bank 755, batch 0001, record type 3, a sequence number and
            // segment A. The first payment is followed by another A; the second is followed by the
            // Z segment.
            var semZ = CnabTeste.Linha(240, (1, "7550001300001A000"), (44, "FORNECEDOR UM"), (74, "SEUNUM0000000001"),
                (94, "05032025"), (105, "000000000000000000000000010000"), (163, "000000000010000"), (230, "0BD"));
            var comZ = CnabTeste.Linha(240, (1, "7550001300002A000"), (44, "FORNECEDOR DOIS"), (74, "SEUNUM0000000002"),
                (94, "05032025"), (105, "000000000000000000000000020000"), (163, "000000000020000"), (230, "000"));
            var segmentoZ = CnabTeste.Linha(240, (1, "7550001300003Z"), (15, "AUTENTICACAO0002"), (79, "PROTOCOLO0002"));
            var arquivo = CnabTeste.ArquivoTemporario(semZ, comZ, segmentoZ);
            var conta = new ContaCorrente { LayoutDePagamento = "755_CNAB240", CodigoDoBanco = "755" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            Assert.Equal(2, conta.ListaDePagamentos.Count);
            // The payment with no Z after it must keep an empty string, not null and not the other
            // payment's authentication.
            Assert.Equal("", conta.ListaDePagamentos[0].AutenticacaoDoPagamento);
            Assert.Equal("AUTENTICACAO0002", conta.ListaDePagamentos[1].AutenticacaoDoPagamento.Trim());
        }

        [Fact]
        public void Tornevio_CNAB240_da_a_autenticacao_do_segmento_Z_so_ao_pagamento_que_ele_segue()
        {
            // Unlike the 755 case, this file opens with a batch header line before the A segments.
            var headerDoLote = CnabTeste.Linha(240, (1, "75600011C0000000 0"));
            var semZ = CnabTeste.Linha(240, (1, "7560001300001A0000000000"), (44, "FORNECEDOR UM"), (74, "SEUNUM0000000001"),
                (94, "05032025"), (120, "000000000010000"), (163, "000000000010000"), (231, "BD"));
            var comZ = CnabTeste.Linha(240, (1, "7560001300002A0000000000"), (44, "FORNECEDOR DOIS"), (74, "SEUNUM0000000002"),
                (94, "05032025"), (120, "000000000020000"), (163, "000000000020000"), (231, "00"));
            var segmentoZ = CnabTeste.Linha(240, (1, "7560001300003Z"), (15, "AUTENTICACAO0002"), (79, "PROTOCOLO0002"));
            var arquivo = CnabTeste.ArquivoTemporario(headerDoLote, semZ, comZ, segmentoZ);
            var conta = new ContaCorrente { LayoutDePagamento = "756_CNAB240", CodigoDoBanco = "756" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            Assert.Equal(2, conta.ListaDePagamentos.Count);
            // Here only null or blank is required, which is looser than the exact empty string
            // checked for layout 755.
            Assert.True(string.IsNullOrWhiteSpace(conta.ListaDePagamentos[0].AutenticacaoDoPagamento));
            Assert.Equal("AUTENTICACAO0002", conta.ListaDePagamentos[1].AutenticacaoDoPagamento.Trim());
        }

        [Fact]
        public void Safra_400_pagamentos_le_o_retorno_com_titulo_dda_sem_negociacao_e_sem_desconto()
        {
            var header = CnabTeste.Linha(400, (1, "02"), (10, "11"), (77, "422"), (95, "100325"), (118, "10032025"), (395, "000001"));
            var liquidacao = CnabTeste.Linha(400, (1, "1"), (91, "1003202510032025"), (108, "L00100325PAG0000123"), (147, "100325"),
                (153, new string('0', 91)), (153, "0000000098765"), (218, "0000000098765"), (244, "COB"), (296, "FORNECEDOR EXEMPLO LTDA"),
                (385, "100325"), (395, "000002"));
            // A DDA title without negotiation and without discount carries both of those dates zeroed.
            var dda = CnabTeste.Linha(400, (1, "1"), (90, "105032025"), (108, "K1150325"), (137, "000000"), (146, "310325"),
                (152, new string('0', 39)), (251, "11222333000181"), (281, "0000000000000000000"), (345, "310320253103202531032025"),
                (384, "310325"), (395, "000003"));
            var trailer = CnabTeste.Linha(400, (1, "9"), (395, "000004"));
            var arquivo = CnabTeste.ArquivoTemporario(header, liquidacao, dda, trailer);
            var conta = new ContaCorrente { LayoutDePagamento = "422_CNAB400P", CodigoDoBanco = "422" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            var pagamento = Assert.Single(conta.ListaDePagamentos);
            // SeuNumero comes from the settlement line, which proves the one payment kept is that
            // line and not the DDA record.
            Assert.Equal("PAG0000123", pagamento.SeuNumero);
            Assert.Equal(987.65m, pagamento.ValorDoPagamento);
        }

        [Fact]
        public void Hsbc_CNAB240_le_o_J52_como_complemento_do_J_e_o_segmento_O_como_pagamento()
        {
            // The J segment carries 150.00 as "0000000015000". The J52 that follows shares batch
            // 0001, while the O segment opens batch 0002.
            var segmentoJ = CnabTeste.Linha(240, (1, "3990001300001J000"), (18, "34191790010104351004791020150008291070026000"),
                (62, "CEDENTE UM"), (92, "10032025"), (102, "0000000015000"), (117, "0000000000000"), (132, "0000000000000"),
                (145, "10032025"), (155, "0000000015000"), (170, "0000000000000"), (203, "SEUNUM01"), (231, "00"));
            var segmentoJ52 = CnabTeste.Linha(240, (1, "3990001300002J"), (16, "00522011222333000181"), (36, "EMPRESA TESTE LTDA"),
                (76, "2033444555000199"), (92, "CEDENTE UM"), (132, "0000000000000000"));
            var segmentoO = CnabTeste.Linha(240, (1, "3990002300001O000"), (18, "82650000000999000971090720250310000000000001"),
                (62, "PREFEITURA"), (92, "1003202510032025000000000009990"), (123, "SEUNUM02"), (231, "00"));
            var arquivo = CnabTeste.ArquivoTemporario(segmentoJ, segmentoJ52, segmentoO);
            var conta = new ContaCorrente { LayoutDePagamento = "399_CNAB240", CodigoDoBanco = "399" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            // Only two payments are expected, so the J52 adds nothing of its own. Order follows
            // the file: J's 150.00, then O's 99.90, from "000000000009990".
            Assert.Equal(new[] { 150.00m, 99.90m }, conta.ListaDePagamentos.Select(p => p.ValorDoPagamento).ToArray());
            Assert.Equal("SEUNUM02", conta.ListaDePagamentos[1].SeuNumero.Trim());
        }

        [Fact]
        public void Caixa_CNAB240_le_o_segmento_A_que_vem_sem_segmento_B()
        {
            // The remittance helpers build a real generated 104 file, so the reader is tested
            // against what the generator actually writes.
            var remessa = RemessaDePagamentoTests.Conta("104_CNAB240", "104");
            foreach (var (seuNumero, valor) in new[] { ("PAG0001", 100.00m), ("PAG0002", 200.00m) })
                remessa.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    ModalidadeDePagamento = EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                    TipoDePagamento = EnumTipoDePagamentoGenerico.Fornecedores,
                    TipoDeMovimento = EnumTiposDeMovimentoGenerico.Inclusao,
                    CodigoDeInstrucaoDeMovimento = EnumCodigosDoMovimentoGenerico.InclusaoDePagamento,
                    Cedente = RemessaDePagamentoTests.Favorecido(),
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "104", NumeroDaAgencia = "4321", NumeroDaConta = "98765", DigitoVerificadorDaConta = "2" },
                    SeuNumero = seuNumero,
                    DataDeVencimento = new DateTime(2025, 3, 10),
                    DataDePagamento = new DateTime(2025, 3, 10),
                    ValorDoDocumento = valor,
                    ValorDoPagamento = valor
                });
            // ToList turns the array into a List so a line can be removed.
            var linhas = RemessaDePagamentoTests.Remessa(remessa).ToList();
            // The second payment's B is left out, so the last A of the batch has none.
            linhas.RemoveAt(linhas.FindLastIndex(l => l.Length > 13 && l[7] == '3' && l[13] == 'B'));
            var arquivo = CnabTeste.ArquivoTemporario(linhas.ToArray());
            var conta = new ContaCorrente { LayoutDePagamento = "104_CNAB240", CodigoDoBanco = "104" };

            conta.LeiaArquivoDeRetornoDePagamento(arquivo);
            File.Delete(arquivo);

            // Both payments must come back in file order with their own values. This shows an A
            // with no B after it is still closed as a payment.
            Assert.Equal(2, conta.ListaDePagamentos.Count);
            Assert.Equal(100.00m, conta.ListaDePagamentos[0].ValorDoPagamento);
            Assert.Equal(200.00m, conta.ListaDePagamentos[1].ValorDoPagamento);
        }

        [Fact]
        public void Linha_que_nenhum_registro_reconhece_interrompe_a_leitura()
        {
            // ThrowsAny accepts any exception type, since only the message text is checked.
            var erro = Assert.ThrowsAny<Exception>(() => Leia("RetornoBradescoPag183LinhaInvalida.ret"));

            // The outer exception is joined with every inner one, so the expected text may sit at
            // any depth of the chain.
            var mensagens = string.Join("\n", Enumerable.Repeat(erro, 1).Concat(Cadeia(erro)).Select(e => e.Message));
            Assert.Contains("Layout não identificado", mensagens);
            Assert.Contains("LINHA QUE NENHUM REGISTRO RECONHECE", mensagens);
        }

        private static System.Collections.Generic.IEnumerable<Exception> Cadeia(Exception e)
        {
            // Yields each InnerException until null. The outer exception itself is excluded and is
            // added separately by Enumerable.Repeat.
            for (var i = e.InnerException; i != null; i = i.InnerException) yield return i;
        }
    }
}
