/*
 * Builds small SAP-shaped partner tables in SQLite and runs the customer query of
 * BusinessPartnerQuery through BusinessPartner.GetData. The query must keep only customers and
 * attach the address named by each partner's ShipToDef. It must take the tax IDs from the row with
 * an empty Address. A customer with no matching address must still appear, with null address
 * columns.
 */
using System.Data;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Sbo;
using Obberel.DI;
using Obberel.DI.B1.BusinessPartners;
using Xunit;

namespace MeldeVel.Tests.ObberelDI
{
    [Collection("ObberelDI")]
    public class ConsultaDeParceirosTests
    {
        /// <summary>
        /// C001 has a billing address and a ship-to address, and ShipToDef picks ENTREGA. C002
        /// points at an address that does not exist. F001 has CardType S, so a customer query must
        /// drop it. CRD7 holds two tax rows for C001: one with an empty Address and one tied to
        /// ENTREGA.
        /// </summary>
        private static void CrieTabelasDoSap()
        {
            var conexao = Connection.Instance;
            conexao.Execute("CREATE TABLE OCRD (CardCode TEXT PRIMARY KEY, CardName TEXT, CardType TEXT, ShipToDef TEXT, E_Mail TEXT, Phone1 TEXT, Phone2 TEXT, CntctPrsn TEXT)");
            conexao.Execute("CREATE TABLE CRD1 (CardCode TEXT, Address TEXT, AdresType TEXT, Block TEXT, City TEXT, State TEXT)");
            conexao.Execute("CREATE TABLE CRD7 (CardCode TEXT, Address TEXT, AddrType TEXT, TaxId0 TEXT, TaxId1 TEXT, TaxId4 TEXT)");
            conexao.Execute("INSERT INTO OCRD VALUES ('C001', 'Padaria Boa', 'C', 'ENTREGA', 'pb@x.com', '1', '2', 'Ana')");
            conexao.Execute("INSERT INTO OCRD VALUES ('C002', 'Sem Endereco', 'C', 'NADA', NULL, NULL, NULL, NULL)");
            conexao.Execute("INSERT INTO OCRD VALUES ('F001', 'Fornecedor', 'S', 'ENTREGA', NULL, NULL, NULL, NULL)");
            conexao.Execute("INSERT INTO CRD1 VALUES ('C001', 'COBRANCA', 'B', 'Centro', 'Curitiba', 'PR')");
            conexao.Execute("INSERT INTO CRD1 VALUES ('C001', 'ENTREGA', 'S', 'Batel', 'Londrina', 'PR')");
            conexao.Execute("INSERT INTO CRD7 VALUES ('C001', '', 'S', '11.222.333/0001-81', 'ISENTO', NULL)");
            conexao.Execute("INSERT INTO CRD7 VALUES ('C001', 'ENTREGA', 'S', '99.999.999/0001-99', NULL, NULL)");
        }

        [Fact]
        public void ListaDeClientesJuntaEnderecoDeEntregaEIdFiscalGeralESoClientes()
        {
            using (new SqliteDaSessao())
            {
                CrieTabelasDoSap();

                var consulta = new BusinessPartnerQuery().GetBusinessPartner("main", eCardType.cCustomer);
                // Rows are sorted here by CardCode, so the assertions do not depend on the order
                // the query returns.
                var linhas = new BusinessPartner("main").GetData(consulta).Rows.Cast<DataRow>().OrderBy(r => r["CardCode"]).ToList();

                Assert.Equal(new[] { "C001", "C002" }, linhas.Select(r => (string)r["CardCode"]));
                // Londrina and Batel come from the ENTREGA row (type S), not from the Curitiba
                // billing row.
                Assert.Equal("Londrina", linhas[0]["City"]);
                Assert.Equal("Batel", linhas[0]["Block"]);
                // TaxId0 comes from the CRD7 row with an empty Address; the value on the ENTREGA
                // row must not be picked.
                Assert.Equal("11.222.333/0001-81", linhas[0]["TaxId0"]);
                Assert.Equal("Ana", linhas[0]["CntctPrsn"]);
                // C002 is still listed and its City is DBNull, so its address join does not drop
                // the partner when nothing matches.
                Assert.Equal(System.DBNull.Value, linhas[1]["City"]);
            }
        }
    }
}
