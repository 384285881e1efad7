/*
 * Builds a list of every known layout by reflection. It instantiates each direct subclass of
 * BaseGerarArquivoRemessaCobranca and of BaseLeitorDeArquivosCobranca and collects each instance's
 * LayoutBancario.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class LayoutsDeCobranca
    {
        public List<ILayoutDeCobranca> ObterTodosOsLayouts()
        {

            var layouts = new List<ILayoutDeCobranca>();
            var assemblyOfGerador = typeof(BaseGerarArquivoRemessaCobranca).Assembly;
            // BaseType equality picks only direct subclasses; deeper descendants are ignored. A
            // match without a public parameterless constructor makes CreateInstance throw.
            var tiposLayoutGerador = assemblyOfGerador.GetTypes().Where(c => c.BaseType == typeof(BaseGerarArquivoRemessaCobranca));
            foreach (var tipoGerador in tiposLayoutGerador)
            {
                if (!(Activator.CreateInstance(tipoGerador) is BaseGerarArquivoRemessaCobranca manipulador))
                    continue;

                // The cast throws if LayoutBancario does not implement ILayoutDeCobranca. A layout
                // offered by both a generator and a reader is added twice.
                layouts.Add((ILayoutDeCobranca)manipulador.LayoutBancario);
            }

            var assemblyOfLeitor = typeof(BaseLeitorDeArquivosCobranca).Assembly;
            var tiposLayoutLeitor = assemblyOfLeitor.GetTypes().Where(c => c.BaseType == typeof(BaseLeitorDeArquivosCobranca));
            foreach (var tipoLeitor in tiposLayoutLeitor)
            {
                if (!(Activator.CreateInstance(tipoLeitor) is BaseLeitorDeArquivosCobranca manipulador))
                    continue;

                layouts.Add((ILayoutDeCobranca)manipulador.LayoutBancario);
            }

            return layouts;

        }
    }
}
