/*
 * Describes the selection list for transaction codes: a 30-wide code column beside a 100-wide
 * description column.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;

namespace MeldeVel.UI.Sbo
{
    public class ListaDeSelecaoParametroCodigoTransacao : IListaDeSelecaoParametro
    {
        /// <summary>
        /// The default search name "Codigo" matches the property Codigo, not the accented header
        /// text "Código"; callers may pass another field.
        /// </summary>
        public ListaDeSelecaoParametroCodigoTransacao(string campoPadraoPesquisa = "Codigo")
        {
            var colunas = new List<CampoColuna>();
            colunas.Add(new CampoColuna().Para<Dominio.Sbo.CodigosTransacao.CodigoTransacao, object>(c => c.Codigo, "Código", TipoDaColuna.Texto, 30));
            colunas.Add(new CampoColuna().Para<Dominio.Sbo.CodigosTransacao.CodigoTransacao, object>(c => c.Descricao, "Descrição", TipoDaColuna.Texto, 100));
            Colunas = colunas;
            CampoPadraoPesquisa = campoPadraoPesquisa;
        }

        public string NomeDaTela => "Código da Transação";

        public string CampoPadraoPesquisa { get; }

        public List<CampoColuna> Colunas { get; }
    }
}
