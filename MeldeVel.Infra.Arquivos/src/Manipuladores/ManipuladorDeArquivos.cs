/*
 * Maps layout codes to generator types and creates generators on demand. The constructor scans the
 * assembly declaring TBaseDeGeradorDeArquivo, instantiates each direct subclass once and records
 * its type under that instance's LayoutBancario.CodigoDoLayout. CrieManipuladorDeArquivo then
 * looks up a layout's code and creates a fresh instance of the matching type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Manipuladores
{
    public class ManipuladorDeArquivos<TBaseDeGeradorDeArquivo> where TBaseDeGeradorDeArquivo : BaseServicosFileHelpers
    {
        public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

        public ManipuladorDeArquivos()
        {
            CarregeOsTiposArquivosDisponiveis();
        }

        public TBaseDeGeradorDeArquivo CrieManipuladorDeArquivo(ILayoutBancario layoutBancario)
        {
            try
            {
                var tipoDoGeradorDeArquivoParaCriar = ObtenhaTipoDoGeradorDeArquivo(layoutBancario.CodigoDoLayout);
                return (TBaseDeGeradorDeArquivo)Activator.CreateInstance(tipoDoGeradorDeArquivoParaCriar);
            }
            catch (Exception excx)
            {
                // An unknown code yields a null type, so Activator.CreateInstance fails, and that
                // failure, like any other, is wrapped here.
                throw new Exception($"Não foi possível criar um manipulador de arquivos " + $" para o layout {layoutBancario} do banco .", excx);
            }

        }

        private Type ObtenhaTipoDoGeradorDeArquivo(string codigoDoLayout)
        {
            return ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out var layout) ?
                layout :
                null;
        }

        private void CarregeOsTiposArquivosDisponiveis()
        {
            ManipuladoresDeLayouts = new Dictionary<string, Type>();
            var instancia = typeof(TBaseDeGeradorDeArquivo).Assembly;
            // Only types whose immediate base is the generic argument are found; a class deriving
            // from one of those is skipped.
            var listaDeTipos = instancia.GetTypes().Where(c => c.BaseType == typeof(TBaseDeGeradorDeArquivo));
            foreach (var tipo in listaDeTipos)
            {
                try
                {
                    var objeto = Activator.CreateInstance(tipo) as TBaseDeGeradorDeArquivo;

                    if (objeto == null)
                    {
                        continue;
                    }

                    // Two generators reporting the same code make Add throw, and the rethrow below
                    // makes the constructor fail.
                    ManipuladoresDeLayouts.Add(objeto.LayoutBancario.CodigoDoLayout, tipo);
                }
                catch (Exception excx)
                {
                    Console.WriteLine(excx);
                    throw;
                }
            }
        }
    }
}
