using System;
using System.Linq;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Ribeirão Preto (bank 741) CNAB 400 collection through ContaCorrenteCobranca.</summary>
    public class CobrancaRibeiraoPretoCnab400Tests
    {
        /// <summary>The invoice record (type 4) holds each invoice's number, value, date and key in its own columns.</summary>
        [Fact]
        public void RemessaGravaASegundaNotaFiscalNasSuasColunas()
        {
            var conta = CnabTeste.Conta("741_CNAB400", "741", "1234", "0012345", "6", "1");
            conta.OutrasInformacoes1 = "1234567";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.GerarRegistroNotaFiscalNaRemessa = true;
            documento.NotasFiscais.Add(new NotaFiscal { Numero = "1001", ValorNota = 100.00m, DataEmissao = new DateTime(2025, 2, 20), Chave = new string('1', 44) });
            documento.NotasFiscais.Add(new NotaFiscal { Numero = "1002", ValorNota = 50.00m, DataEmissao = new DateTime(2025, 2, 21), Chave = new string('2', 44) });
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            var notas = linhas.Single(l => l.StartsWith("4"));
            Assert.Equal(400, notas.Length);
            Assert.Equal("1002", CnabTeste.Colunas(notas, 82, 96).Trim());
            Assert.Equal("0000000005000", CnabTeste.Colunas(notas, 97, 109));
            Assert.Equal("21022025", CnabTeste.Colunas(notas, 110, 117));
            Assert.Equal(new string('2', 44), CnabTeste.Colunas(notas, 118, 161));
        }
    }
}
