/*
 * Configures the selection list for UsuarioSbo: the screen title, two columns built with Para, and
 * a default search field that is UsuarioCodigo unless another property name is passed.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroUsuariosSbo : IListaDeSelecaoParametro
    {
        public ListaDeSelecaoParametroUsuariosSbo(string campoPadraoPesquisa = nameof(UsuarioSbo.UsuarioCodigo))
        {
            var camposColunas = new List<CampoColuna>();

            // Both columns use InteiroCaixaBaixa with the same number, 100, for the code and the
            // name alike.
            camposColunas.Add(new CampoColuna().Para<UsuarioSbo, object>(c => c.UsuarioCodigo, "Código", TipoDaColuna.InteiroCaixaBaixa, 100));
            camposColunas.Add(new CampoColuna().Para<UsuarioSbo, object>(c => c.Nome, "Nome", TipoDaColuna.InteiroCaixaBaixa, 100));

            this.Colunas = camposColunas;

            this.CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Usuários Sap";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }

    }
}
