/*
 * Builds the list of known credit-administration layouts. It creates, through reflection, an
 * instance of every direct subclass of the generator base and of the reader base, and collects the
 * LayoutBancario of each instance. Generator layouts come first in the list.
 */
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class LayoutsDeAdminCredito
    {
        public List<ILayoutDeAdminCredito> ObterTodosOsLayouts()
        {
            List<ILayoutDeAdminCredito> lista = new List<ILayoutDeAdminCredito>();

            var assemblyPadrao = typeof(BaseGerarArquivoRemessaAdminCredito).Assembly;
            // Only types whose immediate base is exactly this class are taken, so a class deriving
            // from such a subclass is skipped. Each type taken needs a public parameterless
            // constructor for Activator.CreateInstance, and its LayoutBancario must cast to
            // ILayoutDeAdminCredito.
            var typesPadrao = assemblyPadrao.GetTypes().Where(c => c.BaseType == typeof(BaseGerarArquivoRemessaAdminCredito));
            foreach (var type in typesPadrao)
            {
                var instancia = System.Activator.CreateInstance(type) as BaseGerarArquivoRemessaAdminCredito;
                if (instancia == null) continue;

                lista.Add((ILayoutDeAdminCredito)instancia.LayoutBancario);
            }

            var assemblyLeitura = typeof(BaseLeitorDeArquivosAdminCredito).Assembly;
            var typesLeitura = assemblyLeitura.GetTypes().Where(c => c.BaseType == typeof(BaseLeitorDeArquivosAdminCredito));
            foreach (var type in typesLeitura)
            {
                var instancia = System.Activator.CreateInstance(type) as BaseLeitorDeArquivosAdminCredito;
                if (instancia == null) continue;

                lista.Add((ILayoutDeAdminCredito)instancia.LayoutBancario);
            }

            return lista;
        }
    }
}
