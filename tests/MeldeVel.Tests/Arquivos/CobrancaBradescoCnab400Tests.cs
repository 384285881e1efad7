/*
 * Covers the 237 CNAB 400 layouts through the account object. The base layout "237_Cnab400"
 * calculates the slip's bar code and digitable line while writing the remittance. It also reads a
 * return built from Header(), Detalhe() and Trailer(), where Detalhe takes the occurrence code and
 * date so one test can feed an invalid date. The other tests each check a few fields of a variant
 * layout, or the header of every variant in the Theory list. Only the first test writes to its own
 * temporary path through GeraArquivoDeRemessa, so that it can inspect the file's raw bytes too.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PREM.Registros.Retorno;
using MeldeVel.Tests.Arquivos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Bradesco CNAB 400 collection through ContaCorrenteCobranca, as the service runs it: the
    /// remittance is calculated (nosso número, bar code, digitable line) and written; a return file
    /// is read into occurrences.
    /// </summary>
    public class CobrancaBradescoCnab400Tests
    {
        [Fact]
        public void RemessaCalculaOBoletoEGravaOsCamposNasColunas()
        {
            var conta = CnabTeste.Conta("237_Cnab400", "237", "1234-5", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            conta.DocumentosCobranca.Add(documento);
            // The GUID makes the temporary name unique, so parallel runs do not share a file.
            var arquivo = Path.Combine(Path.GetTempPath(), "rem_" + Guid.NewGuid().ToString("N") + ".txt");

            // Writing the remittance also fills the document's CodigoDeBarras and LinhaDigitavel,
            // which are checked before the file is read.
            conta.GeraArquivoDeRemessa(arquivo);

            // Worked out by hand: free field = agency 1234 + wallet 09 + nosso número 00000000123
            // + account 0012345 + 0; due 03/03/2025 is factor 1009 (base 22/02/2025 = 1000);
            // value 150,00. Modulo 11 (weights 2..9) over the other 43 digits gives 7; the
            // modulo 10 digits of the three free-field blocks are 5, 9 and 1.
            Assert.Equal("23797100900000150001234090000000012300123450", documento.CodigoDeBarras);
            // The digitable line regroups the bar code into bank and currency 2379, the free field
            // in blocks of 5, 10 and 10 digits each followed by its digit (5, 9, 1), then check
            // digit 7 and factor-plus-value 10090000015000.
            Assert.Equal("23791.23405 90000.000019 23001.234501 7 10090000015000", documento.LinhaDigitavel);

            var linhas = File.ReadAllLines(arquivo);
            Assert.Equal((byte)'0', File.ReadAllBytes(arquivo)[0]); // no byte-order mark before the header
            File.Delete(arquivo);
            Assert.Equal(3, linhas.Length);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(linhas[0], 1, 19));
            Assert.Equal("237", CnabTeste.Colunas(linhas[0], 77, 79));
            var detalhe = linhas[1];
            Assert.Equal("1", CnabTeste.Colunas(detalhe, 1, 1));
            // Columns 21-37 are 0, wallet 009, agency 01234, account 0012345 and account digit 6:
            // 1 + 3 + 5 + 7 + 1 = 17 columns.
            Assert.Equal("00090123400123456", CnabTeste.Colunas(detalhe, 21, 37));
            Assert.Equal("000000000123", CnabTeste.Colunas(detalhe, 71, 82));
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 109, 110));
            Assert.Equal("030325", CnabTeste.Colunas(detalhe, 121, 126));
            Assert.Equal("0000000015000", CnabTeste.Colunas(detalhe, 127, 139));
            // Payer inscription type 01 takes 219-220 and the 14-digit number 221-234.
            Assert.Equal("01", CnabTeste.Colunas(detalhe, 219, 220));
            Assert.Equal("00012345678909", CnabTeste.Colunas(detalhe, 221, 234));
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 395, 400));
            Assert.Equal("9", CnabTeste.Colunas(linhas[2], 1, 1));
            Assert.Equal("000003", CnabTeste.Colunas(linhas[2], 395, 400));
        }

        [Fact]
        public void RemessaComCarteiraDeUmDigitoCalculaOMesmoCodigoDeBarras()
        {
            // Here the wallet is "9" instead of "09".
            var conta = CnabTeste.Conta("237_Cnab400", "237", "1234-5", "0012345", "6", "9");
            var documento = CnabTeste.Documento();
            conta.DocumentosCobranca.Add(documento);

            CnabTeste.Remessa(conta);

            // Wallet "9" stands in the free field as "09", as in the remittance above.
            Assert.Equal("23797100900000150001234090000000012300123450", documento.CodigoDeBarras);
            Assert.Equal("23791.23405 90000.000019 23001.234501 7 10090000015000", documento.LinhaDigitavel);
        }

        /// <summary>
        /// The agreement code takes the 20 columns 27-46, and the ddMMyy date at 95-100 becomes
        /// DataDoArquivo.
        /// </summary>
        private static string Header() => CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "00000000000004567890"),
            (47, "EMPRESA TESTE LTDA"), (77, "237BRADESCO"), (95, "040325"), (395, "000001"));

        /// <summary>
        /// Pieces are laid in order, so the 140 zeros fill 153-292 first and the later pieces at
        /// 153, 176 and 254 overwrite them. Those pieces give paid 150,00 at 153-165, fee 2,50 at
        /// 176-188 and credit 147,50 at 254-266. Occurrence code and date go to 109-110 and
        /// 111-116, and the credit date goes to 296-301.
        /// </summary>
        private static string Detalhe(string ocorrencia, string dataOcorrencia) => CnabTeste.Linha(400, (1, "102"),
            (4, "11222333000181"), (153, new string('0', 140)), (21, "00090123400123456"), (38, "55"), (71, "000000001239"), (108, "9"),
            (109, ocorrencia), (111, dataOcorrencia), (117, "NF1001"), (147, "030325"), (153, "0000000015000"),
            (176, "0000000000250"), (254, "0000000014750"), (296, "050325"), (319, "0000000000"), (395, "000002"));

        private static string Trailer() => CnabTeste.Linha(400, (1, "9201237"), (395, "000003"));

        [Fact]
        public void RetornoLeLiquidacaoComValoresEDatas()
        {
            var conta = CnabTeste.Conta("237_Cnab400", "237", "1234-5", "0012345", "6", "09");
            var arquivo = CnabTeste.ArquivoTemporario(Header(), Detalhe("06", "040325"), Trailer());

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", ocorrencia.OcorrenciaCodigo);
            Assert.Equal("000000001239", ocorrencia.NossoNumero);
            Assert.Equal("55", ocorrencia.NumeroControle);
            Assert.Equal("NF1001", ocorrencia.NumeroDocumento.Trim());
            Assert.Equal(150.00m, ocorrencia.ValorPago);
            Assert.Equal(147.50m, ocorrencia.ValorCredito);
            Assert.Equal(2.50m, ocorrencia.ValorTaxaCobranca);
            Assert.Equal("04/03/2025", ocorrencia.DataOcorrencia);
            Assert.Equal("05/03/2025", ocorrencia.DataCredito);
            Assert.True(ocorrencia.Pagamento);
            Assert.Equal("237", ocorrencia.Banco);
        }

        [Fact]
        public void RetornoComDataDeOcorrenciaInvalidaParaNaLinha()
        {
            var conta = CnabTeste.Conta("237_Cnab400", "237", "1234-5", "0012345", "6", "09");
            // "31XX25" has letters where the month should be, so the ddMMyy field at 111-116
            // cannot be converted.
            var arquivo = CnabTeste.ArquivoTemporario(Header(), Detalhe("06", "31XX25"), Trailer());

            // The finally block removes the temporary file even when the expected exception is not
            // thrown and the assert fails.
            try
            {
                // ThrowsAny accepts FileHelpersException or any type derived from it.
                Assert.ThrowsAny<FileHelpers.FileHelpersException>(() => conta.LeiaArquivoDeRetorno(arquivo));
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        /// <summary>ABC's invoice record (type 4) holds each invoice's number, value, date and key in its own columns.</summary>
        [Fact]
        public void AbcRemessaGravaASegundaNotaFiscalNasSuasColunas()
        {
            // Invoice blocks are 80 columns wide: the first number is at 2-16, and the second
            // block starts at 82 = 2 + 80. Within the second block come its value at 97-109, its
            // ddMMyyyy date at 110-117 and its 44-character key at 118-161.
            var notas = CnabTeste.RegistroDeNotasFiscais("246_CNAB400", "246");
            Assert.Equal(400, notas.Length);
            Assert.Equal("1001", CnabTeste.Colunas(notas, 2, 16).Trim());
            Assert.Equal("1002", CnabTeste.Colunas(notas, 82, 96).Trim());
            Assert.Equal("0000000005000", CnabTeste.Colunas(notas, 97, 109));
            Assert.Equal("21022025", CnabTeste.Colunas(notas, 110, 117));
            Assert.Equal(new string('2', 44), CnabTeste.Colunas(notas, 118, 161));
        }

        /// <summary>OSS: a 2% fine stands as 0200, and the message record (type 2) is 400 wide with the slip's keys at their columns.</summary>
        [Fact]
        public void OssRemessaGravaAMultaEOsCamposDoDetalhe2NasColunas()
        {
            var conta = CnabTeste.Conta("237_Cnab400OSS", "237", "1234-5", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            documento.Mensagens.Add(new Mensagem { TipoEnum = TipoMensagemEnum.Multa, DestinoEnum = DestinoMensagenEnum.Remessa, Percentual = 2m, Descricao = "MULTA DE 2%", GerarMensagem = true });
            documento.Mensagens.Add(new Mensagem { TipoEnum = TipoMensagemEnum.Outras, DestinoEnum = DestinoMensagenEnum.Remessa, Descricao = "NAO RECEBER APOS 30 DIAS", GerarMensagem = true });
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // The fine percentage is written with two implied decimals in four digits: 2 becomes
            // 200, then 0200 at 67-70.
            Assert.Equal("0200", CnabTeste.Colunas(linhas[1], 67, 70));
            var detalhe2 = linhas[2];
            Assert.Equal(400, detalhe2.Length);
            // The message record carries wallet 009, agency 01234 and account 0012345 at 367-381,
            // without the account digit, and the 12-digit slip number at 383-394.
            Assert.Equal("009012340012345", CnabTeste.Colunas(detalhe2, 367, 381));
            Assert.Equal("000000000123", CnabTeste.Colunas(detalhe2, 383, 394));
        }

        /// <summary>M7: a slip of another assignor with a short account of its own fills the company identification's 7 account digits.</summary>
        [Fact]
        public void M7RemessaComContaDoCedenteDoDocumentoCompletaOsSeteDigitos()
        {
            var conta = CnabTeste.Conta("237_CNAB400_M7", "237", "1234-5", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            documento.CendenteDifBoleto = true;
            documento.AgenciaCedente = "4321-0";
            documento.ContaCedente = "54321-7";
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // The document's own agency "4321-0" becomes 04321 without its digit, and its account
            // "54321-7" becomes 0054321 followed by digit 7: 0, 009, 04321, 0054321, 7.
            Assert.Equal("00090432100543217", CnabTeste.Colunas(linhas[1], 21, 37));
        }

        /// <summary>Cresol: a four-digit agency, a short account and the remittance number are zero-filled on the left.</summary>
        [Fact]
        public void CresolRemessaGravaAgenciaContaENumeroDaRemessaComZerosAEsquerda()
        {
            var conta = CnabTeste.Conta("237_CNAB400_CRE", "237", "1234-5", "12345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var linhas = CnabTeste.Remessa(conta);
            // The header's remittance number is zero-filled to seven digits at 111-117.
            Assert.Equal("0000007", CnabTeste.Colunas(linhas[0], 111, 117));
            // The account "12345" is zero-filled to 0012345, and the agency to 01234, after 0 and
            // wallet 009. That gives 16 columns, 21-36, with no account digit.
            Assert.Equal("0009012340012345", CnabTeste.Colunas(linhas[1], 21, 36));
        }

        /// <summary>Rubi: an entry confirmation has no payment date (zeros), and a settlement with a credit date and value is a payment.</summary>
        [Fact]
        public void RubiRetornoLeConfirmacaoSemDataDePagamentoELiquidacaoComoPagamento()
        {
            var conta = CnabTeste.Conta("237_CNAB400_RUBI", "237", "1234-5", "0012345", "6", "09");
            // This layout has its own columns: slip number at 63, occurrence and date at 109-116,
            // value at 126, document number at 139, credit value at 253 and payment date at 279.
            string Detalhe(string ocorrencia, string credito, string dataPagamento, string sequencial) => CnabTeste.Linha(400, (1, "1"),
                (63, "0000000123"), (109, ocorrencia), (111, "040325"), (126, "0000000015000"), (139, "NF1001"),
                (227, "0000000000000"), (240, "0000000000000"), (253, credito), (266, "0000000000000"), (279, dataPagamento),
                (302, "0000"), (395, sequencial));
            var arquivo = CnabTeste.ArquivoTemporario(
                CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (96, "040325"), (102, "RUBI"), (395, "000001")),
                Detalhe("02", "0000000000000", "000000", "000002"),
                Detalhe("06", "0000000014750", "050325", "000003"),
                CnabTeste.Linha(400, (1, "9"), (395, "000004")));

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            // Occurrences stay in file order. Confirmation 02, with zero credit and date 000000,
            // is not a payment. Settlement 06, with credit 147,50 and a payment date, is.
            Assert.Equal(2, conta.OcorrenciasCobranca.Count);
            Assert.False(conta.OcorrenciasCobranca[0].Pagamento);
            Assert.True(conta.OcorrenciasCobranca[1].Pagamento);
            Assert.Equal(147.50m, conta.OcorrenciasCobranca[1].ValorCredito);
        }

        /// <summary>
        /// The correspondents' remittance headers: type "0" and the literals from column 1, the system id
        /// "MX" at 109-110 before the remittance number (111-117), and the header's sequence at 395-400.
        /// </summary>
        [Theory]
        [InlineData("237_CNAB400_ATH")]
        [InlineData("237_CNAB400_MKM")]
        [InlineData("237_CNAB400_BPA")]
        [InlineData("237_CNAB400_BSF")]
        [InlineData("237_DebitoCC")]
        [InlineData("237_CNAB400_Draravia")]
        [InlineData("237_CNAB400_FDC")]
        [InlineData("237_CNAB400_KSF")]
        [InlineData("237_CNAB400_M7")]
        [InlineData("237_CNAB400_PLU")]
        [InlineData("237_Cnab400Q")]
        [InlineData("237_CNAB400_RNX")]
        [InlineData("237_Cnab400SER")]
        [InlineData("237_CNAB400_SIF")]
        [InlineData("237_CNAB400_TELVELOR")]
        [InlineData("237_CNAB400_UNI")]
        public void VariantesGravamOHeaderNasColunasDoLayout(string layout)
        {
            // One Theory row runs per variant layout. Each uses the same account and document, so
            // only the layout code changes between rows.
            var conta = CnabTeste.Conta(layout, "237", "1234-5", "0012345", "6", "09");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // The account-debit layout needs the payer's account.
            documento.ContaCorrenteSacado = new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = "237", NumeroDaAgencia = "4321", DigitoVerificadorDaAgencia = "0", NumeroDaConta = "0098765", DigitoVerificadorDaConta = "1"
            };
            conta.DocumentosCobranca.Add(documento);
            var header = CnabTeste.Remessa(conta)[0];
            Assert.Equal(400, header.Length);
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(header, 1, 19));
            // The system id MX at 109-110 is directly followed by the seven-digit remittance
            // number at 111-117.
            Assert.Equal("MX0000007", CnabTeste.Colunas(header, 109, 117));
            Assert.Equal("000001", CnabTeste.Colunas(header, 395, 400));
        }

        /// <summary>Draravia: detail 1 holds the company id from column 21, the participant's control number at 38-62 and the bank at 63-65.</summary>
        [Fact]
        public void DraraviaRemessaGravaOBancoDepoisDoNumeroDeControleDoParticipante()
        {
            var conta = CnabTeste.Conta("237_CNAB400_Draravia", "237", "1234-5", "0012345", "6", "09");
            conta.DocumentosCobranca.Add(CnabTeste.Documento());
            var detalhe = CnabTeste.Remessa(conta)[1];
            Assert.Equal(400, detalhe.Length);
            // The company identification starts with 0 at column 21. The control number 55 is
            // space-filled over 38-62 and trimmed here, and bank 237 follows it at 63-65.
            Assert.Equal("1", CnabTeste.Colunas(detalhe, 1, 1));
            Assert.Equal("0", CnabTeste.Colunas(detalhe, 21, 21));
            Assert.Equal("55", CnabTeste.Colunas(detalhe, 38, 62).Trim());
            Assert.Equal("237", CnabTeste.Colunas(detalhe, 63, 65));
            Assert.Equal("000002", CnabTeste.Colunas(detalhe, 395, 400));
        }

        /// <summary>PREM: the header and trailer types are in column 1, the header holds the remittance number, and the records are numbered from 1.</summary>
        [Fact]
        public void PremRemessaGravaOsTiposNaColuna1ENumeraOsRegistrosAPartirDe1()
        {
            var conta = CnabTeste.Conta("237_CNAB400_PREM", "237", "1234", "0012345", "6", "9");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("01REMESSA01COBRANCA", CnabTeste.Colunas(linhas[0], 1, 19));
            Assert.Equal("0000007", CnabTeste.Colunas(linhas[0], 111, 117));
            // The trailer holds only its type 9, with columns 2-394 blank.
            Assert.Equal("9" + new string(' ', 393), CnabTeste.Colunas(linhas.Last(), 1, 394));
            // Sequences run 000001 to 000003 from the header, with one per line.
            Assert.Equal(new[] { "000001", "000002", "000003" }, linhas.Select(l => CnabTeste.Colunas(l, 395, 400)));
        }

        /// <summary>PREM: a return's header, settlement detail and trailer are read from their layout columns.</summary>
        [Fact]
        public void PremRetornoLeLiquidacaoComValoresEDatas()
        {
            var conta = CnabTeste.Conta("237_CNAB400_PREM", "237", "1234-5", "0012345", "6", "09");
            var header = CnabTeste.Linha(400, (1, "02RETORNO01COBRANCA"), (27, "00000000000004567890"),
                (47, "EMPRESA TESTE LTDA"), (77, "237BRADESCO"), (95, "040325"), (395, "000001"));
            // Unlike the base layout, the detail also carries the slip number as 20 digits at
            // 127-146, and that is what NossoNumero returns. At 153, the value 150,00 is followed
            // by bank 237 at 166-168. As in Detalhe(), the 140-zero fill comes before the pieces
            // that overwrite it.
            var detalhe = CnabTeste.Linha(400, (1, "102"), (4, "11222333000181"), (153, new string('0', 140)),
                (21, "00090123400123456"), (38, "55"), (71, "000000001239"), (108, "9"), (109, "06"), (111, "040325"),
                (117, "NF1001"), (127, "00000000000000001239"), (147, "030325"), (153, "0000000015000237"),
                (176, "0000000000250"), (254, "0000000014750"), (296, "050325"), (395, "000002"));
            var trailer = CnabTeste.Linha(400, (1, "9201237"), (395, "000003"));
            var arquivo = CnabTeste.ArquivoTemporario(header, detalhe, trailer);

            conta.LeiaArquivoDeRetorno(arquivo);
            File.Delete(arquivo);

            Assert.Equal(new DateTime(2025, 3, 4), conta.DataDoArquivo);
            Assert.Equal("237", conta.Banco);
            var ocorrencia = Assert.Single(conta.OcorrenciasCobranca);
            Assert.Equal("06", ocorrencia.OcorrenciaCodigo);
            Assert.Equal("00000000000000001239", ocorrencia.NossoNumero);
            Assert.Equal("55", ocorrencia.NumeroControle);
            Assert.Equal("NF1001", ocorrencia.NumeroDocumento.Trim());
            Assert.Equal("9", ocorrencia.Carteira);
            Assert.Equal(150.00m, ocorrencia.ValorPago);
            Assert.Equal(147.50m, ocorrencia.ValorCredito);
            Assert.Equal("04/03/2025", ocorrencia.DataOcorrencia);
            Assert.Equal("05/03/2025", ocorrencia.DataCredito);
            Assert.True(ocorrencia.Pagamento);
            // The trailer is also read alone by its record class, so its type at 1 and its
            // sequence at 395-400 are checked without the rest of the file.
            var lido = new FileHelperEngine<BancoBradescoCob400TrailerRetornoPrem>().ReadString(trailer).Single();
            Assert.Equal("9", lido.TipoDeRegistro);
            Assert.Equal("000003", lido.SequencialRegistro);
        }
    }
}
