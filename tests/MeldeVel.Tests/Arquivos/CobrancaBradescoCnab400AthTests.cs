using System;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Bradesco CNAB 400 "ATH" collection: the remittance header carries its record type in column 1
    /// and the system identification "MX" in columns 109 and 110, before the remittance number.
    /// </summary>
    public class CobrancaBradescoCnab400AthTests
    {
        [Fact]
        public void RemessaGravaOHeaderNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("237_CNAB400_ATH", "237", "1234", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(header, 1, 19));
            Assert.Equal("00000000000004567890", CnabTeste.Colunas(header, 27, 46));
            Assert.Equal("237BRADESCO", CnabTeste.Colunas(header, 77, 87));
            Assert.Equal(DateTime.Today.ToString("ddMMyy"), CnabTeste.Colunas(header, 95, 100));
            Assert.Equal("MX0000007", CnabTeste.Colunas(header, 109, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }
    }
}
