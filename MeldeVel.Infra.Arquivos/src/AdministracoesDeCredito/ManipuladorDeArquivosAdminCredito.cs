/*
 * Maps layout codes to concrete handler types and creates handlers on demand. The constructor
 * scans the assembly that defines TBaseDeGeradorDeArquivo for types whose direct base type is that
 * class. It creates one instance of each to read its LayoutBancario.CodigoDoLayout and stores that
 * code with the type. CrieManipuladorDeArquivo looks the code up and builds a new instance through
 * the parameterless constructor on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class ManipuladorDeArquivosAdminCredito<TBaseDeGeradorDeArquivo> where TBaseDeGeradorDeArquivo : BaseServicosFileHelpers
    {
        private Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

        public ManipuladorDeArquivosAdminCredito()
        {
            CarregeOsTiposArquivosDisponiveis();
        }

        public TBaseDeGeradorDeArquivo CrieManipuladorDeArquivo(ILayoutBancario layoutBancario)
        {
            try
            {
                var tipoGeradorDeArquivo = ObtenhaTipoDoGeradorDeArquivo(layoutBancario.CodigoDoLayout);
                return (TBaseDeGeradorDeArquivo)Activator.CreateInstance(tipoGeradorDeArquivo);
            }
            catch (Exception e)
            {
                // An unregistered code gives a null type, so CreateInstance throws, and that
                // exception arrives here as the inner exception.
                throw new Exception("Não foi possível criar um manipulador de arquivos " + string.Format(" para o layout {0} do banco .", layoutBancario), e);
            }
        }

        private Type ObtenhaTipoDoGeradorDeArquivo(string codigoDoLayout)
        {
            Type tipoManipulador;
            return ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out tipoManipulador) ? tipoManipulador : null;
        }

        private void CarregeOsTiposArquivosDisponiveis()
        {
            ManipuladoresDeLayouts = new Dictionary<string, Type>();

            var assemblyManipuladorDeArquivosEnviados = typeof(TBaseDeGeradorDeArquivo).Assembly;

            // Only direct subclasses match, so a type that derives through an intermediate class
            // is not registered.
            var typesManipuladores = assemblyManipuladorDeArquivosEnviados.GetTypes().Where(t => t.BaseType == typeof(TBaseDeGeradorDeArquivo));

            foreach (var type in typesManipuladores)
            {
                var manipulador = Activator.CreateInstance(type) as TBaseDeGeradorDeArquivo;

                if (manipulador == null) continue;

                // Add throws on a repeated key, so two handlers with the same layout code make the
                // constructor fail.
                ManipuladoresDeLayouts.Add(manipulador.LayoutBancario.CodigoDoLayout, type);
            }
        }
    }
}
