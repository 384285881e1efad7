/*
 * Builds a five-line DDA return in a temporary file: file header, batch header, one segment G,
 * batch trailer and file trailer. It reads the file through DdaArquivo set to the DDA_CNAB240
 * layout, then checks the file date and the single bill the reader produces. The company fields on
 * that bill come from the batch header, and the supplier, barcode, due date and value come from
 * segment G. The file is deleted right after reading and before the assertions, so a failing
 * assertion leaves no temporary file behind.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// A FEBRABAN CNAB 240 DDA return (layout DDA_CNAB240) read through DdaArquivo, as the DDA job
    /// reads it: the batch header ("1I" in columns 8-9) gives the company, segment G the bill.
    /// </summary>
    public class DdaCnab240Tests
    {
        [Fact]
        public void RetornoLeOHeaderDoLoteEOSegmentoG()
        {
            var header = CnabTeste.Linha(240, (1, "34100000"), (18, "211222333000181"), (73, "EMPRESA TESTE LTDA"),
                (103, "BANCO ITAU"), (143, "205032025101500000001081"));
            // The agency 01234 at column 54 and the 14-digit inscription 11222333000181 in this
            // batch header are what the reader copies into every bill of the batch. The
            // inscription is expected back in CNPJ punctuation.
            var headerLote = CnabTeste.Linha(240, (1, "34100011I0800081 2011222333000181"), (54, "01234 000000012345 0"),
                (74, "EMPRESA TESTE LTDA"));
            var segmentoG = CnabTeste.Linha(240, (1, "3410001300001G 00"), (18, "2379110090000015000" + new string('0', 25)),
                (62, "2011222333000181FORNECEDOR EXEMPLO LTDA"), (108, "03032025" + "000000000015000" + new string('0', 15) + "09NF1001"),
                (163, "012340"), (179, "10220022025" + new string('0', 51)));
            var trailerLote = CnabTeste.Linha(240, (1, "34100015"), (18, "000003"));
            var trailer = CnabTeste.Linha(240, (1, "34199999"), (18, "000001000005"));
            var arquivo = CnabTeste.ArquivoTemporario(header, headerLote, segmentoG, trailerLote, trailer);
            var dda = new DdaArquivo { LayoutDePagamento = "DDA_CNAB240" };

            dda.LeiaArquivoDeDda(arquivo);
            File.Delete(arquivo);

            // The header text at column 143 must yield DataDoArquivo as day, month and year
            // followed by hour and minute, with the seconds at zero.
            Assert.Equal(new DateTime(2025, 3, 5, 10, 15, 0), dda.DataDoArquivo);
            var titulo = Assert.Single(dda.ListaDdaTransacao);
            Assert.Equal("EMPRESA TESTE LTDA", titulo.EmpresaNome.Trim());
            Assert.Equal("11.222.333/0001-81", titulo.EmpresaInscricao);
            Assert.Equal("01234", titulo.EmpresaConta.NumeroDaAgencia);
            Assert.Equal("FORNECEDOR EXEMPLO LTDA", titulo.CedenteNome.Trim());
            Assert.Equal("2379110090000015000" + new string('0', 25), titulo.CodigoBarras);
            Assert.Equal(new DateTime(2025, 3, 3), titulo.DataVencimento);
            // Segment G writes the value 000000000015000 at column 116 with two implied decimals,
            // so 15000 reads as 150.00.
            Assert.Equal(150.00m, titulo.ValorNominalTitulo);
        }
    }
}
