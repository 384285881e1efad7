using System;
using System.Collections.Generic;
using System.Linq;
using Obberel.DI.B1.Administrations;
using Obberel.DI.B1.BusinessPartners;
using Obberel.DI.B1.Counties;
using Obberel.DI.B1.Payments;
using Obberel.DI.B1.Documents;

namespace Obberel.DI.B1.Helpers
{
    /// <summary>Reads SAP Business One's records of a company database.</summary>
    public static partial class B1Helper
    {
        /// <summary>The rows of T in the company database whose columns hold the given values.</summary>
        public static List<T> GetAll<T>(string companyDb, params KeyValuePair<string, object>[] filters) where T : TableAdapter, new()
        {
            var table = new T();
            if (!string.IsNullOrEmpty(companyDb))
                table.DBName = companyDb;

            var query = new TableQuery(table);
            foreach (var filter in filters)
                query.Where.Add(new QueryParam(table.Collumns[filter.Key], filter.Value));

            return table.FillCollection<T>(query).Select(row => { row.DBName = table.DBName; return row; }).ToList();
        }

        /// <summary>The row of T with that single key; an error naming the object when there is none.</summary>
        public static T GetByKey<T>(this string companyDb, object key, string objectDescription) where T : TableAdapter, new()
        {
            var table = new T();
            if (!string.IsNullOrEmpty(companyDb))
                table.DBName = companyDb;
            table.KeyFields.Single().Value = key;

            if (!table.GetByKey())
                throw new Exception(string.Format("Não encontrado {0} com o código {1}.", objectDescription, key));

            return table;
        }

        /// <summary>The document of that type and DocEntry with its installments; an error when there is none.</summary>
        public static Document GetDocument(int docEntry, eDocumentObjectType docType, string companyDb)
        {
            var document = new Document(companyDb, docType);
            if (!document.GetByKey(docEntry))
                throw new Exception(string.Format("Documento {0} do tipo {1} não encontrado.", docEntry, docType));

            document.FillInstallments();
            return document;
        }

        public static Document GetDocument(int docEntry, Enum docType, string companyDb) =>
            GetDocument(docEntry, (eDocumentObjectType)Convert.ToInt32(docType), companyDb);

        /// <summary>The county of that id; an empty one when there is none.</summary>
        public static County GetCounty(int absId, string companyDb)
        {
            var county = new County(companyDb) { AbsId = absId };
            county.GetByKey();
            return county;
        }

        /// <summary>The company's details (the single row of OADM).</summary>
        public static Administration GetAdministration(string companyDb) =>
            GetAll<Administration>(companyDb).FirstOrDefault() ?? throw new Exception("Dados da empresa (OADM) não encontrados.");

        public static PaymentTerm GetPaymentTerm(int groupNum, string companyDb) => GetByKey<PaymentTerm>(companyDb, groupNum, "Condição de Pagamento");

        public static PayMethod GetPayMethod(string payMethodCode, string companyDb) => GetByKey<PayMethod>(companyDb, payMethodCode, "Forma de Pagamento");

        /// <summary>The partner's address of that name and type; null when there is none.</summary>
        public static BusinessPartnerAddress GetBusinessPartnerAddress(string cardCode, string address, eAdresType type, string companyDb) =>
            GetAll<BusinessPartnerAddress>(companyDb,
                new KeyValuePair<string, object>(BusinessPartnerAddress.FieldsName.CardCode, cardCode),
                new KeyValuePair<string, object>(BusinessPartnerAddress.FieldsName.Address, address),
                new KeyValuePair<string, object>(BusinessPartnerAddress.FieldsName.AdresType, AdresTypeClass.ToString(type))).FirstOrDefault();

        /// <summary>The partner's general fiscal IDs (the row without an address); null when there is none.</summary>
        public static BusinessPartnerFiscalID GetBusinessPartnerFiscalId(string cardCode, string companyDb) =>
            GetAll<BusinessPartnerFiscalID>(companyDb, new KeyValuePair<string, object>(BusinessPartnerFiscalID.FieldsName.CardCode, cardCode))
                .OrderBy(f => string.IsNullOrEmpty(f.Address) ? 0 : 1).FirstOrDefault();

        public static BusinessPartner GetBusinessPartner(string cardCode, string companyDb)
        {
            var partner = new BusinessPartner(companyDb);
            if (!partner.GetByKey(cardCode))
                throw new Exception(string.Format("Parceiro de negócio {0} não encontrado.", cardCode));

            return partner;
        }
    }
}
