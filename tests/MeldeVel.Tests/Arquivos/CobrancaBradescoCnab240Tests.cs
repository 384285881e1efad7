/*
 * Checks two records of CNAB 240 layout "237_Cnab240". The batch header is taken from a full
 * remittance and its company fields are checked by exact columns. Segment Y is written directly
 * through a FileHelpers engine, so the columns its record class fills by itself can be seen.
 */
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Bradesco CNAB 240 collection: the lot header's layout version in columns 14 to 16 and the
    /// optional record code of segment Y in columns 18 and 19.
    /// </summary>
    public class CobrancaBradescoCnab240Tests
    {
        [Fact]
        public void RemessaGravaAVersaoDoLoteNasColunas14a16()
        {
            var conta = CnabTeste.Conta("237_Cnab240", "237", "1234", "0012345", "6", "09");
            conta.ContaCedente.DigitoVerificadorDaAgencia = "0";
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            // Substring(7, 1) reads column 8, and record type 1 selects the single batch header.
            var headerLote = linhas.Single(l => l.Substring(7, 1) == "1");
            Assert.Equal(240, headerLote.Length);
            // Columns 8-11 hold record type 1, operation R and service 01.
            Assert.Equal("1R01", CnabTeste.Colunas(headerLote, 8, 11));
            Assert.Equal("042", CnabTeste.Colunas(headerLote, 14, 16));
            Assert.Equal("2", CnabTeste.Colunas(headerLote, 18, 18));
            Assert.Equal("011222333000181", CnabTeste.Colunas(headerLote, 19, 33));
            Assert.Equal("00000000000004567890", CnabTeste.Colunas(headerLote, 34, 53));
            // The agency from "1234-5" is written without its digit and zero-filled to five
            // places: 01234.
            Assert.Equal("01234", CnabTeste.Colunas(headerLote, 54, 58));
        }

        [Fact]
        public void SegmentoYGravaOCodigoOpcionalNasColunas18e19()
        {
            var engine = new FileHelperEngine<BancoBradescoCob240SegmentoY>();
            // WriteString appends a line break, which TrimEnd removes so the length check sees
            // only the record.
            var linha = engine.WriteString(new[]
            {
                new BancoBradescoCob240SegmentoY { Banco = "237", LoteDeServico = "1", SequencialRegistroLote = "3", AcaoRemessa = "01",
                    TipoDeInscricaoSacador = "2", NumeroInscricaoSacador = "11222333000181", NomeDoSacador = "SACADOR LTDA" }
            }).TrimEnd('\r', '\n');
            Assert.Equal(240, linha.Length);
            // LoteDeServico "1" is zero-filled to 0001 and SequencialRegistroLote "3" to 00003,
            // with type 3 at 8, Y at 14 and AcaoRemessa 01 at 16-17. The 01 at 18-19 was never
            // assigned in the initializer, so it comes from the record class itself.
            Assert.Equal("2370001300003Y 0101", CnabTeste.Colunas(linha, 1, 19));
            Assert.Equal("2011222333000181", CnabTeste.Colunas(linha, 20, 35));
            Assert.Equal("SACADOR LTDA", CnabTeste.Colunas(linha, 36, 75).Trim());
        }
    }
}
