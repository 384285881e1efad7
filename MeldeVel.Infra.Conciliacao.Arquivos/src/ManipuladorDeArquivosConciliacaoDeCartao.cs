/*
 * Maps layout codes to concrete handler types found by reflection, then instantiates the one
 * matching a given layout. The constructor scans the assembly defining the generic base type and
 * creates a throwaway instance of each direct subclass to read its layout code. It stores the
 * code-to-type pairs, and CrieManipuladorDeArquivo later looks a code up and builds a fresh
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    public class ManipuladorDeArquivosConciliacaoDeCartao<TBaseDeLeitorDeArquivo>
        where TBaseDeLeitorDeArquivo : BaseServicosFileHelpersConciliacaoDeCartao
    {
        public ManipuladorDeArquivosConciliacaoDeCartao()
        {
            CarregeOsTiposArquivosDisponiveis();
        }

        public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

        public TBaseDeLeitorDeArquivo CrieManipuladorDeArquivo(ILayoutDeConciliacaoDeCartao layoutDeConciliacaoDeCartao)
        {
            try
            {
                // An unregistered code yields null, so CreateInstance throws and the failure
                // surfaces as the wrapped exception below.
                Type tipoDaClasse = ObtenhaTipoDoLeitorDeArquivo(layoutDeConciliacaoDeCartao.CodigoDoLayout);
                object objeto = Activator.CreateInstance(tipoDaClasse);
                return (TBaseDeLeitorDeArquivo)objeto;
            }
            catch (Exception erro)
            {
                throw new Exception($"Não foi possível criar um manipulador de arquivos " +
                        $" para o layout {layoutDeConciliacaoDeCartao} de Conciliação de Cartão.", erro);
            }
        }

        private Type ObtenhaTipoDoLeitorDeArquivo(string codigoDoLayout)
        {
            var encontrou = ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out Type tipo);
            return encontrou ? tipo : null;
        }

        private void CarregeOsTiposArquivosDisponiveis()
        {
            ManipuladoresDeLayouts = new Dictionary<string, Type>();

            var assembly = typeof(TBaseDeLeitorDeArquivo).Assembly;

            var tipos = assembly.GetTypes()
                .Where(c => c.BaseType == typeof(TBaseDeLeitorDeArquivo));

            foreach (var tipo in tipos)
            {
                var layout = Activator.CreateInstance(tipo) as TBaseDeLeitorDeArquivo;

                // Add throws on a repeated layout code, so two handlers sharing a code make
                // construction fail.
                if (layout != null) ManipuladoresDeLayouts.Add(layout.LayoutDeConciliacaoDeCartao.CodigoDoLayout, tipo);
            }
        }
    }
}
