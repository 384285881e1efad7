/*
 * Describes the selection list for the company's bank accounts. It has seven text columns in this
 * order: bank, branch, account number, account name, ledger account, ledger account name and
 * country.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroContaBancariaDaEmpresa : IListaDeSelecaoParametro
    {
        /// <summary>
        /// Unlike most of the other lists, the default search field here is "NumeroDaConta", the
        /// account-number property.
        /// </summary>
        public ListaDeSelecaoParametroContaBancariaDaEmpresa(string campoPadraoPesquisa = "NumeroDaConta")
        {
            var colunas = new List<CampoColuna>();
            // Widths run 10, 20, 20, 50, 30, 100 and 10, so the columns take 240 units in all; the
            // ledger account name gets the most room.
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.CodigoDoBanco, "Banco", TipoDaColuna.Texto, 10));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.NumeroDaAgencia, "Agência", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.NumeroDaConta, "Nº Conta Bancária", TipoDaColuna.Texto, 20));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.NomeDaConta, "Nome da Conta", TipoDaColuna.Texto, 50));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.ContaContabil, "Conta Contábil", TipoDaColuna.Texto, 30));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.ContaContabilNome, "Conta Contábil Nome", TipoDaColuna.Texto, 100));
            colunas.Add(new CampoColuna().Para<ContaBancariaDaEmpresa, object>(c => c.CodigoDoPais, "País", TipoDaColuna.Texto, 10));
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Contas Bancárias da Empresa";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
