/*
 * Covers the Uniprime layout registered as 084_CNAB240 from both sides. On the remittance side it
 * checks the 240-column segment R, picked by record type 3 in column 8 and letter R in column 14.
 * On the return side, a 400-column file is written to a temporary path and read through
 * LeiaArquivoDeRetorno, and its trailer is also parsed directly by a FileHelpers engine. In this
 * return the occurrence and credit dates stay as the raw ddMMyy text of the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Uniprime (bank 084) collection, whose return comes in 400 columns, through
    /// ContaCorrenteCobranca: header, detail and trailer carry their record type in column 1 and
    /// their fields after it. The remittance's segment R carries the second and third discounts,
    /// each with its code, date and value.
    /// </summary>
    public class CobrancaUniprimeCnab240Tests
    {
        /// <summary>
        /// Only discounts with codes 2 and 3 are given. Code 2 fills the first block of segment R
        /// (columns 18-41) and code 3 fills the second (columns 42-65).
        /// </summary>
        [Fact]
        public void RemessaComSegundoETerceiroDescontosGravaOsCodigosNoSegmentoR()
        {
            var conta = CnabTeste.Conta("084_CNAB240", "084", "1234", "12345678", "9", "009");
            var documento = CnabTeste.Documento();
            documento.NossoNumero = "00000000123-4";
            documento.CodigoConvenio = conta.CodigoConvenio;
            documento.Mensagens = new List<IMensagem>
            {
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 2, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 25), Valor = 10.00m },
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 3, CodigoInstrucao = "2", Data = new DateTime(2025, 2, 28), Valor = 5.00m }
            };
            conta.DocumentosCobranca.Add(documento);
            var segmentoR = CnabTeste.Remessa(conta).Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "R");
            Assert.Equal(240, segmentoR.Length);
            // Each block is CodigoInstrucao, a ddMMyyyy date and a 15-digit value with two implied
            // decimals, so 1 + 25022025 + 000000000001000 is 10.00 on 25 February 2025.
            Assert.Equal("125022025000000000001000", CnabTeste.Colunas(segmentoR, 18, 41));
            Assert.Equal("228022025000000000000500", CnabTeste.Colunas(segmentoR, 42, 65));
        }

        [Fact]
        public void RetornoDe400ColunasLeOsCamposNasColunasDoLayout()
        {
            var conta = CnabTeste.Conta("084_CNAB240", "084", "1234", "12345678", "9", "009");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "00000000000004567890"), (47, "EMPRESA TESTE LTDA"),
                (77, "084UNIPRIME"), (95, "040325"), (380, "050325"), (395, "000001"));
            // After column 108 come occurrence code 06 (109-110), occurrence date 040325 (111-116)
            // and document NF1001 from 117. Then 0000000015000 at 153-165 is the 150.00 face
            // value, 084 at 166-168 is the bank, and 0000000014900 at 254-266 is the 149.00 paid.
            var detalhe = CnabTeste.Linha(400, (1, "10211222333000181"), (108, "106040325NF1001"), (147, "030325"),
                (153, "0000000015000084000000"), (176, string.Concat(Enumerable.Repeat("0000000000000", 6))),
                (254, "0000000014900"), (267, string.Concat(Enumerable.Repeat("0000000000000", 2))),
                (296, "050325"), (319, "0000000000"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201084"), (18, "0000000100000000015000"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal("084", conta.Banco);
            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            var lida = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", lida.OcorrenciaCodigo);
            Assert.Equal("NF1001", lida.NumeroDocumento.Trim());
            Assert.Equal("084", lida.Banco);
            Assert.Equal(150.00m, lida.ValorCredito);
            Assert.Equal(149.00m, lida.ValorPago);
            Assert.Equal("040325", lida.DataOcorrencia);
            Assert.Equal("050325", lida.DataCredito);
            Assert.True(lida.Pagamento);
            // The same trailer line is parsed on its own, with the count 00000001 at columns 18-25
            // and the sequence at 395-400.
            var trailerLido = new FileHelperEngine<BancoUniprimeCob240Trailer_Ret400>().ReadString(trailer).Single();
            Assert.Equal("00000001", trailerLido.QuantidadeTitulosEmCobranca);
            Assert.Equal("000003", trailerLido.NumeroSequecial);
        }
    }
}
