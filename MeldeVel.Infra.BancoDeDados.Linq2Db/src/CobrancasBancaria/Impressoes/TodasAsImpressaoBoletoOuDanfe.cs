/*
 * Sends PDF documents to a named printer through the DevExpress PdfDocumentProcessor. The
 * documents are DANFE files, boleto documents and an optional report. Imprimir checks the printer
 * name and then calls both print modes. The ImpressaoIndividual flag makes one of them return at
 * once. Grouped mode merges everything into one document, saves it to a temporary file, reloads it
 * and prints it once. Individual mode prints each document on its own and makes copies by looping.
 * ImprimirArquivos prints a list of files independently and can delete them afterwards.
 */
using DevExpress.Pdf;
using System;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Impressoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Impressoes
{
    public class TodasAsImpressaoBoletoOuDanfe : ITodasAsImpressaoBoletoOuDanfe
    {
        public void Imprimir(ImpressaoParametro parametro)
        {
            // Only a null or empty printer name is rejected, and this happens before either mode
            // touches any file.
            if (string.IsNullOrEmpty(parametro.Impressora))
                throw new Exception("Nenhum impressora configurada para a impressão dos documentos");

            // Both calls always run in this order, but each checks ImpressaoIndividual and returns
            // early, so only one of them prints.
            ImpressaoAgrupada(parametro);

            ImpressaoIndividual(parametro);


        }

        private void ImpressaoIndividual(ImpressaoParametro parametro)
        {
            if (!parametro.ImpressaoIndividual)
                return;

            // No copy count is set on these settings, so every copy in this method is a separate
            // Print call.
            var pdfPrintSetings = new PdfPrinterSettings();
            pdfPrintSetings.EnableLegacyPrinting = true;
            pdfPrintSetings.Settings.PrinterName = parametro.Impressora;

            using (PdfDocumentProcessor pdfDocumentProcessor = new PdfDocumentProcessor())
            {

                if (parametro.NomesDosDanfes.Any())
                {
                    // Each DANFE is loaded and printed NumeroCopiaDanfe times; a count of zero or
                    // less prints nothing for it.
                    parametro.NomesDosDanfes.ForEach(danfe =>
                    {
                        for (var i = 0; i < parametro.NumeroCopiaDanfe; i++)
                        {
                            pdfDocumentProcessor.CreateEmptyDocument();
                            pdfDocumentProcessor.LoadDocument(danfe);
                            pdfDocumentProcessor.Print(pdfPrintSetings);
                            pdfDocumentProcessor.CloseDocument();
                        }
                    });
                }

                // A null BoletosImagem skips this block. Each copy is first saved to a temporary
                // file named with a random number and the copy index. It is then reloaded from
                // that file, printed, and the file is deleted.
                parametro.BoletosImagem?.ToList().ForEach(c =>
                {
                    for (var i = 0; i < parametro.NumeroCopiaBoletos; i++)
                    {
                        var randomNumber = new Random().Next(0, 100000);
                        var tempFileName1 = $"boleto_temp_{randomNumber}_{i}.pdf";
                        var tempFilePath1 = Path.Combine(Path.GetTempPath(), tempFileName1);
                        pdfDocumentProcessor.CreateEmptyDocument();
                        pdfDocumentProcessor.LoadDocument(c);
                        pdfDocumentProcessor.SaveDocument(tempFilePath1);
                        pdfDocumentProcessor.CloseDocument();

                        pdfDocumentProcessor.CreateEmptyDocument();
                        pdfDocumentProcessor.LoadDocument(tempFilePath1);
                        pdfDocumentProcessor.Print(pdfPrintSetings);
                        pdfDocumentProcessor.CloseDocument();

                        File.Delete(tempFilePath1);
                    }
                });

                // A missing or zero-length report ends the method here, which also skips the
                // GC.Collect call after the using block.
                if (parametro.RelatorioImpressao == null || parametro.RelatorioImpressao.Length <= 0)
                    return;

                // The report copy count follows NumeroCopiaBoletos, not NumeroCopiaDanfe, and each
                // copy goes through the same temp-file round trip as the boletos.
                for (var i = 0; i < parametro.NumeroCopiaBoletos; i++)
                {
                    var randomNumber = new Random().Next(0, 100000);
                    var tempFileName1 = $"RelatorioFatura_temp_{randomNumber}_{i}.pdf";
                    var tempFilePath1 = Path.Combine(Path.GetTempPath(), tempFileName1);
                    pdfDocumentProcessor.CreateEmptyDocument();
                    pdfDocumentProcessor.LoadDocument(parametro.RelatorioImpressao);
                    pdfDocumentProcessor.SaveDocument(tempFilePath1);
                    pdfDocumentProcessor.CloseDocument();

                    pdfDocumentProcessor.CreateEmptyDocument();
                    pdfDocumentProcessor.LoadDocument(tempFilePath1);
                    pdfDocumentProcessor.Print(pdfPrintSetings);
                    pdfDocumentProcessor.CloseDocument();

                    File.Delete(tempFilePath1);
                }
            }

            /* Nao estava conseguindo imprimir e fechar o arquivo, varias tentativas nao demonstraram
               eficiencia com o fechamento do arquivo, colocando como último item da lista para ser impresso*/
            GC.Collect();
        }

        private static void ImpressaoAgrupada(ImpressaoParametro parametro)
        {
            if (parametro.ImpressaoIndividual)
                return;

            using (var pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                // The printer is chosen through System.Drawing PrinterSettings and wrapped for the
                // PDF processor.
                var settings = new System.Drawing.Printing.PrinterSettings { PrinterName = parametro.Impressora };
                var pdfPrintSetings = new PdfPrinterSettings(settings);

                // With equal counts, each document is appended once and the printer makes the
                // copies. With NumeroCopiaBoletos = 2 and NumeroCopiaDanfe = 2, Copies = 2, which
                // also repeats the report. With 3 and 1, Copies stays at its default and
                // duplication comes from appending.
                if (parametro.NumeroCopiaBoletos == parametro.NumeroCopiaDanfe)
                {
                    pdfPrintSetings.Settings.Copies = (short)parametro.NumeroCopiaBoletos;
                }

                pdfDocumentProcessor.CreateEmptyDocument();

                if (parametro.NomesDosDanfes.Any())
                {
                    if (parametro.NumeroCopiaBoletos == parametro.NumeroCopiaDanfe)
                    {
                        parametro.NomesDosDanfes.ForEach(d => pdfDocumentProcessor.AppendDocument(d));
                    }
                    else
                    {
                        // The whole DANFE list is appended once per pass, so two copies of A and B
                        // come out as A, B, A, B.
                        for (int i = 0; i < parametro.NumeroCopiaDanfe; i++)
                        {
                            parametro.NomesDosDanfes.ForEach(d =>
                                pdfDocumentProcessor.AppendDocument(d));

                        }
                    }

                }

                parametro.BoletosImagem?.ForEach(c =>
                {
                    if (parametro.NumeroCopiaBoletos == parametro.NumeroCopiaDanfe)
                    {
                        pdfDocumentProcessor.AppendDocument(c);
                    }
                    else
                    {
                        // Each boleto's copies are appended back to back, so X and Y with three
                        // copies come out as X, X, X, Y, Y, Y.
                        for (int i = 0; i < parametro.NumeroCopiaBoletos; i++)
                        {
                            pdfDocumentProcessor.AppendDocument(c);
                        }

                    }
                });

                // The report is appended once, after all slips.
                if (parametro.RelatorioImpressao != null)
                    pdfDocumentProcessor.AppendDocument(parametro.RelatorioImpressao);


                // When nothing was appended there are no pages, and the method returns without
                // printing or calling GC.Collect.
                if (pdfDocumentProcessor.Document == null || pdfDocumentProcessor.Document.Pages.Count <= 0)
                {
                    return;
                }
                // The merged document is written to a randomly named temporary file, closed,
                // reloaded from disk and printed once. The temporary file is then deleted.
                var randomNumber = new Random().Next(0, 100000);
                var tempFileName = $"boletos_{randomNumber}.pdf";
                var tempFilePath = Path.Combine(Path.GetTempPath(), tempFileName);
                pdfDocumentProcessor.SaveDocument(tempFilePath);
                pdfDocumentProcessor.CloseDocument();

                pdfDocumentProcessor.CreateEmptyDocument();
                pdfDocumentProcessor.LoadDocument(tempFilePath);
                pdfDocumentProcessor.Print(pdfPrintSetings);
                pdfDocumentProcessor.CloseDocument();
                File.Delete(tempFilePath);
            }

            /* Nao estava conseguindo imprimir e fechar o arquivo, varias tentativas nao demonstraram
               eficiencia com o fechamento do arquivo, colocando como último item da lista para ser impresso*/
            GC.Collect();
        }

        public void ImprimirArquivos(ImpressaoParametro parametro)
        {
            using (var pdfDocumentProcessor = new PdfDocumentProcessor())
            {
                var settings = new System.Drawing.Printing.PrinterSettings { PrinterName = parametro.Impressora };
                var pdfPrintSetings = new PdfPrinterSettings(settings);

                // The copy count is taken from NumeroCopiaArquivos when one is given.
                if (parametro.NumeroCopiaArquivos > 0)
                {
                    // When NumeroCopiaArquivos is zero or less, Copies keeps the printer settings'
                    // default.
                    pdfPrintSetings.Settings.Copies = (short)parametro.NumeroCopiaArquivos;
                }

                // An empty list returns here. A null list passes this check, but the
                // null-conditional call below then does nothing, so neither case prints.
                if (parametro.Arquivos != null && !parametro.Arquivos.Any())
                    return;

                parametro.Arquivos?.ForEach(d =>
                {
                    // Each file is loaded, printed with the shared settings and closed before the
                    // next one, so files print in list order.
                    pdfDocumentProcessor.CreateEmptyDocument();
                    pdfDocumentProcessor.LoadDocument(d);
                    pdfDocumentProcessor.Print(pdfPrintSetings);
                    pdfDocumentProcessor.CloseDocument();

                    // Deletion happens right after that file is printed, only when ApagarArquivos
                    // is set.
                    if (parametro.ApagarArquivos)
                    {
                        File.Delete(d);
                    }
                });
            }
        }
    }
}
