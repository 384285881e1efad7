using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Votorantim (bank 655) CNAB 240 collection through ContaCorrenteCobranca: the remittance's
    /// file header writes its layout version in columns 164-166, after the file sequence.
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
    }
}
