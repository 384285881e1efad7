/*
 * Describes a DDA CNAB 240 layout for bank code "752" in country "BR", typed as the generic DDA
 * layout value. PIX is off, and all three lookups return null rather than dictionaries, so callers
 * must null-check them.
 */
using System.Collections.Generic;

using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas;

public class DdaBpnParibasCnab240Layout : ILayoutDePagamento, MeldeVel.Infra.Arquivos.Layouts.ILayoutBancario
{
  private readonly List<string> _listaDeBanco = new();

  public DdaBpnParibasCnab240Layout() => this._listaDeBanco.Add("752");

  public string CodigoDoLayout { get; } = "DDA_BPN_CNAB240";

  public string DescricaoDoLayout { get; } = "DDA Banco Bpn Paribas 240";

  /// <summary>
  /// Hands out the one stored list, whereas Paises builds a new list on every read.
  /// </summary>
  public List<string> CodigosDeBanco => this._listaDeBanco;

  public List<string> Paises => new List<string>()
  {
    "BR"
  };

  public int TipoLayout => MeldeVel.Infra.Arquivos.Layouts.EnumTipoLayoutGenerico.LayoutDda.To<int>();

  public bool PixImplementado { get; } = false;

  public Dictionary<string, string> ObterFinalidades() => null;

  public Dictionary<string, string> ObterOcorrencias() => null;

  public Dictionary<string, int> ObterSituacaoDasOcorrencias() => null;
}
