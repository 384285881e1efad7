/*
 * Builds, without running it, a query that lists the business partners of one card type with their
 * tax IDs, address columns, e-mail, phones and contact person. The partner table is the root of
 * the query, and every selected column from any of the three tables goes into its field list. The
 * address table is joined on the partner's default ship-to address and card code, and the fiscal
 * ID table on card code, address type and address. Both joins become left joins, so a partner
 * stays in the result even with no matching address or fiscal row, and duplicate rows are removed.
 */
using Obberel.DI;
using Obberel.DI.B1.BusinessPartners;

using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo
{
    public class BusinessPartnerQuery
    {
        public TableQuery GetBusinessPartner(string companyDb, eCardType cardType)
        {
            var businessParnerTable = new BusinessPartner(companyDb);
            var businessPartnerFiscalTable = new BusinessPartnerFiscalID(companyDb);
            var businessPartnerAddressTable = new BusinessPartnerAddress(companyDb);

            // Each table gets its own alias because CardCode and Address exist in more than one of
            // them, and the join conditions below compare those same-named columns across tables.
            var businessParner = new TableQuery(businessParnerTable, false, "T1");
            var businessParnerFiscalTax = new TableQuery(businessPartnerFiscalTable, false, "T2");
            var businessPartnerAddress = new TableQuery(businessPartnerAddressTable, false, "T3");

            businessParner.Fields.Add(businessParnerTable.Collumns[BusinessPartner.FieldsName.CardCode]);
            businessParner.Fields.Add(businessParnerTable.Collumns[BusinessPartner.FieldsName.CardName]);

            businessParner.Fields.Add(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.TaxId0]);  // CNPJ
            businessParner.Fields.Add(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.TaxId1]);  // IE
            businessParner.Fields.Add(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.TaxId4]);

            businessParner.Fields.Add(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.City]);
            businessParner.Fields.Add(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.Block]);
            businessParner.Fields.Add(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.Address]);
            businessParner.Fields.Add(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.State]);
            businessParner.Fields.Add(businessParnerTable.Collumns["E_Mail"]);
            businessParner.Fields.Add(businessParnerTable.Collumns["Phone1"]);
            businessParner.Fields.Add(businessParnerTable.Collumns["Phone2"]);
            businessParner.Fields.Add(businessParnerTable.Collumns["CntctPrsn"]);

            businessParner.Fields.AddRange(businessParnerFiscalTax.Fields);
            // A left join can return the same partner more than once, so Distinct is set to
            // collapse identical result rows.
            businessParner.Distinct = true;

            // The address join matches the partner's ShipToDef with the address row's Address, and
            // also the two CardCode columns, so the address row picked is the partner's default
            // ship-to address.
            var sparm = new QueryParam(businessParnerTable.Collumns[BusinessPartner.FieldsName.ShipToDef]);
            sparm.Value1Column = new QueryParam(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.Address]);
            sparm.Relationship = eRelationship.Equal_To;

            var sparm1 = new QueryParam(businessParnerTable.Collumns[BusinessPartner.FieldsName.CardCode]);
            sparm1.Value1Column = new QueryParam(businessPartnerAddressTable.Collumns[BusinessPartnerAddress.FieldsName.CardCode]);
            sparm.Relationship = eRelationship.Equal_To;

            var swhere = new WhereCollection { Relation = eRelationship.Equal_To };
            swhere.Add(sparm);
            swhere.Add(sparm1);

            businessParner.Joins.Add(new Join(businessPartnerAddress, swhere));

            var bparm = new QueryParam(businessParnerTable.Collumns[BusinessPartner.FieldsName.CardCode]);
            bparm.Value1Column = new QueryParam(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.CardCode]);

            // Besides matching CardCode, the fiscal join keeps only rows of the ship-to address
            // type.
            var bparm1 = new QueryParam(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.AddrType]);
            bparm1.Value1 = AdresTypeClass.ToString(eAdresType.atShipToBP);

            var bparm2 = new QueryParam(businessPartnerFiscalTable.Collumns[BusinessPartnerFiscalID.FieldsName.Address]);
            bparm2.Value1 = string.Empty;

            var bwhere = new WhereCollection()
                     {
                         bparm, bparm1, bparm2
                     };

            businessParner.Joins.Add(new Join(businessParnerFiscalTax, bwhere));

            // This runs after both joins are added and turns each into a left join; a join added
            // after this line would keep whatever relationship Join gives it by default.
            businessParner.Joins.ForEach(c => c.RelationShip = eJoinRelationShip.Left);

            // Only partners whose CardType equals the text CardTypeClass.ToStringEnum gives for
            // cardType are returned.
            businessParner.Where.Add(new QueryParam(businessParnerTable.Collumns[BusinessPartner.FieldsName.CardType], CardTypeClass.ToStringEnum(cardType)));

            return businessParner;
        }
    }
}
