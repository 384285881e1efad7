/*
 * Writes a two-row import file to a temporary path, reads it with
 * LeitorDeBoletoAvulsoImportacao.LerArquivo, and checks the parsed rows and the file name.
 */
using System;
using System.IO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// The one-off slip import file (semicolon-separated, with a column-name line) read as the slip service reads it.
    /// </summary>
    public class ImportacaoBoletoAvulsoTests
    {
        [Fact]
        public void LinhaSemDataEhLidaSemDataEAsDemaisLinhasSeguem()
        {
            var arquivo = Path.Combine(Path.GetTempPath(), "avulso_" + Guid.NewGuid().ToString("N") + ".csv");
            // The first line names the columns and is not returned as a row. The empty Data field
            // in the first row gives a null Data without stopping the second row from being read.
            File.WriteAllLines(arquivo, new[]
            {
                "ContratoId;Data;DataVencimento;EmpresaId;ValorDaParcela;CodigoParceiro;ParcelaId;Observacoes",
                "10;;2025-03-03;1;15000;C0001;1;SEM DATA",
                "10;2025-02-20;2025-04-03;1;R$ 2500;C0002;2;COM DATA"
            });
            var leitor = new LeitorDeBoletoAvulsoImportacao();

            leitor.LerArquivo(arquivo);
            File.Delete(arquivo);

            Assert.Equal(2, leitor.BoletosAvulsoImportacao.Count);
            var semData = leitor.BoletosAvulsoImportacao[0];
            Assert.Null(semData.Data);
            Assert.Equal(new DateTime(2025, 3, 3), semData.DataVencimento);
            // 15000 reads as 150.00 and R$ 2500 as 25.00, so the currency prefix is dropped and
            // the last two digits are cents.
            Assert.Equal(150.00m, semData.ValorDaParcela);
            Assert.Equal(new DateTime(2025, 2, 20), leitor.BoletosAvulsoImportacao[1].Data);
            Assert.Equal(25.00m, leitor.BoletosAvulsoImportacao[1].ValorDaParcela);
            // NomeDoArquivo keeps only the file name, without the temp folder.
            Assert.Equal(Path.GetFileName(arquivo), leitor.NomeDoArquivo);
        }
    }
}
