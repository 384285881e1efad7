using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros.Retorno;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Santander CNAB 240 remittance through ContaCorrenteCobranca: segment P carries the first
    /// discount and segment R the next one, beside the fine. The return's file and batch headers
    /// read their layout versions from their own columns, as does the Jalravio return's file
    /// header, and the Jalravio remittance writes its batch header's version in columns 14-16.
    /// </summary>
    public class CobrancaSantanderCnab240Tests
    {
        [Fact]
        public void RemessaComMultaEDoisDescontosGravaOSegundoDescontoNoSegmentoR()
        {
            var conta = CnabTeste.Conta("033_Cnab240", "033", "1234", "12345678", "9", "1");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.Mensagens = new List<IMensagem>
            {
                new Mensagem { TipoEnum = TipoMensagemEnum.Multa, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 1, CodigoInstrucao = "1", Data = new DateTime(2025, 3, 4), Valor = 3.00m },
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 1, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 25), Valor = 10.00m },
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 2, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 28), Valor = 5.00m }
            };
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            var segmentoR = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "R");
            Assert.Equal("128022025000000000000500", CnabTeste.Colunas(segmentoR, 18, 41));
        }

        /// <summary>
        /// The return file header has its layout version in columns 164-166, after the file
        /// sequence; the batch header has its own in columns 14-16, before the company's inscription.
        /// </summary>
        [Fact]
        public void RetornoLeAVersaoDoLayoutDoHeaderDoArquivoEDoHeaderDoLote()
        {
            var header = CnabTeste.Linha(240, (1, "03300000"), (17, "2011222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANCO SANTANDER"), (143, "204032025"), (158, "000007040"));
            var headerLote = CnabTeste.Linha(240, (1, "03300011T01  030 2011222333000181"), (74, "EMPRESA TESTE LTDA"),
                (184, "0000000704032025"));

            var lido = new FileHelperEngine<BancoSantanderCob240RetornoHeader>().ReadString(header).Single();
            var loteLido = new FileHelperEngine<BancoSantanderCob240RetornoHeaderLote>().ReadString(headerLote).Single();

            Assert.Equal("000007", lido.SequencialArquivo);
            Assert.Equal("040", lido.LayoutArquivo);
            Assert.Equal("030", loteLido.LayoutLote);
            Assert.Equal("011222333000181", loteLido.NumeroInscricao);
        }

        /// <summary>
        /// The Jalravio remittance's batch header has its layout version "030" in columns 14-16,
        /// between the blanks, and the transmission parameter in columns 54-68.
        /// </summary>
        [Fact]
        public void RemessaJalravioGravaAVersaoDoLayoutDoLoteNasColunas14A16()
        {
            var conta = CnabTeste.Conta("033_CNAB240_JALRAVIO", "033", "1234", "12345678", "9", "1");
            conta.OutrasInformacoes1 = "123456789012345";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var headerLote = CnabTeste.Remessa(conta).Single(l => l.Substring(7, 1) == "1");
            Assert.Equal(240, headerLote.Length);
            Assert.Equal("1R01  030 2", CnabTeste.Colunas(headerLote, 8, 18));
            Assert.Equal("123456789012345", CnabTeste.Colunas(headerLote, 54, 68));
        }

        /// <summary>
        /// The Jalravio return file header has its layout version in columns 164-166, after the file
        /// sequence, with blanks after it.
        /// </summary>
        [Fact]
        public void RetornoJalravioLeAVersaoDoLayoutDoHeaderDoArquivo()
        {
            var header = CnabTeste.Linha(240, (1, "03300000"), (17, "2011222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANCO SANTANDER"), (143, "204032025"), (158, "000007040"));

            var lido = new FileHelperEngine<BancoSantanderJalravioCob240RetornoHeader>().ReadString(header).Single();

            Assert.Equal("040", lido.LayoutArquivo);
            Assert.Equal("", lido.Brancos6.Trim());
        }
    }
}
