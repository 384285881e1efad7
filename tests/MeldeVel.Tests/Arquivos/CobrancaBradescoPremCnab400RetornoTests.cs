using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>Bradesco CNAB 400 through Banco Premium as correspondent (237_CNAB400_PREM): a return file read into occurrences.</summary>
    public class CobrancaBradescoPremCnab400RetornoTests
    {
        private static string Trailer() => CnabTeste.Linha(400, (1, "9201237"), (395, "000003"));

        [Fact]
        public void RetornoLeLiquidacaoComValoresEDatas()
        {
            var conta = CnabTeste.Conta("237_CNAB400_PREM", "237", "1234-5", "0012345", "6", "09");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "00000000000004567890"),
                (47, "EMPRESA TESTE LTDA"), (77, "237BRADESCO"), (95, "040325"), (395, "000001"));
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"), (153, new string('0', 140)),
                (21, "00090123400123456"), (38, "55"), (71, "000000001239"), (108, "9"), (109, "06"), (111, "040325"),
                (117, "NF1001"), (127, "00000000000000001239"), (147, "030325"), (153, "0000000015000237"),
                (176, "0000000000250"), (254, "0000000014750"), (296, "050325"), (395, "000002"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, Trailer());

            try
            {
                conta.LeiaArquivoDeRetorno(arquivo);
            }
            finally
            {
                File.Delete(arquivo);
            }

            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            Assert.Equal("237", conta.Banco);
            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", ocorrencia.OcorrenciaCodigo);
            Assert.Equal("00000000000000001239", ocorrencia.NossoNumero);
            Assert.Equal("55", ocorrencia.NumeroControle);
            Assert.Equal("NF1001", ocorrencia.NumeroDocumento.Trim());
            Assert.Equal("9", ocorrencia.Carteira);
            Assert.Equal("237", ocorrencia.Banco);
            Assert.Equal(150.00m, ocorrencia.ValorPago);
            Assert.Equal(147.50m, ocorrencia.ValorCredito);
            Assert.Equal("04/03/2025", ocorrencia.DataOcorrencia);
            Assert.Equal("05/03/2025", ocorrencia.DataCredito);
            Assert.True(ocorrencia.Pagamento);
        }

        [Fact]
        public void TrailerDeRetornoLeOSequencialNasUltimasColunas()
        {
            var trailer = new FileHelperEngine<BancoBradescoCob400TrailerRetornoPrem>().ReadString(Trailer()).Single();
            Assert.Equal("9", trailer.TipoDeRegistro);
            Assert.Equal("000003", trailer.SequencialRegistro);
        }
    }
}
