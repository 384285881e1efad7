/*
 * Finds the installed printer for a company by matching its configured printer address as a
 * substring of each installed printer name.
 */
using System;
using System.Drawing.Printing;
using System.Security.Permissions;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Servico.Extensions
{
    public static class PrinterExtensions
    {
        public static string GetPrinterName(this CompanyLocal companyLocal)
        {
            // An empty address would be contained in every printer name, so it is rejected first
            // with a message naming the company database.
            if (string.IsNullOrEmpty(companyLocal.PrinterAddress))
                throw new Exception($"Não foi possível localizar a impressora informada em Configurações da Empresa[{companyLocal.CompanyDb}]");

            string printerName = string.Empty;

            PrintingPermission pPermission = new PrintingPermission(PermissionState.Unrestricted)
            {
                Level = PrintingPermissionLevel.AllPrinting
            };

            // Returns the first installed name that contains the address, compared
            // case-sensitively, and string.Empty when none does.
            foreach (string strSystemPrinters in PrinterSettings.InstalledPrinters)
            {
                if (!strSystemPrinters.Contains(companyLocal.PrinterAddress))
                    continue;

                printerName = strSystemPrinters;
                break;
            }

            return printerName;
        }
    }
}
