/*
 * Configures the selection list for ContaContabilDoSap: the screen title, nine columns built with
 * Para, and a default search field that is Codigo unless a caller passes another property name.
 * The columns mix the Texto, Inteiro, Decimal and CheckBox types.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroSboContaContabil : IListaDeSelecaoParametro
    {

        public ListaDeSelecaoParametroSboContaContabil(string campoPadraoPesquisa = nameof(ContaContabilDoSap.Codigo))
        {
            var camposColunas = new List<CampoColuna>();

            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.Codigo, "Codigo", TipoDaColuna.Texto, 30));
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.Nome, "Nome", TipoDaColuna.Texto, 100));
            // Nivel, Saldo and CodigoFilial pass no trailing number, so each of these columns gets
            // whatever Para does without that argument.
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.Nivel, "Nível", TipoDaColuna.Inteiro));
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.Tipo, "Tipo", TipoDaColuna.Texto, 10));
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.ColunaAtiva, "Ativa", TipoDaColuna.Texto, 10));
            // Saldo is the only Decimal column of this list.
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.Saldo, "Saldo", TipoDaColuna.Decimal));
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.CodigoFilial, "Filial", TipoDaColuna.Inteiro));            
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.CnpjFilial, "Cnpj da Filial", TipoDaColuna.Texto, 30));
            // EhReleventeFluxoCaixa is shown with the CheckBox type, the only such column among
            // these selection lists.
            camposColunas.Add(new CampoColuna().Para<ContaContabilDoSap, object>(c => c.EhReleventeFluxoCaixa, "Conta Caixa", TipoDaColuna.CheckBox, 10));
            // Colunas holds this same list, so the columns keep the order of the Add calls above.
            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Contas Contábeis";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
