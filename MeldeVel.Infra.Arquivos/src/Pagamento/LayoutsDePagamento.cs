/*
 * Builds the list of every payment layout by reflection. Each type whose direct base is
 * BaseGeradorDeArquivoDeRemessa, and then each type whose direct base is DdaBaseLeitorDeArquivos,
 * is created with its parameterless constructor. The LayoutBancario of each instance is added to
 * the list, remittance layouts first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs;

namespace MeldeVel.Infra.Arquivos.Pagamento
{
    public class LayoutsDePagamento
    {
        public List<ILayoutDePagamento> ObterTodosOsLayouts()
        {

            var layouts = new List<ILayoutDePagamento>();




            Assembly assembly = typeof(BaseGeradorDeArquivoDeRemessa).Assembly;

            // Only direct subclasses match, so a class deriving from an intermediate subclass is
            // left out. Every match needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            var assemblies = assembly.GetTypes().Where(c => c.BaseType == typeof(BaseGeradorDeArquivoDeRemessa));


            foreach (var type in assemblies)
            {
                if (!(Activator.CreateInstance(type) is BaseGeradorDeArquivoDeRemessa retornoTemp))
                    continue;

                // The cast throws InvalidCastException if LayoutBancario does not implement
                // ILayoutDePagamento. A null LayoutBancario is added as a null entry.
                layouts.Add((ILayoutDePagamento)retornoTemp.LayoutBancario);
            }



            var assemblyDDA = typeof(DdaBaseLeitorDeArquivos).Assembly;

            // Searches the assembly of the DDA base type, which can differ from the assembly
            // searched above.
            var assembliesDDA = assemblyDDA.GetTypes().Where(c => c.BaseType == typeof(DdaBaseLeitorDeArquivos));


            foreach (var type in assembliesDDA)
            {
                if (!(Activator.CreateInstance(type) is DdaBaseLeitorDeArquivos retornoTemp))
                    continue;

                layouts.Add((ILayoutDePagamento)retornoTemp.LayoutBancario);
            }

            return layouts;

        }
    }
}
