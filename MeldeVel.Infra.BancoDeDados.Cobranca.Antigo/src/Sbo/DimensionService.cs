/*
 * Copies cost-center codes for up to five dimensions along a bank-return flow: from a bank
 * contract into a return record, then from the return into journal entry lines or payment
 * invoices. The company's dimensions are loaded once in the constructor and kept in Dimensions.
 * Each copy step checks IsActive, which looks the dimension up in that cached list, and skips
 * blank codes. The cost centers of one dimension can also be listed as code-to-name pairs read
 * straight from the database.
 */
using Obberel.DI.B1.Helpers;
using Obberel.DI.B1;
using Obberel.DI.B1.CenterCosts;
using Obberel.DI;
using SAPbobsCOM;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class DimensionService
    {
        public const int DimensionId1 = 1;
        public const int DimensionId2 = 2;
        public const int DimensionId3 = 3;
        public const int DimensionId4 = 4;
        public const int DimensionId5 = 5;

        /// <summary>
        /// Filled once by the constructor and never refreshed, so dimensions activated or
        /// deactivated in the database afterwards are not seen by this instance.
        /// </summary>
        public List<Dimension> Dimensions;

        private string _companyDb = string.Empty;

        public DimensionService(string pCompanyDb)
        {
            _companyDb = pCompanyDb;
            Dimensions = B1Helper.GetAll<Dimension>(_companyDb);
        }

        public bool IsActive(int pDimension)
        {
            var dimension = GetByKey(pDimension);
            return dimension.DimActive == eYesNo.yes;
        }

        public Dimension GetByKey(int pDimension)
        {
            // Single throws InvalidOperationException when no dimension, or more than one, has
            // this code, so IsActive also throws for any code outside the loaded list.
            return Dimensions.Single(c => c.DimCode == pDimension);
        }


        public Dictionary<object, string> GetCenterConst(short pDimCode)
        {
            var result = new Dictionary<object, string>();
            var center = new CenterCostsCode(_companyDb);

            var tq = new TableQuery(center, false);
            tq.Where.Add(new QueryParam(center.Collumns[CenterCostsCode.FieldsName.DimCode], pDimCode));
            // Each row adds OcrCode as key and OcrName as value; Dictionary.Add throws on a
            // repeated or null OcrCode, and a dimension with no cost centers yields an empty
            // dictionary.
            foreach (DataRow row in center.GetData(tq).Rows)
                result.Add(row.Field<string>(CenterCostsCode.FieldsName.OcrCode), row.Field<string>(CenterCostsCode.FieldsName.OcrName));

            return result;
        }

        public void FillReturnByContract(ReturnsOfBank.ReturnBank returnBank, ContractsBanks.ContractBank contract)
        {
            // A field of returnBank is overwritten only when its dimension is active and the
            // contract has a non-blank code; for example, if dimension 2 is inactive,
            // returnBank.OcrCode2 keeps whatever it already held.
            if (IsActive(1) && !string.IsNullOrWhiteSpace(contract.OcrCode))
                returnBank.OcrCode = contract.OcrCode;

            if (IsActive(2) && !string.IsNullOrWhiteSpace(contract.OcrCode2))
                returnBank.OcrCode2 = contract.OcrCode2;
                
            if (IsActive(3) && !string.IsNullOrWhiteSpace(contract.OcrCode3))
                returnBank.OcrCode3 = contract.OcrCode3;
               
            if (IsActive(4) && !string.IsNullOrWhiteSpace(contract.OcrCode4))
                returnBank.OcrCode4 = contract.OcrCode4;
            
            if (IsActive(5) && !string.IsNullOrWhiteSpace(contract.OcrCode5))
                returnBank.OcrCode5 = contract.OcrCode5;
        }

        public void FillJournalByReturn(JournalEntries journalEntry, ReturnsOfBank.ReturnBank returnBank)
        {
            // Nothing is copied unless the return has center cost enabled, even for active
            // dimensions that have codes.
            if (!returnBank.EnableCenterCost)
                return;

            // In the SAP DI API, journalEntry.Lines addresses the line currently selected, so the
            // caller must position on the intended line before calling.
            if (IsActive(1) && !string.IsNullOrWhiteSpace(returnBank.OcrCode))
                journalEntry.Lines.CostingCode = returnBank.OcrCode;

            if (IsActive(2) && !string.IsNullOrWhiteSpace(returnBank.OcrCode2))
                journalEntry.Lines.CostingCode2 = returnBank.OcrCode2;

            if (IsActive(3) && !string.IsNullOrWhiteSpace(returnBank.OcrCode3))
                journalEntry.Lines.CostingCode3 = returnBank.OcrCode3;

            if (IsActive(4) && !string.IsNullOrWhiteSpace(returnBank.OcrCode4))
                journalEntry.Lines.CostingCode4 = returnBank.OcrCode4;

            if (IsActive(5) && !string.IsNullOrWhiteSpace(returnBank.OcrCode5))
                journalEntry.Lines.CostingCode5 = returnBank.OcrCode5;
        }

        public void FillPaymentByReturn(Payments sboPay, ReturnsOfBank.ReturnBank returnBank)
        {
            if (!returnBank.EnableCenterCost)
                return;

            // As with journal lines, only the invoice row currently selected in sboPay.Invoices
            // receives the distribution rules.
            if (IsActive(1) && !string.IsNullOrWhiteSpace(returnBank.OcrCode))
                sboPay.Invoices.DistributionRule = returnBank.OcrCode;

            if (IsActive(2) && !string.IsNullOrWhiteSpace(returnBank.OcrCode2))
                sboPay.Invoices.DistributionRule2 = returnBank.OcrCode2;

            if (IsActive(3) && !string.IsNullOrWhiteSpace(returnBank.OcrCode3))
                sboPay.Invoices.DistributionRule3 = returnBank.OcrCode3;

            if (IsActive(4) && !string.IsNullOrWhiteSpace(returnBank.OcrCode4))
                sboPay.Invoices.DistributionRule4 = returnBank.OcrCode4;

            if (IsActive(5) && !string.IsNullOrWhiteSpace(returnBank.OcrCode5))
                sboPay.Invoices.DistributionRule5 = returnBank.OcrCode5;
        }
    }
}
