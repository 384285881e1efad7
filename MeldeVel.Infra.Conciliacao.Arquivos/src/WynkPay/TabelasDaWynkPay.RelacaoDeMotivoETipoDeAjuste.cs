/*
 * Builds a fixed lookup table that pairs each adjustment reason code (MotivoAjuste) with a type
 * value (TipoAjuste), and stamps every row with the same Operadora string "017". The one method
 * overrides a TabelasOperadoraCartao member and has no inputs, no shared state and no branches.
 * Each call allocates a new list, appends 225 rows in source order and returns it. Only two
 * TipoAjuste values occur: "1" on 41 rows and "2" on the other 184. No MotivoAjuste appears twice,
 * so under string equality a reason code matches at most one row.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public partial class TabelasDaWynkPay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Each call returns a freshly built list instead of a stored field, so a caller that adds,
        /// removes or edits entries changes only its own copy. The next call rebuilds every row
        /// from the literals below. Because each call makes at least one new object per row, a
        /// caller that looks codes up many times can keep the result rather than calling again.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // The list starts at default capacity and reallocates its backing array several times
            // while the 225 rows go in. This affects only speed, never the contents or their
            // order.
            List<TipoMotivoAjusteCartao> relacao = new List<TipoMotivoAjusteCartao>();
            // Each row is built with an object initializer: the parameterless constructor runs,
            // then the three properties are set, and any other property keeps its constructor
            // value. Operadora is the string "017" with its leading zero, so under string equality
            // a value of "17" does not match it.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ALAJ", TipoAjuste = "1", Operadora = "017" });
            // SLAJ is the first row mapped to "2". Together with ALAJ above, it shows the table
            // mixes both type values from the start instead of grouping by them, so a row's
            // position says nothing about its type.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "SLAJ", TipoAjuste = "2", Operadora = "017" });
            // AC42 and the AC51 to AC58 run below all map to "1"; for example, a lookup of "AC55"
            // yields TipoAjuste "1". AC43 to AC50 have no row, so a search for any of them finds
            // nothing here.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC42", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC51", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC52", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC53", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC54", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC55", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC56", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC57", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC58", TipoAjuste = "1", Operadora = "017" });
            // 4111 is the only all-digit code placed among the letter-prefixed rows near the top;
            // the other all-digit codes form a later block that begins with 4521. It is stored as
            // text, so a value held as an integer must be turned back into the string "4111"
            // before it can equal this entry.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4111", TipoAjuste = "2", Operadora = "017" });
            // ACMC, ACMD, ACM1 and ACM2 share the ACM prefix and all map to "1". Only the fourth
            // character tells them apart, so matching on the first three characters would not
            // single out one row.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACMC", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACMD", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACM1", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACM2", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACVI", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACV1", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACV2", TipoAjuste = "1", Operadora = "017" });
            // The AC01 to AC18 run maps to "1" and holds 15 rows, because AC03, AC12 and AC13 have
            // no row. For example, "AC02" yields "1" while "AC03" yields no match.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC01", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC02", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC04", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC05", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC06", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC07", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC08", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC09", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC10", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC11", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC14", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC15", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC16", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC17", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC18", TipoAjuste = "1", Operadora = "017" });
            // From AC19 the numbered AC codes switch to "2" and stay there through AC34. So "AC18"
            // yields "1" but "AC19" yields "2": the boundary between the two types falls between
            // these adjacent numbers.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC19", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC20", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC24", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC25", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC26", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC27", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC28", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC29", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC30", TipoAjuste = "2", Operadora = "017" });
            // AC31 has no row, so this run jumps from AC30 to AC32. The run AC19 to AC34 therefore
            // holds 15 rows, all with type "2".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC33", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC34", TipoAjuste = "2", Operadora = "017" });
            // AC99 goes back to "1" after the run of "2" above, so the type cannot be inferred
            // from where a number falls. The AC71 to AC81 block further down mixes both values as
            // well.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC99", TipoAjuste = "1", Operadora = "017" });
            // ADM1, ADM2, ADV1 and ADV2 map to "1", while the AD-plus-two-digits codes that follow
            // map to "2". For example, "ADM1" yields "1" and "AD01" yields "2", so the character
            // after AD decides which group a code falls into.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ADM1", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ADM2", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ADV1", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ADV2", TipoAjuste = "1", Operadora = "017" });
            // The numbered AD run holds AD01, AD02, AD04 to AD09, AD14, AD17, AD18 and AD19, all
            // mapped to "2". Codes such as AD03, AD10 or AD15 have no row.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD01", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD02", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD04", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD05", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD06", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD07", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD08", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD09", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD14", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD17", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD18", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD19", TipoAjuste = "2", Operadora = "017" });
            // AD99 keeps type "2", while AC99 above maps to "1". Rows whose suffixes match do not
            // share a type across prefixes.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AD99", TipoAjuste = "2", Operadora = "017" });
            // "AL" is the only two-character code in the table. Under whole-string equality, "AL"
            // and "AL01" are separate keys, so a reason value of "AL" finds this row and none of
            // the AL01 to AL06 rows.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL", TipoAjuste = "2", Operadora = "017" });
            // AL01 to AL06 form a contiguous run of six rows, each mapped to "2", with no gaps.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL01", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL02", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL03", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL04", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL05", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AL06", TipoAjuste = "2", Operadora = "017" });
            // CB01 to CB50 form the longest contiguous run: 50 rows, all "2", with no gaps. Any CB
            // code from 01 to 50 resolves to "2", while CB51 and above have no row.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB01", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB02", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB03", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB04", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB05", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB06", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB07", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB08", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB09", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB10", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB14", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB15", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB16", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB17", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB18", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB19", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB20", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB24", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB25", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB26", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB27", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB28", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB29", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB30", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB33", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB34", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB35", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB36", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB37", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB38", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB39", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB40", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB41", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB42", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB43", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB44", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB45", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB46", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB47", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB48", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB49", TipoAjuste = "2", Operadora = "017" });
            // CB50 closes the numbered CB run. The letter-suffixed CBAA and CBAB at the end of the
            // list are separate keys, though they are also mapped to "2".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CB50", TipoAjuste = "2", Operadora = "017" });
            // E11 to E33 are three-character codes in a grid of nine, with each digit running from
            // 1 to 3: E11, E12, E13, E21 and so on up to E33. Codes such as E14 or E41 have no
            // row, and every row in the grid maps to "2".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "E33", TipoAjuste = "2", Operadora = "017" });
            // FE, FM and FV repeat the same nine-code grid with a two-letter prefix, 27 rows in
            // all, each "2". FE11 and E11 are distinct strings, so a lookup of one never returns
            // the other.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FE33", TipoAjuste = "2", Operadora = "017" });
            // FM11 to FM33 follow the same nine-code grid as FE above, with the same digits 1 to 3
            // in each position.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FM33", TipoAjuste = "2", Operadora = "017" });
            // FV11 to FV33 complete the third F-prefixed grid; as with FE and FM, only the digits
            // 1 to 3 appear in each position.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "FV33", TipoAjuste = "2", Operadora = "017" });
            // M11 to M33 reuse the nine-code grid with a single-letter prefix. The E, M and V
            // grids hold the only three-character codes, so with "AL" the table contains keys of
            // two, three and four characters.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "M33", TipoAjuste = "2", Operadora = "017" });
            // RE, RM and RV each have only the 11 and 31 entries, six rows in total, all "2". For
            // example, "RE21" or "RM33" find no row, although E21 and M33 exist in the grids
            // above.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RE11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RE31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RM11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RM31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RV11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "RV31", TipoAjuste = "2", Operadora = "017" });
            // V11 to V33 are the last of the three-character grids: nine rows, each mapped to "2".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V11", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V12", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V13", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V21", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V22", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V23", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V31", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V32", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "V33", TipoAjuste = "2", Operadora = "017" });
            // The all-digit block from here to 4799 holds 23 rows, all "2", added in no numeric
            // order (4521, then 4752, then 4523, then 4507). Nothing sorts the list, so iteration
            // returns them in exactly this sequence, while lookups by value are unaffected by
            // position.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4521", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4752", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4523", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4507", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4512", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4527", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4534", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4544", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4536", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4530", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4540", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4755", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4516", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4517", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4553", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4554", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4513", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4515", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4750", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4754", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4763", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4798", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "4799", TipoAjuste = "2", Operadora = "017" });
            // ACAX has a letter suffix and maps to "2", unlike the letter-suffixed AC codes near
            // the top (ACMC, ACVI and their siblings), which map to "1".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACAX", TipoAjuste = "2", Operadora = "017" });
            // The AC71 to AC81 run is complete with 11 rows but mixes types. AC71 to AC75 and AC78
            // to AC81 map to "2", while AC76 and AC77 map to "1"; for example, "AC75" yields "2"
            // and "AC76" yields "1".
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC71", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC72", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC73", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC74", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC75", TipoAjuste = "2", Operadora = "017" });
            // AC76 and AC77 are the only rows in this run set to "1", so any edit applied to the
            // whole run has to leave these two as they are.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC76", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC77", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC78", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC79", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC80", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "AC81", TipoAjuste = "2", Operadora = "017" });
            // ACW4 to ACW7 alternate between the two types: ACW4 and ACW6 map to "1", and ACW5 and
            // ACW7 map to "2". There are no rows for ACW1 to ACW3.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACW4", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACW5", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACW6", TipoAjuste = "1", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "ACW7", TipoAjuste = "2", Operadora = "017" });
            // CBAA and CBAB are the final rows, both "2". As strings they differ from every
            // numbered CB key, so a lookup must use the exact letters to reach them.
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CBAA", TipoAjuste = "2", Operadora = "017" });
            relacao.Add(new TipoMotivoAjusteCartao() { MotivoAjuste = "CBAB", TipoAjuste = "2", Operadora = "017" });
            // Nothing in the class keeps a reference to this list, so the caller holds the only
            // one and may sort, filter or extend it in place without affecting the list that any
            // other call returns.
            return relacao;
        }
    }
}
