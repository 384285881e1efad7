/*
 * Maps layout codes to handler types for one base type and creates handlers on demand. The
 * constructor scans the base type's assembly for direct subclasses and instantiates each once to
 * read its layout code, recording code to type. CrieManipuladorDeArquivo then looks up the code
 * and builds a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class ExtratoManipuladorDeArquivos<TBaseDeGeradorDeArquivo> where TBaseDeGeradorDeArquivo : BaseServicosFileHelpers
    {
        public ExtratoManipuladorDeArquivos()
        {
            CarregeOsTiposArquivosDisponiveis();
        }

        public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

        /// <summary>
        /// An unknown code yields a null type, and a null layout fails when its code is read. Both
        /// failures surface as the wrapping Exception, with the original as inner exception.
        /// </summary>
        public TBaseDeGeradorDeArquivo CrieManipuladorDeArquivo(ILayoutBancario layoutDePagamento)
        {
            try
            {
                var tipoDeArquivo = ObtenhaTipoDoGeradorDeArquivo(layoutDePagamento.CodigoDoLayout);
                var pagamentoPCRxTxt = (TBaseDeGeradorDeArquivo)Activator.CreateInstance(tipoDeArquivo);
                return pagamentoPCRxTxt;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível criar um manipulador de arquivos " + $" para o layout {layoutDePagamento} do banco .", ex);
            }
        }

        private Type ObtenhaTipoDoGeradorDeArquivo(string codigoDoLayout)
        {
            Type result;
            return ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out result) ? result : null;
        }

        private void CarregeOsTiposArquivosDisponiveis()
        {
            ManipuladoresDeLayouts = new Dictionary<string, Type>();
            var assembly = typeof(TBaseDeGeradorDeArquivo).Assembly;
            // Only types whose immediate base is the type argument are found, so deeper subclasses
            // are ignored. Each found type needs a parameterless constructor for
            // Activator.CreateInstance.
            var geradoresDeArquivosDDas =
                assembly.GetTypes()
                    .Where(c => c.BaseType == typeof(TBaseDeGeradorDeArquivo));

            foreach (var geradorDeArquivoDdas in geradoresDeArquivosDDas)
            {
                var baseDoGeradorDeArquivos = Activator.CreateInstance(geradorDeArquivoDdas) as TBaseDeGeradorDeArquivo;
                if (baseDoGeradorDeArquivos == null) continue;
                // Add throws on a repeated layout code, so two handlers sharing a code make the
                // constructor fail.
                ManipuladoresDeLayouts.Add(baseDoGeradorDeArquivos.LayoutBancario.CodigoDoLayout, geradorDeArquivoDdas);
            }
        }
    }
}
