using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    /// <summary>
    /// Handed to a pick list's handlers: before the search, the handler may add conditions, name another database
    /// or stop the pick (PararExecucao); after it, ObjetoSelecionado holds the chosen record.
    /// </summary>
    public class ListaDeSelecaoEventArg<T> : EventArgs
    {
        public T ObjetoSelecionado { get; set; }
        public List<CondicaoListaDeSelecao> CondicaoLista { get; set; }
        public string BancoDeDados { get; set; }
        public bool PararExecucao { get; set; }
    }
}
