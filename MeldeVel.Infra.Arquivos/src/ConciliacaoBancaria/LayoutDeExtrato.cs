/*
 * Lists the statement layouts by scanning the reader assembly on every call. It creates each
 * direct subclass of ExtratoBaseLeitorDeArquivos and collects its LayoutBancario.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class LayoutDeExtrato
    {
        public List<ILayoutDeExtrato> ObterTodosOsLayouts()
        {
            var layouts = new List<ILayoutDeExtrato>();
            var assembly = typeof(ExtratoBaseLeitorDeArquivos).Assembly;
            var lerArquivos =
                assembly.GetTypes().Where(c => c.BaseType == typeof(ExtratoBaseLeitorDeArquivos));

            foreach (var lerArquivo in lerArquivos)
            {
                if (!(Activator.CreateInstance(lerArquivo) is ExtratoBaseLeitorDeArquivos inicializador)) continue;

                // The cast throws InvalidCastException if a reader's layout does not implement
                // ILayoutDeExtrato.
                layouts.Add((ILayoutDeExtrato)inicializador.LayoutBancario);
            }
            return layouts;
        }
    }
}
