/*
 * Describes the selection list for branches. It shows code, branch name, alias, CNPJ and company
 * name, and searches by "Codigo" unless the caller passes another field.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroFilial : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroFilial(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();
            // Only the code column uses TipoDaColuna.Codigo; the other four are text, with the
            // CNPJ column 20 wide and the name columns 100 wide each.
            colunas.Add(new CampoColuna().Para<Filial, object>(c => c.Codigo, "Código", TipoDaColuna.Codigo, 10));
            colunas.Add(new CampoColuna().Para<Filial, object>(c => c.NomeDaFilial, "Nome da Filial", TipoDaColuna.Texto, 100));
            colunas.Add(new CampoColuna().Para<Filial, object>(c => c.AliasName, "Alias da Filial", TipoDaColuna.Texto, 100));
            colunas.Add(new CampoColuna().Para<Filial, object>(c => c.Cnpj, "Cnpj", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<Filial, object>(c => c.NomeDaEmpresa, "Nome da Empresa", TipoDaColuna.Texto, 100));
         
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Filial";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
