/*
 * Builds the contact and address sections of a business-partner JSON payload, pairing each
 * incoming contact or address with the stored one that has the same code. Each field is added
 * through AddNew, which receives both the incoming and the stored instance plus a selector.
 * PreencherContatos appends one ContactEmployees array. PreencherEnderecos appends one BPAddresses
 * array, which it fills by calling the billing and then the shipping builder for each address.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System.Data;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceirosSl : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        private void PreencherContatos(SimpleJson.JsonObject parceiroJson, Parceiro parceiroParaSalvar, Parceiro parceiroBancoDeDados)
        {
            var contatos = new SimpleJson.JsonArray();
            // Contacts are emitted in ascending Codigo order. A stored contact with no matching
            // code, or a null stored list, yields an empty ParceiroContato, so AddNew always gets
            // a non-null second instance.
            foreach (var contatoParceiroSap in parceiroParaSalvar.Contatos.OrderBy(c => c.Codigo))
            {
                var contatoParceiroBanco = parceiroBancoDeDados.Contatos?.FirstOrDefault(c => c.Codigo == contatoParceiroSap.Codigo) ?? new ParceiroContato();

                var contactEmployee = new SimpleJson.JsonObject();
                // Name and FirstName both come from PrimeiroNome. Active is always sent as the
                // enum's name string.
                contactEmployee.AddNew("Name", contatoParceiroSap, contatoParceiroBanco, c => c.PrimeiroNome);
                contactEmployee.AddNew("Active", BoYesNoEnum.tYES.ToString())
                               .AddNew("FirstName", contatoParceiroSap, contatoParceiroBanco, c => c.PrimeiroNome)
                               .AddNew("MiddleName", contatoParceiroSap, contatoParceiroBanco, c => c.SegundoNome)
                               .AddNew("LastName", contatoParceiroSap, contatoParceiroBanco, c => c.SobrenomeNome);

                contatos.Add(contactEmployee);
            }

            // The array is attached even when there are no contacts, in which case it is empty.
            parceiroJson.AddNew("ContactEmployees", contatos);
        }

        private void PreencherEnderecos(SimpleJson.JsonObject parceiroJson, Parceiro parceiroParaSalvar, Parceiro parceiroBancoDeDados)
        {
            var enderecosParceiro = new SimpleJson.JsonArray();
            // Addresses are walked in ascending CodigoDoEndereco order. An address without a
            // stored match is paired with an empty EnderecoDoParceiro.
            foreach (var enderecoDoParceiroSap in parceiroParaSalvar.Enderecos.OrderBy(c => c.CodigoDoEndereco))
            {
                var enderecoDoParceiroBanco = parceiroBancoDeDados.Enderecos.FirstOrDefault(c => c.CodigoDoEndereco == enderecoDoParceiroSap.CodigoDoEndereco) ?? new EnderecoDoParceiro();

                // This test reads only partner-level codes, so it skips either every address or
                // none. If either default code is empty, BPAddresses is still added but left
                // empty.
                if (string.IsNullOrEmpty(parceiroParaSalvar.CodigoDoEnderecoPadraoDePagamento)
                    || string.IsNullOrEmpty(parceiroParaSalvar.CodigoDoEnderecoPadraoDeEntrega))
                    continue;

                // Billing is appended before shipping, so n addresses produce 2n entries. For
                // example, 2 addresses give BillTo, ShipTo, BillTo, ShipTo.
                PreencherEnderecoCobranca(enderecosParceiro, enderecoDoParceiroSap, enderecoDoParceiroBanco, parceiroParaSalvar);
                PreencherEnderecoEntrega(enderecosParceiro, enderecoDoParceiroSap, enderecoDoParceiroBanco, parceiroParaSalvar);
            }

            parceiroJson.AddNew("BPAddresses", enderecosParceiro);
        }

        private void PreencherEnderecoEntrega(SimpleJson.JsonArray enderecosParceiro,
                                              EnderecoDoParceiro enderecoDoParceiroSap,
                                              EnderecoDoParceiro enderecoDoParceiroBanco,
                                              Parceiro parceiroParaSalvar)
        {
            // The guard lets this method stand on its own. When called from PreencherEnderecos,
            // the code has already been checked as non-empty.
            if (string.IsNullOrEmpty(parceiroParaSalvar.CodigoDoEnderecoPadraoDeEntrega))
                return;

            var objeto = new SimpleJson.JsonObject();
            // AddressName is taken from the partner's default shipping code, not from the address
            // itself, so every ShipTo entry carries the same name. Street is filled from Bairro.
            objeto.AddNew("AddressName", parceiroParaSalvar, x => x.CodigoDoEnderecoPadraoDeEntrega)
                .AddNew("Street", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Bairro)
                .AddNew("ZipCode", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cep)
                .AddNew("City", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cidade)
                .AddNew("Country", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Pais)
                .AddNew("State", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Estado)
                .AddNew("AddressType", nameof(BoAddressTypeEnum.bo_ShipTo));

            // The street line (Logradouro), complement and number go into the secondary name
            // fields and StreetNo.
            objeto.AddNew("AddressName2", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Logradouro)
                .AddNew("AddressName3", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Complemento)
                .AddNew("StreetNo", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Numero);

            enderecosParceiro.Add(objeto);
        }

        private void PreencherEnderecoCobranca(SimpleJson.JsonArray enderecosParceiro,
                                               EnderecoDoParceiro enderecoDoParceiroSap,
                                               EnderecoDoParceiro enderecoDoParceiroBanco,
                                               Parceiro parceiroParaSalvar)
        {
            // This has the same standalone guard as the shipping builder, here keyed on the
            // default payment code.
            if (string.IsNullOrEmpty(parceiroParaSalvar.CodigoDoEnderecoPadraoDePagamento))
                return;

            var objeto = new SimpleJson.JsonObject();
            // This mirrors the shipping builder field for field. The only differences are the
            // payment code used as AddressName and the bo_BillTo address type.
            objeto.AddNew("AddressName", parceiroParaSalvar, x => x.CodigoDoEnderecoPadraoDePagamento)
                .AddNew("Street", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Bairro)
                .AddNew("ZipCode", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cep)
                .AddNew("City", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Cidade)
                .AddNew("Country", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Pais)
                .AddNew("State", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Estado)
                .AddNew("AddressType", nameof(BoAddressTypeEnum.bo_BillTo));

            objeto.AddNew("AddressName2", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Logradouro)
                .AddNew("AddressName3", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Complemento)
                .AddNew("StreetNo", enderecoDoParceiroSap, enderecoDoParceiroBanco, x => x.Numero);

            enderecosParceiro.Add(objeto);
        }

        /// <summary>
        /// This is a nested type that holds only a CardCode string.
        /// </summary>
        private sealed class ParceiroSl
        {
            public string CardCode { get; set; }
        }
    }
}
