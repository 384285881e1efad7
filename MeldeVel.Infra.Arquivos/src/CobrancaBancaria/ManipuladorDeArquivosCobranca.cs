/*
 * Maps layout codes to concrete handler types. The constructor scans the assembly of
 * TBaseDeGeradorDeArquivo for direct subclasses. It creates each one once to read
 * LayoutBancario.CodigoDoLayout and records its type under that code. CrieManipuladorDeArquivo
 * then looks up a code and returns a fresh instance of the matching type.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class ManipuladorDeArquivosCobranca<TBaseDeGeradorDeArquivo> where TBaseDeGeradorDeArquivo : BaseServicosFileHelpers
  {
    public ManipuladorDeArquivosCobranca() => this.CarregeOsTiposArquivosDisponiveis();

    public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

    public TBaseDeGeradorDeArquivo CrieManipuladorDeArquivo(ILayoutBancario layoutBancario)
    {
        try
        {
            // An unknown code yields a null type, so CreateInstance throws; that error and any
            // other are rethrown below with the original as inner exception.
            Type arquivo = this.ObtenhaTipoDoGeradorDeArquivo(layoutBancario.CodigoDoLayout);
            return (TBaseDeGeradorDeArquivo)Activator.CreateInstance(arquivo);
        }
        catch (Exception ex)
        {
            throw new Exception("Não foi possível criar um manipulador de arquivos " + string.Format(" para o layout {0} do banco .", (object)(layoutBancario)), ex);
        }
    }

    /// <summary>
    /// A null code makes TryGetValue throw ArgumentNullException, which the caller's catch also
    /// wraps.
    /// </summary>
    private Type ObtenhaTipoDoGeradorDeArquivo(string codigoDoLayout) 
        => ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out Type type) ? type : null;

    private void CarregeOsTiposArquivosDisponiveis()
    {
      this.ManipuladoresDeLayouts = new Dictionary<string, Type>();
      var assembly = typeof (TBaseDeGeradorDeArquivo).Assembly;
      var tiposLayout = assembly.GetTypes().Where(c => c.BaseType == typeof (TBaseDeGeradorDeArquivo));
      foreach (var type in tiposLayout)
      {
        if (!(Activator.CreateInstance(type) is TBaseDeGeradorDeArquivo manipulador))
          continue;
        // Two handlers reporting the same code, or a null code, make Add throw and abort the
        // constructor.
        this.ManipuladoresDeLayouts.Add(manipulador.LayoutBancario.CodigoDoLayout, type);
      }
    }
  }
}
