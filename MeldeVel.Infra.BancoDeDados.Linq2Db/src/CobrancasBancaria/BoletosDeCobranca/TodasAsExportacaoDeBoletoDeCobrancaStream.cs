/*
 * Writes billing-slip PDFs to disk and returns their paths. FormatarONomeDoArquivoDePdf resolves
 * every path except the batch one: an explicit argument first, then the company's slip directory
 * when saving is enabled, otherwise the temp folder, with a name built from a template and
 * optional date or contract subfolders. The single-slip overload regenerates only when the helper
 * reports the file is not already there with the same content; the list overload merges the
 * streams into one PDF and can encrypt it. The invoice-report overload writes raw bytes under a
 * prefixed name, and the batch overload merges invoice documents, slips and reports with copy
 * counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Pdf;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca
{
    public class TodasAsExportacaoDeBoletoDeCobrancaStream : ITodasAsExportacaoDeBoletoDeCobrancaStream
    {
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;

        public TodasAsExportacaoDeBoletoDeCobrancaStream(ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            ITodasAsTemplateDeString todasAsTemplateDeString)
        {
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsTemplateDeString = todasAsTemplateDeString;
        }

        public string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
            KeyValuePair<BoletoDeCobranca, MemoryStream> boletoEImagem,
            EmpresaLocal empresaLocal, string diretorioOuNomeDoArquivo = null, string senhaDoPdf = null)
            {
                // The target path is computed first so the existing file can be compared before
                // any PDF work is done.
                var filePath = FormatarONomeDoArquivoDePdf(boletoEImagem, empresaLocal,diretorioOuNomeDoArquivo);
                 if (!ExtencoesParaArquivos.VerificaSeOArquivoExisteESaoIguais(boletoEImagem.Value, filePath))
                    filePath = SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                        new List<KeyValuePair<BoletoDeCobranca, MemoryStream>>() { boletoEImagem }, empresaLocal,
                        diretorioOuNomeDoArquivo,
                        senhaDoPdf);

                return filePath;
            }

        public string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
            List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosImpressaoDaNota,
            EmpresaLocal empresaLocal, string diretorioOuNomeDoArquivo = null, string senhaDoPdf = null)
        {
            // The name and folder come from the first slip alone, and every stream in the list is
            // merged into that one file.
            var filePath = FormatarONomeDoArquivoDePdf(boletosImpressaoDaNota.FirstOrDefault(), empresaLocal,
                diretorioOuNomeDoArquivo);

            using (var documento = new PdfDocumentProcessor())
            {
                // Creates the target file, then appends each stream in list order.
                documento.CreateEmptyDocument(filePath);
                boletosImpressaoDaNota.ForEach(b => documento.AppendDocument(b.Value));

                if (!string.IsNullOrEmpty(senhaDoPdf))
                {
                    // Printing and interactivity are allowed, data extraction is blocked, and
                    // changes are limited to document assembling, under AES-128 with the given
                    // owner password.
                    var pdfEncryptionOptions = new PdfEncryptionOptions()
                    {
                        PrintingPermissions = PdfDocumentPrintingPermissions.Allowed,
                        DataExtractionPermissions = PdfDocumentDataExtractionPermissions.NotAllowed,
                        ModificationPermissions = PdfDocumentModificationPermissions.DocumentAssembling,
                        InteractivityPermissions = PdfDocumentInteractivityPermissions.Allowed,
                        OwnerPasswordString = senhaDoPdf,
                        UserPasswordString = "Sa",
                        Algorithm = PdfEncryptionAlgorithm.AES128,
                    };
                    documento.SaveDocument(filePath,
                        new PdfSaveOptions()
                        {
                            EncryptionOptions = pdfEncryptionOptions
                        },
                        false);
                }
                else
                {
                    documento.SaveDocument(filePath);
                }
            }

            return filePath;
        }
        
        public string SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
            RelatorioModeloFatura relatorioModeloFatura,
            EmpresaLocal empresaLocal, string diretorioOuNomeDoArquivo = null)
        {
            // Wraps the report in a slip/stream pair so the slip path rules can be reused.
            var wrapped = new KeyValuePair<BoletoDeCobranca, MemoryStream>(relatorioModeloFatura.BoletoDeCobranca,
                relatorioModeloFatura.RelatorioImagem);
            var filePath = FormatarONomeDoArquivoDePdf(wrapped, empresaLocal, diretorioOuNomeDoArquivo);
            
            var pdfName = Path.GetFileName(filePath);
            var nomeArquivo = relatorioModeloFatura.Nome ?? "RelatorioDeFatura";
            // For example, a resolved path ending in Boleto123.pdf with a null Nome becomes
            // RelatorioDeFatura_Boleto123.pdf in the same folder.
            var pdfNewName = nomeArquivo + "_" + pdfName;
            filePath = filePath.Replace(pdfName ?? "", pdfNewName);

           // The bytes are written only when the helper reports the file is not already there with
           // the same content.
           if (!ExtencoesParaArquivos.VerificaSeOArquivoExisteESaoIguais(wrapped.Value,filePath))
                File.WriteAllBytes(filePath, wrapped.Value.ToArray());

            return filePath;
        }
        
        public string SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
            List<ExportacaoParametro> boletosImpressaoDaNota)
        {
            // Only the first parameter's path is used for the whole batch, and an empty or missing
            // one raises an exception.
            var filePath = boletosImpressaoDaNota.FirstOrDefault()?.DiretorioOuNomeDoArquivo;
            var fileName = Path.GetFileName(filePath);

            if (string.IsNullOrEmpty(filePath))
            {
                throw new Exception("É necessário informar o diretorio/nome do arquivo para exportação de boletos em lote");
            }

            // A path ending in a separator has no file name, so a timestamped name is generated
            // inside that directory, for example boletosEmLote_ followed by ddMMyyyyHHmmss and
            // .pdf.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = $"boletosEmLote_{DateTime.Now:ddMMyyyyHHmmss}.pdf";
                filePath = Path.Combine(Path.GetDirectoryName(filePath) ?? "", fileName);
            }

            // Any existing file is deleted so the batch is always rebuilt from scratch.
            if(File.Exists(filePath))
                File.Delete(filePath);

            using (var documento = new PdfDocumentProcessor())
            {
                documento.CreateEmptyDocument(filePath);
                
                // These lists persist across all parameters, so a slip or report Codigo found in
                // several parameters is appended only the first time, using that parameter's copy
                // count.
                List<int> boletosExportados = new List<int>();
                List<int> boletosExportadosRelatorio = new List<int>();
                boletosImpressaoDaNota.ForEach(p =>
                {
                    p.NomesDosDanfes?.ForEach(d =>
                    {
                        // Invoice documents are not deduplicated; each is appended
                        // NumeroCopiaDanfe times, and a count of zero or less appends nothing.
                        for (int i = 0; i < p.NumeroCopiaDanfe; i++)
                        {
                            documento.AppendDocument(d);
                        }
                    });
                    
                    p.BoletosImagem?.ForEach(d =>
                    {
                        if (boletosExportados.Exists(x => x == d.Key.Codigo))
                            return;

                        for (int i = 0; i < p.NumeroCopiaBoletos; i++)
                        {
                            documento.AppendDocument(d.Value);
                        }

                        boletosExportados.Add(d.Key.Codigo);
                    });
                    
                    p.RelatorioImpressao?.ForEach(d =>
                    {
                        if (boletosExportadosRelatorio.Exists(x => x == d.BoletoDeCobranca.Codigo))
                            return;

                        // Reports repeat using the slip copy count, and their duplicates are
                        // tracked apart from slips.
                        for (int i = 0; i < p.NumeroCopiaBoletos; i++)
                        {
                            documento.AppendDocument(d.RelatorioImagem);
                        }

                        boletosExportadosRelatorio.Add(d.BoletoDeCobranca.Codigo);
                    });
                });

                documento.SaveDocument(filePath);
            }

            return filePath;
        }

        private string FormatarONomeDoArquivoDePdf(
            KeyValuePair<BoletoDeCobranca, MemoryStream> boletoEImagem,
            EmpresaLocal empresaLocal, string diretorioOuNomeDoArquivo = null)
        {
            // With saving enabled, the company's base directory is created up front, even when
            // another directory is chosen later.
            if (empresaLocal.SalvarBoleto)
                CriarDiretorioSeNaoExiste(empresaLocal.DiretorioParaBoleto);

            var filePath = "";
            var fileName = "";
            // An argument with an extension is split into folder and name; without one the whole
            // value is taken as a folder. For example, C:\x\a.pdf gives folder C:\x and name
            // a.pdf, while C:\x\lote gives folder C:\x\lote and no name.
            if (!string.IsNullOrEmpty(diretorioOuNomeDoArquivo))
            {
                filePath = Path.GetDirectoryName(diretorioOuNomeDoArquivo);
                fileName = Path.GetFileName(diretorioOuNomeDoArquivo); 
                var extensaoDoArquivo = Path.GetExtension(diretorioOuNomeDoArquivo);
                if (string.IsNullOrEmpty(extensaoDoArquivo))
                {
                    filePath = diretorioOuNomeDoArquivo;
                    fileName = string.Empty;
                }
            }

            var formatoPdf = fileName;

            // The directory falls back from the explicit folder to the company's slip directory,
            // then to the system temp path.
            var diretorios = !string.IsNullOrEmpty(filePath) ? filePath
                : empresaLocal.SalvarBoleto ? empresaLocal.DiretorioParaBoleto : Path.GetTempPath();

            // With no explicit name, the company template (or Boleto plus the control number plus
            // .pdf) is filled with the slip's field values, after old-style field names are
            // converted. Slashes and ampersands are then stripped so the result stays a single
            // file name.
            if (string.IsNullOrEmpty(fileName))
            {
                var parametrosValores = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boletoEImagem.Key, empresaLocal, false);

                var templatePdfBoleto = string.IsNullOrEmpty(empresaLocal.NomeDoPdfDoBoleto)
                    ? "Boleto" + boletoEImagem.Key.NumeroDeControle + ".pdf"
                    : empresaLocal.NomeDoPdfDoBoleto;

                var nomesTemplatePdfBoleto = _todasAsTemplateDeString
                    .ObterParametrosDaString(templatePdfBoleto);

                var contemCamposAntigos = _todasAsTemplateDeString
                    .ObterConversaoDeTemplateDeCamposAntigos(templatePdfBoleto, nomesTemplatePdfBoleto);

                formatoPdf = _todasAsTemplateDeString
                    .ObterTemplateDaString(parametrosValores, contemCamposAntigos)
                    .Replace("/", "")
                    .Replace("&", "");
            }

            // Subfolders are added only when saving is enabled and no name was given, even if the
            // folder came from the argument. Date alone gives yyyy/MM/dd, contract alone gives the
            // ContratoId folder, both give contract/yyyy/MM/dd, and neither leaves the directory
            // unchanged.
            if (empresaLocal.SalvarBoleto && string.IsNullOrEmpty(fileName))
            {
                if (empresaLocal.OrganizarDiretorioPorData && !empresaLocal.OrganizarDiretorioPorContrato)
                {
                    diretorios = ObterNomeDoArquivoComDataDeCriacao(boletoEImagem, diretorios);
                }
                else if (!empresaLocal.OrganizarDiretorioPorData && empresaLocal.OrganizarDiretorioPorContrato)
                {
                    diretorios = ObterNomeDoArquivoComContrato(boletoEImagem, diretorios);
                }
                else if (empresaLocal.OrganizarDiretorioPorData && empresaLocal.OrganizarDiretorioPorContrato)
                {
                    var diretorioComContrato = ObterNomeDoArquivoComContrato(boletoEImagem, diretorios);
                    var ano = boletoEImagem.Key.DataGeracaoBoleto.ToString("yyyy");
                    var mes = boletoEImagem.Key.DataGeracaoBoleto.ToString("MM");
                    var dia = boletoEImagem.Key.DataGeracaoBoleto.ToString("dd");
                    diretorios = Path.Combine(diretorioComContrato, ano, mes, dia);
                    CriarDiretorioSeNaoExiste(diretorios);
                }
            }

            var arquivoPdfDoBoleto = Path.Combine(diretorios, formatoPdf);
            return arquivoPdfDoBoleto;
        }

        /// <summary>
        /// Nests year, month and day of the slip's generation date under the given folder, creates
        /// it, and returns it.
        /// </summary>
        private string ObterNomeDoArquivoComDataDeCriacao(KeyValuePair<BoletoDeCobranca, MemoryStream> boletoEImagem,
            string filePath)
        {
            var ano = boletoEImagem.Key.DataGeracaoBoleto.ToString("yyyy");
            var mes = boletoEImagem.Key.DataGeracaoBoleto.ToString("MM");
            var dia = boletoEImagem.Key.DataGeracaoBoleto.ToString("dd");

            var anoDir = Path.Combine(filePath, ano);
            var mesDir = Path.Combine(anoDir, mes);
            filePath = Path.Combine(mesDir, dia);

            CriarDiretorioSeNaoExiste(filePath);
            return filePath;
        }

        /// <summary>
        /// Adds a folder named after the slip's ContratoId and creates it if needed.
        /// </summary>
        private string ObterNomeDoArquivoComContrato(KeyValuePair<BoletoDeCobranca, MemoryStream> boletoEImagem,
            string filePath)
        {
            var contrato = boletoEImagem.Key.ContratoId;
            filePath = Path.Combine(filePath, contrato.ToString());
            CriarDiretorioSeNaoExiste(filePath);
            return filePath;
        }

        /// <summary>
        /// An empty path is ignored. Creation failures are rethrown as a new exception whose
        /// message carries the original error text and the directory, without the original attached
        /// as inner exception.
        /// </summary>
        private void CriarDiretorioSeNaoExiste(string diretorioDestino)
        {
            if (string.IsNullOrEmpty(diretorioDestino))
                return;

            try
            {
                if (!Directory.Exists(diretorioDestino))
                    Directory.CreateDirectory(diretorioDestino);
            }
            catch (Exception e)
            {
                throw new Exception(
                    $"Erro [{e.Message}] ao tentar criar o diretorio [{diretorioDestino}] para exportação do Boleto");
            }
        }
    }
}
