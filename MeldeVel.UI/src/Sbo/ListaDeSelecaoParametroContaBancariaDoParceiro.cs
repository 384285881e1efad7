/*
 * Describes the selection list for a business partner's bank accounts. It has four text columns:
 * bank, branch, account number and account name.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroContaBancariaDoParceiro : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default search field is "Codigo". Passing another name, such as "NumeroDaConta",
        /// makes that field the first one searched.
        /// </summary>
        public ListaDeSelecaoParametroContaBancariaDoParceiro(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();
            // Widths are 10, 20, 20 and 50, the same as the first four columns of the company
            // account list.
            colunas.Add(new CampoColuna().Para<ContaBancariaDoParceiro, object>(c => c.CodigoDoBanco, "Banco", TipoDaColuna.Texto, 10));
            colunas.Add(new CampoColuna().Para<ContaBancariaDoParceiro, object>(c => c.NumeroDaAgencia, "Agência", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<ContaBancariaDoParceiro, object>(c => c.NumeroDaConta, "Nº Conta Bancária", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<ContaBancariaDoParceiro, object>(c => c.NomeDaConta, "Nome da Conta", TipoDaColuna.Texto, 50));
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Contas Bancárias do Parceiro";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
