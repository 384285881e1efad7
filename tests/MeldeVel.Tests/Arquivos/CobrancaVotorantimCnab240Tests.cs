using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Votorantim (bank 655) CNAB 240 collection through ContaCorrenteCobranca: the remittance's
    /// file header writes its layout version in columns 164-166, after the file sequence, and
    /// segments R and S write their record type in column 8, before the sequence in the batch, as
    /// segments P and Q do.
    /// </summary>
    public class CobrancaVotorantimCnab240Tests
    {
        [Fact]
        public void RemessaGravaAVersaoDoLayoutNoHeaderDoArquivoNasColunas164A166()
        {
            var conta = CnabTeste.Conta("655_CNAB240", "655", "1234", "12345678", "9", "500");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var header = CnabTeste.Remessa(conta).First();
            Assert.Equal(240, header.Length);
            Assert.Equal("000007", CnabTeste.Colunas(header, 158, 163));
            Assert.Equal("08001600", CnabTeste.Colunas(header, 164, 171));
            Assert.Equal("", CnabTeste.Colunas(header, 172, 240).Trim());
        }

        [Fact]
        public void RemessaGravaOTipoDeRegistroDosSegmentosREsNaColuna8()
        {
            var conta = CnabTeste.Conta("655_CNAB240", "655", "1234", "12345678", "9", "500");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.Mensagens = new List<IMensagem>
            {
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 2, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 28), Valor = 5.00m }
            };
            conta.DocumentosCobranca.Add(documento);
            var segmentoR = CnabTeste.Remessa(conta).Single(l => l.Substring(13, 1) == "R");
            Assert.Equal("6550001300003R 01", CnabTeste.Colunas(segmentoR, 1, 17));
            Assert.Equal("128022025000000000000500", CnabTeste.Colunas(segmentoR, 18, 41));

            var s1 = new FileHelperEngine<BancoVotorantimCob240SegmentoS1E3>().WriteString(new[] { new BancoVotorantimCob240SegmentoS1E3 { Banco = "655", LoteDeServico = "1", SequencialRegistroLote = "4", CodigoMovimentoRemessa = "01" } });
            var s2 = new FileHelperEngine<BancoVotorantimCob240SegmentoS2>().WriteString(new[] { new BancoVotorantimCob240SegmentoS2 { Banco = "655", LoteDeServico = "1", SequencialRegistroLote = "5", CodigoMovimentoRemessa = "01" } });
            Assert.Equal("6550001300004S 01", CnabTeste.Colunas(s1, 1, 17));
            Assert.Equal("6550001300005S 01", CnabTeste.Colunas(s2, 1, 17));
        }
    }
}
