/*
 * Finds reconciliation layouts by reflection. It creates one instance of each class that directly
 * extends the file reader base, and then of each class that directly extends the web service
 * reader base. From every instance it collects the layout, files first and web services second.
 * The two lookup methods filter this list, which is built again on every call, and nothing is
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Layouts
{
    public class ServicoDeLayoutDeConciliacaoDeCartao : IServicoDeLayoutDeConciliacaoDeCartao
    {
        public List<ILayoutDeConciliacaoDeCartao> ObterTodosLayouts()
        {
            var lista = new List<ILayoutDeConciliacaoDeCartao>();

            #region Arquivos

            var folderInfo = typeof(BaseLeitorDeArquivosConciliacaoDeCartao).Assembly;
            // BaseType equality matches only direct subclasses; a reader that extends another
            // reader is not found. Each match needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            var types = folderInfo.GetTypes().Where(c => c.BaseType == typeof(BaseLeitorDeArquivosConciliacaoDeCartao));
            foreach (var tipo in types)
            {
                var instance  = Activator.CreateInstance(tipo) as BaseLeitorDeArquivosConciliacaoDeCartao;
                if (instance is null)
                    continue;
                
                lista.Add(instance.LayoutDeConciliacaoDeCartao);
            }

            #endregion

            #region WebService

            var folderInfoWs = typeof(BaseLeitorDeWebService).Assembly;
            var typesWs = folderInfoWs.GetTypes().Where(c => c.BaseType == typeof(BaseLeitorDeWebService));
            foreach (var tipo in typesWs)
            {
                var instance  = Activator.CreateInstance(tipo) as BaseLeitorDeWebService;
                if (instance is null)
                    continue;
                
                lista.Add(instance.LayoutDeConciliacaoDeCartao);
            }
            

            #endregion

            return lista;
        }

        public List<ILayoutDeConciliacaoDeCartao> ObterLayoutsPorOperadora(string codigoDaOperadora)
        {
            // Runs the full reflection scan on each call; the factory calls this once per web
            // service consolidator.
            return ObterTodosLayouts().Where(c=> c.OperadoraCodigo == codigoDaOperadora).ToList();
        }

        public ILayoutDeConciliacaoDeCartao? ObterLayoutPorOperadoraECodigo(string codigoDaOperadora, string codigoDeLayout)
        {
            // Returns null when no layout matches both codes; if several match, the first in scan
            // order wins.
            return ObterTodosLayouts().FirstOrDefault(c => c.OperadoraCodigo == codigoDaOperadora && c.CodigoDoLayout == codigoDeLayout);
        }
    }
}
