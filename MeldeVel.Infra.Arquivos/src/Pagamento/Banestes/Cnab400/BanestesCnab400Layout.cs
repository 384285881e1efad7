/*
 * Supplies fixed metadata for one bank's 400-column payment file layout through a single class
 * implementing ILayoutDePagamento. It exposes a layout code, a description, bank and country
 * lists, a layout type flag, a Pix flag and three lookup tables. The class holds no instance
 * state, and every list or dictionary is built anew on each read, so members can be called in any
 * order. The return-code table and the status table share the same keys, so a caller can turn a
 * return code into both its text and a status integer. The purpose table stands apart and is not
 * linked to the return codes.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banestes.Cnab400
{
  /// <summary>
  /// This describes the Banestes CNAB 400 layout through ILayoutDePagamento: its identity, bank
  /// codes, countries, purposes and return codes with their status.
  /// </summary>
  public class BanestesCnab400Layout : ILayoutDePagamento
  {
    /// <summary>
    /// Returns a constant, so every instance reports the same layout code.
    /// </summary>
    public string CodigoDoLayout
    {
      // The code starts with the bank code "021" that CodigosDeBanco also returns, so the two need
      // to change together.
      get { return "021_CNAB400"; }
    }

    public string DescricaoDoLayout
    {
      // The text contains an accented character, so it is not plain ASCII and any output that
      // writes it must use a suitable encoding.
      get { return "Banestes Padrão CNAB 400"; }
    }

    /// <summary>
    /// The list holds exactly one entry, so Count is always 1.
    /// </summary>
    public List<string> CodigosDeBanco
    {
      get
      {
        // A new list is built on every read, so a caller that changes it does not affect later
        // reads.
        return new List<string>() {
                    "021",
                };
      }
    }

    public List<string> Paises
    {
      get
      {
        // Like CodigosDeBanco, this returns a fresh one-element list on each read, holding the ISO
        // two-letter code for Brazil.
        return new List<string>() {
                    "BR"
                };
      }
    }

    /// <summary>
    /// The To&lt;int&gt; extension converts the enum member, so callers compare against an integer
    /// rather than against EnumTipoLayoutGenerico.
    /// </summary>
    public int TipoLayout
    {
      // The layout is declared for both sending (remessa) and return files.
      get { return EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>(); }
    }

    public bool PixImplementado
    {
      // Fixed at false; nothing in this class changes it.
      get { return false; }
    }

    /// <summary>
    /// Keys are five-digit zero-padded purpose codes. The descriptions are right-padded with spaces
    /// to one shared width, so they include trailing blanks.
    /// </summary>
    public Dictionary<string, string> ObterFinalidades()
    {
      // The codes are grouped by hundreds. 000xx are general payments, 001xx judicial, 002xx
      // transfers and markets, 003xx tax refund, 004xx scheduled transfer and 005xx insurance and
      // pension, with 99999 as the catch-all. Entry 00520 has no trailing blanks, so its length
      // sets the shared width.
      var dic = new Dictionary<string, string>()
      {
        {"00001",   "Pagamento de Impostos/Tributos/Taxas                                      " },
        {"00002",   "Pagamento à Concessionárias de Serviço Público                            " },
        {"00003",   "Pagamento de dividendos                                                   " },
        {"00004",   "Pagamento de salários                                                     " },
        {"00005",   "Pagamento de fornecedores                                                 " },
        {"00006",   "Pagamento de honorários                                                   " },
        {"00007",   "Pagamento de aluguéis/taxas de condomínio                                 " },
        {"00008",   "Pagamento de duplicatas/títulos                                           " },
        {"00009",   "Pagamento de mensalidade escolar                                          " },
        {"00010",   "Crédito em Conta                                                          " },
        {"00011",   "Pagamento a Corretoras                                                    " },
        {"00100",   "Depósito Judicial                                                         " },
        {"00101",   "Pensão Alimentícia                                                        " },
        {"00200",   "Transferência Internacional de Reais                                      " },
        {"00201",   "Ajuste Posição Mercado Futuro                                             " },
        {"00202",   "Repasse de Valores do BNDES                                               " },
        {"00203",   "Liquidação de Compromissos Junto ao BNDES                                 " },
        {"00204",   "Operações de Compra e Venda de Ações                                      " },
        {"00205",   "Contratos Referenciados em Ações                                          " },
        {"00300",   "Restituição de Imposto de Renda                                           " },
        {"00400",   "TEA - Transferência Eletrônica Agendada                                   " },
        {"00500",   "Restituição de Prêmios de Seguros                                         " },
        {"00501",   "Pagamento de Indenização de Sinistro de Seguro                            " },
        {"00502",   "Pagamento de Prêmio de Co - Seguro                                        " },
        {"00503",   "Restituição de Prêmio de Co - Seguro                                      " },
        {"00504",   "Pagamento de Indenização de Sinistro de Co - Seguro                       " },
        {"00505",   "Pagamento de Prêmio de Resseguro                                          " },
        {"00506",   "Restituição de Prêmio de Resseguro                                        " },
        {"00507",   "Pagamento de Indenização de Sinistro de Resseguro                         " },
        {"00508",   "Restituição de Indenização de Sinistro de Resseguro                       " },
        {"00509",   "Pagemento de Despesas com Sinistros                                       " },
        {"00510",   "Pagamento de Inspeções/Vistorias Prévias                                  " },
        {"00511",   "Pagamento de Resgate de Título da Capitalização                           " },
        {"00512",   "Pagamento de Sorteio de Título de Capitalização                           " },
        {"00513",   "Pagamento de Devolução de Mensalidade de Título de Capitalização          " },
        {"00514",   "Restituição de Contribuição de Plano Previdenciário                       " },
        {"00515",   "Pagamento de Benefício Previdenciário de Pecúlio                          " },
        {"00516",   "Pagamento de Benefício Previdenciário de Pensão                           " },
        {"00517",   "Pagamento de Benefício Previdenciário de Aposentadoria                    " },
        {"00518",   "Pagamento de Resgate Previdenciário                                       " },
        {"00519",   "Pagamento de Cõmissão de Corretagem                                       " },
        {"00520",   "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência" },
        {"99999",   "Outros                                                                    " }
      };

      // The collection initializer calls Add, so an entry with a key that is already present would
      // throw ArgumentException on each call. The current keys are all distinct.
      return dic;
    }

    /// <summary>
    /// Keys are two-character strings, so a caller must pass "01" rather than "1". TryGetValue
    /// returns false for an unknown code instead of throwing.
    /// </summary>
    public Dictionary<string, string> ObterOcorrencias()
    {
      // This covers only three return codes. Any other code is absent, so a lookup by indexer
      // throws KeyNotFoundException.
      var dic = new Dictionary<string, string>()
            {
               {"00", "Liquidação"},
                {"01", "Inclusão"},
                {"11", "Inclusão Rejeitada"}
            };

      // A new dictionary is returned each time, so callers may change it without affecting later
      // calls.
      return dic;
    }

    /// <summary>
    /// Values are enum members converted to int, and a caller maps them back to
    /// SituacaoDaOcorrenciaEnum to read them. For example, for return code "11" a caller reads
    /// "Inclusão Rejeitada" from ObterOcorrencias and then gets the Rejeitado integer here.
    /// </summary>
    public Dictionary<string, int> ObterSituacaoDasOcorrencias()
    {
      // The keys must match ObterOcorrencias exactly: "00" is liquidated, "01" is scheduled and
      // "11" is rejected.
      var dic = new Dictionary<string, int>()
            {
               {"00", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                {"01", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>()},
                {"11", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()}
            };

      // If a code is added to ObterOcorrencias but not here, that code has text but no status, and
      // an indexer lookup here throws KeyNotFoundException.
      return dic;
    }
  }
}
