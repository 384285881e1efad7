/*
 * Wraps a source item for a lookup list. Codigo is set once at construction, while Descricao and
 * ToString run the stored ExibirTexto function on Item at each read, so they follow changes to
 * either.
 */
using System;
using System.Linq.Expressions;

namespace MeldeVel.Service.Extencoes
{
    public class ItemComboBox
    {
        public object Codigo { get; set; }
    }

    public class ItemComboBoxComFuncao<TItem> : ItemComboBox
    {
        public ItemComboBoxComFuncao(TItem item, object codigo, Func<TItem, string> exibirTexto)
        {
            Item = item;
            Codigo = codigo;
            ExibirTexto = exibirTexto;
        }

        public string Descricao => ObtemTexto();

        public bool AtravesDeCodigoNome { get; set; }

        public bool AtravesDeFuncao { get; set; }

        public TItem Item { get; set; }

        public override string ToString()
        {
            string texto = ObtemTexto();

            // Blank or whitespace text is replaced by a placeholder.
            return string.IsNullOrWhiteSpace(texto) ? "<Nada Para Exibir>" : texto;
        }

        public Func<TItem, string> ExibirTexto;

        protected string ObtemTexto()
        {
            return ExibirTexto(Item);
        }
    }
}
