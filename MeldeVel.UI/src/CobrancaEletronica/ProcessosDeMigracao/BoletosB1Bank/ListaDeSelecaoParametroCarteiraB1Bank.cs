/*
 * Describes a selection list of CarteiraB1Bank records, giving six text columns and the field a
 * search starts on, which defaults to Codigo.
 */
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using Obberel.UI;
using System.Collections.Generic;

namespace MeldeVel.UI.CobrancaEletronica.ProcessosDeMigracao.BoletosB1Bank
{
    public class ListaDeSelecaoParametroCarteiraB1Bank : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The argument is stored as given and not checked against the columns, so passing
        /// nameof(CarteiraB1Bank.Descricao) makes Descricao the default search field.
        /// </summary>
        public ListaDeSelecaoParametroCarteiraB1Bank(string campoPadraoPesquisa = nameof(CarteiraB1Bank.Codigo))
        {
            // Each column reads one CarteiraB1Bank property as object; the numeric argument is 100
            // for Descricao and 20 for the other five.
            Colunas = new List<CampoColuna>
            {
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Codigo, "Código", TipoDaColuna.Texto, 20),
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Descricao, "Descrição", TipoDaColuna.Texto, 100),
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Convenio, "Convênio", TipoDaColuna.Texto, 20),
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Agencia, "Agência", TipoDaColuna.Texto, 20),
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Conta, "Conta", TipoDaColuna.Texto, 20),
                new CampoColuna().Para<CarteiraB1Bank, object>(c => c.Layout, "Layout", TipoDaColuna.Texto, 20)
            };
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        /// <summary>
        /// Fixed title, the same for every instance.
        /// </summary>
        public string NomeDaTela => "Carteiras B1Bank";

        /// <summary>
        /// Both properties are get-only and set once by the constructor.
        /// </summary>
        public string CampoPadraoPesquisa { get; }
        public List<CampoColuna> Colunas { get; }
    }
}
