// Stand-in for the DI API's incoming and outgoing payments (SAPbobsCOM Payments): Add keeps the payment read into the
// object's Browser (ReadXml: the DI API's XML of a payment, its header and its invoice lines) in SAP's tables on the
// company database: the header in ORCT (incoming) or OVPM (outgoing) under the table's next DocEntry, which
// GetNewObjectKey then answers, and each invoice line, with its user fields, in RCT2 / VPM2, its sum added to the paid
// amount of the document instalment it names. A payment not read from XML stays as BusinessObjects.cs has it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SAPbobsCOM
{
    public partial class Payments
    {
        public override int Add()
        {
            if (string.IsNullOrEmpty(Browser.Xml))
                return base.Add();
            var saida = DocObjectCode == BoObjectTypes.oVendorPayments;

            var bo = XDocument.Parse(Browser.Xml).Root!.Element("BO")!;
            var cabecalho = bo.Element("Payments")!.Element("row")!;
            string? Valor(XElement linha, string nome) => linha.Element(nome)?.Value;
            DateTime? Data(XElement linha, string nome) =>
                Valor(linha, nome) is string data ? DateTime.ParseExact(data, "yyyyMMdd", CultureInfo.InvariantCulture) : (DateTime?)null;
            decimal Numero(XElement linha, string nome) => decimal.Parse(Valor(linha, nome) ?? "0", CultureInfo.InvariantCulture);

            var resultado = Company.IncluirComChave(saida ? "OVPM" : "ORCT", "DocEntry", "CardCode", Valor(cabecalho, "CardCode"),
                "CardName", Valor(cabecalho, "CardName"), "DocDate", Data(cabecalho, "DocDate"), "DocDueDate", Data(cabecalho, "DueDate"),
                "TaxDate", Data(cabecalho, "TaxDate"), "BPLId", Valor(cabecalho, "BPLID"), "JrnlMemo", Valor(cabecalho, "JournalRemarks"),
                "TrsfrAcct", Valor(cabecalho, "TransferAccount"), "TrsfrSum", Numero(cabecalho, "TransferSum"),
                "TrsfrDate", Data(cabecalho, "TransferDate"), "TrsfrRef", Valor(cabecalho, "TransferReference"),
                "CashAcct", Valor(cabecalho, "CashAccount"), "CashSum", Numero(cabecalho, "CashSum"),
                "DocTotal", Numero(cabecalho, "TransferSum") + Numero(cabecalho, "CashSum"), "ObjType", saida ? "46" : "24", "Canceled", "N");
            if (resultado != 0)
                return resultado;

            try
            {
                var docEntry = Convert.ToInt32(Company.NewObjectKey);
                Company.Execute($"UPDATE {Company.Nome(saida ? "OVPM" : "ORCT")} SET \"DocNum\" = \"DocEntry\" WHERE \"DocEntry\" = @p0", docEntry);
                var linhas = bo.Element("Payments_Invoices")?.Elements("row").ToList() ?? new List<XElement>();
                for (var i = 0; i < linhas.Count; i++)
                {
                    var colunas = new List<string> { "DocNum", "InvoiceId", "DocEntry", "InvType", "InstId", "SumApplied", "DcntSum", "DocLine" };
                    var valores = new List<object?> { docEntry, i, Valor(linhas[i], "DocEntry"),
                        Enum.TryParse(Valor(linhas[i], "InvoiceType"), out BoRcptInvTypes tipo) ? (int)tipo : (int?)null,
                        Valor(linhas[i], "InstallmentId"), Numero(linhas[i], "SumApplied"), Numero(linhas[i], "TotalDiscount"), Valor(linhas[i], "DocLine") };
                    foreach (var campoDeUsuario in linhas[i].Elements().Where(e => e.Name.LocalName.StartsWith("U_")))
                    {
                        colunas.Add(campoDeUsuario.Name.LocalName);
                        valores.Add(campoDeUsuario.Value);
                    }
                    Company.Execute($"INSERT INTO {Company.Nome(saida ? "VPM2" : "RCT2")} ({string.Join(", ", colunas.Select(Company.Nome))}) " +
                                    $"VALUES ({string.Join(", ", colunas.Select((c, n) => "@p" + n))})", valores.ToArray());
                    if (tipo == BoRcptInvTypes.it_JournalEntry)
                        continue;
                    var parcelas = Documents.Tabela((BoObjectTypes)(int)tipo).Substring(1) + "6";
                    Company.Execute($"UPDATE {Company.Nome(parcelas)} SET \"PaidToDate\" = COALESCE(\"PaidToDate\", 0) + @p0 WHERE \"DocEntry\" = @p1 AND \"InstlmntID\" = @p2",
                        Numero(linhas[i], "SumApplied") + Numero(linhas[i], "TotalDiscount"), Valor(linhas[i], "DocEntry"), Valor(linhas[i], "InstallmentId"));
                }
                Company.NewObjectKey = docEntry.ToString();
                return 0;
            }
            catch (System.Data.Common.DbException ex)
            {
                return Company.Falha(ex);
            }
        }
    }
}
