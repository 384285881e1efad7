/*
 * Builds the XML document that describes one customer business partner for the SAP Business One DI
 * API, with a group for the partner row, then addresses, contacts and fiscal tax IDs, in that
 * order. Each field is written from the partner being saved together with its database copy and a
 * selector, so both sides of every value come from the same property. Addresses and contacts are
 * matched to their database copies by code, and an empty object stands in when there is no match.
 * Every address produces two rows, one bill-to and one ship-to.
 */
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System;
using System.Linq;
using System.Text;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class ConversaoParceiroEmXml
    {
        private const int Zero = 0;

        public string ObterXml(Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados = null) 
        {
            // A missing database copy becomes an empty Parceiro, so every selector below has an
            // object to read.
            parceiroBancoDeDados = parceiroBancoDeDados ?? new Parceiro(); 
            // The builder is filled by the callback and turned into a string only after all four
            // groups have been appended.
            var xml = new StringBuilder().AppendXmlBomFor(2,
                allLines => AppendBusinessPartners(parceiroDoSap, parceiroBancoDeDados, allLines)
            ).ToString();  
             
            return xml; 
        }

        private void AppendBusinessPartners(Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados, StringBuilder bom)
        {
            // The BusinessPartners group always holds exactly one row, built from the
            // partner-level fields.
            bom.AppendGroup("BusinessPartners", BusinessPartners => BusinessPartners.AppendRow(row => AppendBusinessPartners(row, parceiroDoSap, parceiroBancoDeDados)));
            bom.AppendGroup("BPAddresses", bPAddresses => AppendBPAddresses(bPAddresses, parceiroDoSap, parceiroBancoDeDados));
            bom.AppendGroup("ContactEmployees", bPAddresses => AppendContactEmployees(bPAddresses, parceiroDoSap, parceiroBancoDeDados));
            bom.AppendGroup("BPFiscalTaxID", bPAddresses => AppendBPFiscalTaxID(bPAddresses, parceiroDoSap, parceiroBancoDeDados));
        }

        /// <summary>
        /// Builds the single partner row. CardType is fixed to customer.
        /// </summary>
        private void AppendBusinessPartners(StringBuilder stringBuilder, Parceiro parceiroParaSalvar, Parceiro parceiroBancoDeDados)  
        {
            // An empty or null DataUltimaConsulta gives today's date. Any other value is parsed as
            // day/month/year and rewritten as year, month and day digits with no separators. The
            // same field is also written unchanged to U_DataUltimaConsulta below.
            var validDateTime = string.IsNullOrEmpty(parceiroParaSalvar.DataUltimaConsulta) ? DateTime.Now.ToString("yyyyMMdd") : parceiroParaSalvar.DataUltimaConsulta.ConverteStringParaData("dd/MM/yyyy").ToString("yyyyMMdd");


            stringBuilder
                .Append("CardName", parceiroParaSalvar, parceiroBancoDeDados, x => x.RazaoSocial)
                .Append("CardType", "cCustomer")
                .Append("Phone1", parceiroParaSalvar, parceiroBancoDeDados, x => x.Telefone1)
                .Append("EmailAddress", parceiroParaSalvar, parceiroBancoDeDados, x => x.Email)
                .Append("CardForeignName", parceiroParaSalvar, parceiroBancoDeDados, x => x.RazaoSocial)
                .Append("AliasName", parceiroParaSalvar, parceiroBancoDeDados, x => x.NomeFantasia)
                .Append("Series", parceiroParaSalvar, parceiroBancoDeDados, x => x.Sequencia)
                .Append("RelationshipDateFrom", validDateTime)
                .Append("U_Score", parceiroParaSalvar, parceiroBancoDeDados, x => x.Score)

                .Append("U_Instituicao", parceiroParaSalvar, parceiroBancoDeDados, x => x.Instituicao)
                .Append("U_DataUltimaConsulta", parceiroParaSalvar, parceiroBancoDeDados, x => x.DataUltimaConsulta)
                .Append("U_RiscoCredito", parceiroParaSalvar, parceiroBancoDeDados, x => x.RiscoCredito)
                .Append("U_Situacao", parceiroParaSalvar, parceiroBancoDeDados, x => x.Situacao)
                .Append("U_Usuario", parceiroParaSalvar, parceiroBancoDeDados, x => x.Usuario)
                ;
        }

        /// <summary>
        /// Addresses are sorted by code, so rows come out in a stable order whatever order the list
        /// holds.
        /// </summary>
        private void AppendBPAddresses(StringBuilder stringBuilder, Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados)
        {
            foreach (var invoiceDoSap in parceiroDoSap.Enderecos.OrderBy(c => c.CodigoDoEndereco))
            {
                // A SAP address with no database address of the same code is paired with an empty
                // EnderecoDoParceiro.
                EnderecoDoParceiro docLineFromDb = parceiroBancoDeDados.Enderecos.FirstOrDefault(c => c.CodigoDoEndereco == invoiceDoSap.CodigoDoEndereco) ?? new EnderecoDoParceiro();
                // Each address gives two rows, bill-to first and then ship-to, so n addresses
                // produce 2n rows that share the same address data.
                stringBuilder.AppendRow(xb => AppendBPAddressesCobranca(xb, invoiceDoSap, docLineFromDb, parceiroDoSap, parceiroBancoDeDados));
                stringBuilder.AppendRow(xb => AppendBPAddressesEntrega(xb, invoiceDoSap, docLineFromDb, parceiroDoSap, parceiroBancoDeDados));
            }
        }

        /// <summary>
        /// AddressName comes from the partner's default payment address code, not from the address.
        /// Every bill-to row therefore carries the same name.
        /// </summary>
        private void AppendBPAddressesCobranca(StringBuilder stringBuilder, EnderecoDoParceiro enderecoDoParceiroSap, EnderecoDoParceiro enderecoDoParceiroBanco, Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados)
        {
            stringBuilder
                .Append("AddressName", parceiroDoSap, parceiroBancoDeDados, x => x.CodigoDoEnderecoPadraoDePagamento)
                .Append("Street", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Bairro)
                .Append("ZipCode", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cep)
                .Append("City", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cidade)
                .Append("Country", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Pais)
                .Append("State", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Estado)
                .Append("AddressType", "bo_BillTo")
                .Append("AddressName2", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Logradouro)
                .Append("AddressName3", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Complemento)
                .Append("StreetNo", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Numero)

            ;


        }
        /// <summary>
        /// Mirrors the bill-to row except for AddressType bo_ShipTo and an AddressName taken from
        /// the partner's default delivery address code.
        /// </summary>
        private void AppendBPAddressesEntrega(StringBuilder stringBuilder, EnderecoDoParceiro enderecoDoParceiroSap, EnderecoDoParceiro enderecoDoParceiroBanco, Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados)
        {
            stringBuilder
                .Append("AddressName", parceiroDoSap, parceiroBancoDeDados, x => x.CodigoDoEnderecoPadraoDeEntrega)
                .Append("Street", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Bairro)
                .Append("ZipCode", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cep)
                .Append("City", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cidade)
                .Append("Country", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Pais)
                .Append("State", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Estado)
                .Append("AddressType", "bo_ShipTo")
                .Append("AddressName2", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Logradouro)
                .Append("AddressName3", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Complemento)
                .Append("StreetNo", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Numero)

            ;


        }

        private void AppendContactEmployees(StringBuilder stringBuilder, Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados)
        {
            // Contacts are emitted in order of their Codigo, one row each.
            foreach (var invoiceDoSap in parceiroDoSap.Contatos.OrderBy(c => c.Codigo))
            {
                // The ?. lets a database partner with a null contact list pair every contact with
                // an empty ParceiroContato.
                ParceiroContato docLineFromDb = parceiroBancoDeDados.Contatos?.FirstOrDefault(c => c.Codigo == invoiceDoSap.Codigo) ?? new ParceiroContato();

                stringBuilder.AppendRow(xb => AppendContactEmployees(xb, invoiceDoSap, docLineFromDb));
            }
            
        }

        /// <summary>
        /// Builds one contact row. Name and FirstName both take PrimeiroNome, and Active is always
        /// the enum name tYES.
        /// </summary>
        private void AppendContactEmployees(StringBuilder stringBuilder, ParceiroContato contatoParceiroSap, ParceiroContato contatoParceiroBanco)
        {
            stringBuilder
                .Append("Name", contatoParceiroSap, contatoParceiroBanco, x => x.PrimeiroNome)
                .Append("Active", BoYesNoEnum.tYES.ToString())
                .Append("FirstName", contatoParceiroSap, contatoParceiroBanco, x => x.PrimeiroNome)
                .Append("MiddleName", contatoParceiroSap, contatoParceiroBanco, x => x.SegundoNome)
                .Append("LastName", contatoParceiroSap, contatoParceiroBanco, x => x.SobrenomeNome)
            ;

        }

        private void AppendBPFiscalTaxID(StringBuilder stringBuilder, Parceiro parceiroDoSap, Parceiro parceiroBancoDeDados)
        {
            // Missing fiscal data on the database side becomes an empty object. The SAP side's
            // DadosFiscais is passed through as is.
            var docLineFromDb = parceiroBancoDeDados.DadosFiscais ?? new DadosFiscaisDoParceiro();

            // The fiscal group always has exactly one row, even when there are no tax data.
            stringBuilder.AppendRow(xb => AppendBPFiscalTaxID(xb, parceiroDoSap.DadosFiscais, docLineFromDb));
        }

        /// <summary>
        /// The CNPJ goes in TaxId0 and the CPF in TaxId4.
        /// </summary>
        private void AppendBPFiscalTaxID(StringBuilder stringBuilder, DadosFiscaisDoParceiro dadosFiscaisParceiroSap, DadosFiscaisDoParceiro dadosFiscaisParceiroBanco)
        {
            stringBuilder
                .Append("TaxId0", dadosFiscaisParceiroSap, dadosFiscaisParceiroBanco, x => x.Cnpj)
                .Append("TaxId4", dadosFiscaisParceiroSap, dadosFiscaisParceiroBanco, x => x.Cpf)
            ;

        }
    }


}
