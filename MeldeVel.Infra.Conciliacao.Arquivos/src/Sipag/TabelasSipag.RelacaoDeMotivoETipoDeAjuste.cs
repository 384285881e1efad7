/*
 * Supplies the card-adjustment lookup table for this operator as part of the partial TabelasSipag
 * class, overriding the TabelasOperadoraCartao member that returns pairs of adjustment reason code
 * and adjustment type. The table is hard-coded in one collection initializer, and every row
 * carries the same operator code "026", so the data belongs to one operator. Only two reason
 * codes, "006" and "026", map to type "1"; every other reason listed maps to type "2". Nothing is
 * cached, so each call builds and returns a new list.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
  public partial class TabelasSipag : TabelasOperadoraCartao
  {
    #region Overrides of TabelasOperadoraCartao

    /// <summary>
    /// Builds the reason-to-type table without reading input or shared state, so calls can come in
    /// any order and in any number. Callers receive their own list instance on each call, so
    /// adding, removing or editing rows in the returned list does not change what the next call
    /// returns. A reason code missing from the list, such as "003" or "004", has no row at all;
    /// this method gives no fallback type for it.
    /// </summary>
    public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
    {
      // The list is filled by a collection initializer, so the rows keep the order written here,
      // with reason codes in ascending numeric order. Every code is a three-character string with
      // leading zeros, so reason 6 appears as "006". A plain string comparison would not match "6"
      // or " 006" against it. A new reason must be added as another initializer block with
      // Operadora "026" to match the rest of this table.
      var relacao = new List<TipoMotivoAjusteCartao>
                    {
                      new TipoMotivoAjusteCartao
                      {
                        // Each row sets three string properties: the reason code, the operator
                        // code and the adjustment type. Here reason "002" gets type "2", as most
                        // rows do. The two exceptions further down are "006" and "026", which get
                        // type "1". Reason "026" has the same text as the operator code, but the
                        // two values sit in separate properties.
                        MotivoAjuste = "002",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "005",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "006",
                        Operadora = "026",
                        TipoAjuste = "1"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "007",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "008",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "009",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "014",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "016",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "017",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "025",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "026",
                        Operadora = "026",
                        TipoAjuste = "1"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "027",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "028",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "029",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "030",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "031",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "035",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "040",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "060",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "065",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "076",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "077",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "100",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "106",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "107",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "108",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "109",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "110",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "111",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "112",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "113",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "114",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "115",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "140",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "141",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "142",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "143",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "144",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "145",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "146",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "147",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "148",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "149",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "150",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "151",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "152",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "153",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "154",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "155",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "156",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "157",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "158",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "159",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "160",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "161",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "162",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "163",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "164",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "165",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "166",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "167",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "168",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "169",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "170",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "171",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "172",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "173",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "174",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "175",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "176",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "177",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "178",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "179",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "180",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "181",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "182",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "183",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "184",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "185",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "186",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "187",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "188",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "189",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "192",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "200",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "201",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "202",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "203",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "204",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "205",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "206",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "207",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "208",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "209",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "221",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "250",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "251",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "252",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "254",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "255",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "270",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "271",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "279",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "280",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "281",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "282",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "303",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "304",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "305",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "311",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "312",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "350",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "352",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "353",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "354",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "355",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "356",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "357",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "360",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "361",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "362",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "367",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "378",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "383",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "384",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "385",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "386",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "389",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "390",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "391",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "392",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "394",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "395",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "396",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "397",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "398",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "399",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "400",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "401",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "402",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "403",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "404",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "405",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "406",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "407",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "408",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "409",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "410",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "411",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "412",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "413",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "414",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "415",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "416",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "417",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "418",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "419",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "420",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "421",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "422",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "423",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "424",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "425",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "426",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "427",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "428",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "429",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "430",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "431",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "432",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "433",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "434",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "435",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "436",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "437",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "438",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "439",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "440",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "441",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "442",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "443",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "444",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "445",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "446",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "447",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "448",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "449",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "450",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "451",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "452",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "453",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "454",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "455",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "456",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "460",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "461",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "462",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "463",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "464",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "465",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "466",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "467",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "468",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "469",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "470",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "471",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "472",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "473",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "474",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "475",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "476",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "477",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "478",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "479",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "480",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "481",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "482",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "483",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "484",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "485",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "486",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "487",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "488",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "489",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "490",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "491",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "492",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "493",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "494",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "495",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "496",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "500",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "501",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "502",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "503",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "504",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "505",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "506",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "507",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "509",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "510",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "511",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "512",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "513",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "514",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "515",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "516",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "517",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "518",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "519",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "520",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "521",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "522",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "523",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "524",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "525",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "526",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "527",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "528",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "529",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "530",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "531",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "532",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "533",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "534",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "535",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "536",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "537",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "538",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "540",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "541",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "542",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "543",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "544",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "545",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "546",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "547",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "558",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "559",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "560",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "561",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "562",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "563",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "564",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "565",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "566",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "567",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "568",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "569",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "571",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "572",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "573",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "574",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "575",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "576",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "577",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "578",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "579",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "580",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "581",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "582",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "583",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "584",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "585",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "587",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "588",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "589",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "590",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "591",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "592",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "593",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "594",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "595",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "596",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "598",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "599",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "601",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "612",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "613",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "650",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "651",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "652",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "653",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "654",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "655",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "656",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "657",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "658",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "659",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "660",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "661",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "662",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "663",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "664",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "700",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "701",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "702",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "703",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "704",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "705",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "706",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "707",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "708",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "709",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "710",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "711",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "712",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "713",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "714",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "720",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "727",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "728",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "730",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "731",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "737",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "738",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "740",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "741",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "742",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "743",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "750",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "757",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "758",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "759",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "761",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "762",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "763",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "764",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "765",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "767",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "768",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "770",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "777",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "778",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "780",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "781",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "782",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "783",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "784",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "785",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "788",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "789",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "797",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "798",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "800",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "801",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "802",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "803",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "805",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "808",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "812",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "813",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "844",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "850",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "851",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "852",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "853",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "900",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "901",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "950",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "951",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "952",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "956",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "957",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "997",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "998",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                      new TipoMotivoAjusteCartao
                      {
                        MotivoAjuste = "999",
                        Operadora = "026",
                        TipoAjuste = "2"
                      },
                    };

      // Returns the list built above. The method has no branch and no failure path of its own, and
      // it never returns null or an empty list. Each call allocates all of the rows again.
      return relacao;
    }

    #endregion
  }
}
