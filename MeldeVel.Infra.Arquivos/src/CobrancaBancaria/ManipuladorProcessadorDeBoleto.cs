/*
 * Maps layout codes to processor types for one bank account. Each direct subclass of
 * TBaseProcessadorDeBoleto is instantiated and asked for its layout for ContaCorrenteCobranca, and
 * only processors that return a layout code are registered. CrieManipuladorDeProcessador walks a
 * list of layouts and instantiates the type of the first code found.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
  public class ManipuladorProcessadorDeBoleto<TBaseProcessadorDeBoleto> where TBaseProcessadorDeBoleto : BaseProcessadorDeBoleto
  {
    public ManipuladorProcessadorDeBoleto(IContaCorrenteCobranca contaCorrenteCobranca)
    {
      this.ContaCorrenteCobranca = contaCorrenteCobranca;
      // The account must be assigned before the scan, because ObterLayout receives it to decide
      // each processor's code.
      this.CarregeOsTiposProcessadorDisponiveis();
    }

    public Dictionary<string, Type> ManipuladoresDeLayouts { get; set; }

    public IContaCorrenteCobranca ContaCorrenteCobranca { get; set; }

    public TBaseProcessadorDeBoleto CrieManipuladorDeProcessador(
      List<ILayoutBancario> layoutsBancario)
    {
        try
        {
            Type arquivo = (Type)null;
            // List order sets priority: the first layout whose code is registered wins, and later
            // ones are not checked.
            foreach (ILayoutBancario layoutBancario in layoutsBancario)
            {
                arquivo = this.ObtenhaTipoProcessadorDeBoleto(layoutBancario.CodigoDoLayout);
                if (arquivo != null)
                    break;
            }
            return arquivo == null ? throw new Exception("Não foi possível criar um manipulador de processador de Boleto para o layout [" + this.ContaCorrenteCobranca.LayoutDeCobranca + "] do banco [" + this.ContaCorrenteCobranca.Banco + "] .") : (TBaseProcessadorDeBoleto)Activator.CreateInstance(arquivo);
        }
        catch (Exception ex)
        {
            // Any failure is rethrown with the same message, so the "no processor" message and
            // constructor errors reach the caller unchanged, with the original as inner exception.
            throw new Exception(ex.Message, ex);
        }
    }

    private Type ObtenhaTipoProcessadorDeBoleto(string codigoDoLayout)
        => ManipuladoresDeLayouts.TryGetValue(codigoDoLayout, out Type type) ? type : null;

    private void CarregeOsTiposProcessadorDisponiveis()
    {
      this.ManipuladoresDeLayouts = new Dictionary<string, Type>();
      var assembly = typeof (TBaseProcessadorDeBoleto).Assembly;
      var tiposLayout = assembly.GetTypes().Where(c => c.BaseType == typeof (TBaseProcessadorDeBoleto));
      foreach (var type in tiposLayout)
      {
        if (!(Activator.CreateInstance(type) is TBaseProcessadorDeBoleto processadorDeBoleto))
          continue;
        // A processor whose ObterLayout returns null, or a layout without a code, is not
        // registered for this account.
        string codigoDoLayout = (processadorDeBoleto as BaseProcessadorDeBoleto).ObterLayout(this.ContaCorrenteCobranca)?.CodigoDoLayout;
        if (codigoDoLayout != null)
          this.ManipuladoresDeLayouts.Add(codigoDoLayout, type);
      }
    }
  }
}
