/*
 * Turns a bill of exchange and its rendered PDF stream into a file on disk and returns that file's
 * path. Both public methods get the target path from FormatPdfFileName. It creates any folders it
 * needs, fills the company's file-name template from the bill, and picks either the company folder
 * or the system temp folder. The company folder can be split into subfolders by contract and by
 * creation date. The bytes are written only when VerificaSeOArquivoExisteESaoIguais returns false
 * for that path.
 */
using Obberel.Framework;
using log4net;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Exceptions;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Print
{
    public static class BoeStreamExtensions
    {
        public static string GetPdfNameByBoe(this KeyValuePair<BillOfExchange, MemoryStream> boeWithStream, CompanyLocal companyLocal)
        {
            var fileName = FormatPdfFileName(boeWithStream, companyLocal);
            // When the stream extension returns true for this path, nothing is written; otherwise
            // the whole buffer overwrites any file already there.
            if (!boeWithStream.Value.VerificaSeOArquivoExisteESaoIguais(fileName))
                File.WriteAllBytes(fileName, boeWithStream.Value.ToArray());
            return fileName;
        }
        
        public static string ObterNomeDoPdfParaRelatorioFaturamento(this KeyValuePair<BillOfExchange, MemoryStream> boeWithStream, CompanyLocal companyLocal, string nomeDoRelatorio)
        {
            var fileName = FormatPdfFileName(boeWithStream, companyLocal);
            var nomeDoArquivo = Path.GetFileName(fileName);

            // A null report name falls back to "RelatorioDeFatura", so a bill file "Boleto1.pdf"
            // becomes "RelatorioDeFatura_Boleto1.pdf" in the same folder.
            nomeDoRelatorio = nomeDoRelatorio ?? "RelatorioDeFatura";
            var nomeDoRelatorioComNomeDoArquivo = nomeDoRelatorio + "_" + nomeDoArquivo;
            // Replace works on the full path string, and the ?? keeps a null result from
            // Path.GetFileName from reaching Replace.
            fileName = fileName.Replace(nomeDoArquivo ?? "", nomeDoRelatorioComNomeDoArquivo);

            if (!boeWithStream.Value.VerificaSeOArquivoExisteESaoIguais(fileName))
                File.WriteAllBytes(fileName, boeWithStream.Value.ToArray());

            return fileName;
        }

        private static string FormatPdfFileName(KeyValuePair<BillOfExchange, MemoryStream> boeWithStream, CompanyLocal companyLocal)
        {
            // The configured folder is created whenever it is set, even when SaveBoeInPath is
            // false and the file goes to the temp folder; a null or empty path is ignored.
            CreateDirectoryIfNotExists(companyLocal.PathToSaveBoe);

            // The subfolder rules below apply only to the company folder, so files in the temp
            // folder never get contract or date subfolders.
            var filePath = companyLocal.SaveBoeInPath ? companyLocal.PathToSaveBoe : Path.GetTempPath();

            var stringBoeFields = new StringBoeFields().GetBoeFielsValue(boeWithStream.Key, companyLocal);

            // Slashes and ampersands are stripped from the filled template, so a field value
            // containing "/" cannot turn part of the name into a subfolder when it is combined
            // with the folder.
            var nomePdf = new StringTemplate(stringBoeFields, companyLocal.BoeFileName).GetString()
                .Replace("/", "").Replace("&", "");

            if (companyLocal.SaveBoeInPath)
            {
                // Three of the four flag combinations add subfolders; with both flags off, the
                // file sits directly in PathToSaveBoe.
                if (companyLocal.OrganizeDirectorysByDate && !companyLocal.OrganizeDirectoryByContract)
                {
                    filePath = GetFileNameWithDateFormat(boeWithStream, filePath);
                }
                else if (!companyLocal.OrganizeDirectorysByDate && companyLocal.OrganizeDirectoryByContract)
                {
                    filePath = GetFileNameWithContract(boeWithStream, filePath);
                }
                else if (companyLocal.OrganizeDirectorysByDate && companyLocal.OrganizeDirectoryByContract)
                {
                    // With both flags on, the contract folder comes before the date folders, so
                    // root "C:\Boletos" with contract 7 gives "C:\Boletos\7\yyyy\MM\dd".
                    var filePathWithContract = GetFileNameWithContract(boeWithStream, filePath);

                    var year = boeWithStream.Key.DateCreate.ToString("yyyy");
                    var month = boeWithStream.Key.DateCreate.ToString("MM");
                    var day = boeWithStream.Key.DateCreate.ToString("dd");

                    filePath = Path.Combine(filePathWithContract, year, month, day);
                    CreateDirectoryIfNotExists(filePath);
                }
            }

            var fileName = Path.Combine(filePath, nomePdf);

            return fileName;
        }

        private static string GetFileNameWithDateFormat(KeyValuePair<BillOfExchange, MemoryStream> boeWithStream, string filePath)
        {
            var year = boeWithStream.Key.DateCreate.ToString("yyyy");
            var month = boeWithStream.Key.DateCreate.ToString("MM");
            var day = boeWithStream.Key.DateCreate.ToString("dd");

            var temp = Path.Combine(filePath, year);
            temp = Path.Combine(temp, month);
            filePath = Path.Combine(temp, day);

            CreateDirectoryIfNotExists(filePath);
            return filePath;
        }

        /// <summary>
        /// The folder name is the ToString of the bill's ContractBank value, and the folder is
        /// created if it is missing.
        /// </summary>
        private static string GetFileNameWithContract(KeyValuePair<BillOfExchange, MemoryStream> boeWithStream, string filePath)
        {
            var contracBankId = boeWithStream.Key.ContractBank;
            filePath = Path.Combine(filePath, contracBankId.ToString());
            CreateDirectoryIfNotExists(filePath);
            return filePath;
        }

        /// <summary>
        /// Null or empty paths are skipped and never passed to Directory.CreateDirectory.
        /// </summary>
        private static void CreateDirectoryIfNotExists(string pathToSaveBoe)
        {
            if (string.IsNullOrEmpty(pathToSaveBoe)) return;
            if (!Directory.Exists(pathToSaveBoe))
                Directory.CreateDirectory(pathToSaveBoe);
        }
    }
}
