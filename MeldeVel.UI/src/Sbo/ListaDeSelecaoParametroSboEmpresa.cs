/*
 * Configures the selection list for SboEmpresa: the screen title Empresas, three Texto columns
 * built with Para, and a default search field.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.Empresas;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroSboEmpresa : IListaDeSelecaoParametro
    {

        /// <summary>
        /// Unlike the other lists here, the default search field is BancoDeDados rather than a code
        /// property; nameof keeps it tied to that property's name.
        /// </summary>
        public ListaDeSelecaoParametroSboEmpresa(string campoPadraoPesquisa = nameof(SboEmpresa.BancoDeDados))
        {
            var camposColunas = new List<CampoColuna>();

            camposColunas.Add(new CampoColuna().Para<SboEmpresa, object>(c => c.BancoDeDados, "Banco de Dados", TipoDaColuna.Texto, 50));
            camposColunas.Add(new CampoColuna().Para<SboEmpresa, object>(c => c.NomeDaEmpresa, "Nome da Empresa", TipoDaColuna.Texto, 100));            
            camposColunas.Add(new CampoColuna().Para<SboEmpresa, object>(c => c.Versao, "Versão", TipoDaColuna.Texto, 20));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Empresas";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
