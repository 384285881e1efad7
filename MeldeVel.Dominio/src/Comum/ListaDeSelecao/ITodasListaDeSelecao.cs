/*
 * Generic lookup of T items by search field and value. Extra conditions and a database name are
 * optional and default to null.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    public interface ITodasListaDeSelecao<T>
    {
        List<T> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null);
    }
}
