using System;
using System.IO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Tests.BancoDeDados;
using Newtonsoft.Json.Linq;
using PagarMe;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// `--mult-registro-online-api` on the seeded company (EmpresaDosServicos), run by the program itself (it finds its
    /// companies through the older app.config layer, ServiceConfig): each active contract that registers by API gets
    /// RegistrarCobrancaOnlineApiPeloServico. The contract's "URL de Emissão" is the Pagar.me
    /// stand-in (Bradesco PagarMe V1).
    /// </summary>
    [Collection("ObberelDI")]
    public class RegistroOnlineTests
    {
        [Fact]
        public void O_boleto_elegivel_e_registrado_com_os_dados_do_banco_e_o_malformado_e_recusado()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-registro-" + Guid.NewGuid().ToString("N"));
            var banco = Directory.CreateDirectory(Path.Combine(pasta, "pagarme")).FullName;
            File.WriteAllText(Path.Combine(banco, "recebedores.txt"), "re_taxa;3381;09;0012345\nre_boleto;3381-2;09;0054321-0\n");

            var conexao = EmpresaDosServicos.Nova("SBOREGISTRO");
            using var pagarMe = new PagarMeStandIn(banco, "ak_test_chave", 18086);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO ODSC (\"AbsEntry\", \"BankCode\", \"BankName\", \"CountryCod\") VALUES (237, '237', 'Banco Bradesco', 'BR')",
                "INSERT INTO OADM (\"CompnyName\", \"TaxIdNum\") VALUES ('Empresa Demonstração', '11.444.777/0001-61')",
                "UPDATE CRD7 SET \"TaxId0\" = '44.555.666/0001-00' WHERE \"CardCode\" = 'C002'",
                "INSERT INTO \"IV_IB_ContractBank\" (\"ID\", \"Description\", \"ContractType\", \"CompanyID\", \"BankKey\", \"Branch\", \"Account\", \"ModeId\", \"BeginOurNumber\", \"EndOurNumber\", \"NextOurNumber\", \"LayoutRemittance\", \"Inativo\", " +
                "\"RegistrarCyroNorApi\", \"VersaoApi\", \"UrlRegistroBoletoApi\", \"ChaveAutenticacao1Api\", \"ChaveAutenticacao2Api\", \"ChaveAutenticacao3Api\", \"OtherInfo1\") " +
                $"VALUES (2, 'Bradesco Pagar.me', 1, 1, 237, '3381-2', '0054321-0', 1, '1', '99999999999', '3', '237_PGME_API', 0, 1, '237_PagarMe_V1.0', '{pagarMe.Url}', 'ak_test_chave', 're_taxa', 're_boleto', '250')",
                "INSERT INTO \"IV_IB_ContractBankLicense\" (\"ID\", \"ContractBankId\", \"BankCode\", \"ModeId\", \"SourceBank\", \"LayoutRemessa\", \"WalletCode\") VALUES (2, 2, '237', 1, 1, '237_PGME_API', '26')",
                $"INSERT INTO \"IV_IB_ContractBankRemittanceAction\" (\"ID\", \"ContractBankID\", \"Code\", \"Status\") VALUES (2, 2, '01', {(int)StatusDeBoletoEnum.Gerado})",
                $"UPDATE \"IV_IB_BillOfExchange\" SET \"ContractBank\" = 2, \"Status\" = {(int)StatusDeBoletoEnum.Gerado}");

            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-registro-online-api", pasta);
            EmpresaDosServicos.ExecutarPrograma(conexao, servico, pasta);

            // Boleto 1 (C001, a valid CNPJ) registered: the bank's transaction id and digitable line on it, confirmed;
            // boleto 2 (C002, a CNPJ with wrong check digits) refused by the bank, left as it was.
            var transacao = JObject.Parse(File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(banco, "transacoes")))));
            Assert.Equal("11222333000181", (string)transacao.SelectToken("customer.documents[0].number"));
            Assert.Equal("15000", (string)transacao["amount"]);
            string Coluna(string coluna, int id) => Convert.ToString(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, $"SELECT \"{coluna}\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = {id}"));
            Assert.Equal(((int)StatusDeBoletoEnum.Confirmado).ToString(), Coluna("Status", 1));
            Assert.Equal((string)transacao["tid"], Coluna("TxIdPix", 1));
            Assert.Equal((string)transacao["boleto_barcode"], Coluna("DigitalLine", 1));
            Assert.Equal(((int)StatusDeBoletoEnum.Gerado).ToString(), Coluna("Status", 2));
            Assert.Equal("", Coluna("TxIdPix", 2));
        }
    }
}
