/*
 * Builds a fixed lookup table for this card operator that pairs each adjustment reason code with
 * an adjustment type. The single method overrides the one declared on TabelasOperadoraCartao.
 * Because TabelasDaSafrapay is partial, this file holds only this table and the class's other
 * members can live in separate files. No state is kept between calls: each call allocates a new
 * list of 225 new TipoMotivoAjusteCartao objects and returns it. Every entry carries the same
 * Operadora value "009", and TipoAjuste is always one of the two strings "1" or "2".
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public partial class TabelasDaSafrapay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns a new list on every call, so a caller may add, remove or reorder entries without
        /// changing what the next call returns. The cost is rebuilding all 225 objects each time,
        /// so a caller that looks codes up repeatedly gains by keeping the returned list. The table
        /// has 41 entries with TipoAjuste "1" and 184 with "2". Each MotivoAjuste string appears in
        /// exactly one row, so a search by reason code finds at most one entry. Adding a row whose
        /// code is already present would break that.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Starts empty with default capacity and grows as the adds run. Growth does not affect
            // the contents or their order, which is simply the order of the Add calls below.
            var list = new List<TipoMotivoAjusteCartao>();
            // Every row is built with an object initializer that sets the same three properties,
            // all as strings. Nothing here fills in Operadora for a new row, so a row added by
            // hand must repeat "009" itself. ALAJ maps to "1", while SLAJ on the next line maps to
            // "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ALAJ", Operadora = "009", TipoAjuste = "1"});
            // SLAJ is the first "2" entry. The two types are interleaved through the table rather
            // than grouped, so the type of a code can only be read from that code's own row.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "SLAJ", Operadora = "009", TipoAjuste = "2"});
            // AC42 and AC51 through AC58 all map to "1". AC42 is the only AC4x code in the table,
            // and AC50 and AC59 have no row.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC42", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC51", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC52", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC53", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC54", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC55", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC56", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC57", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC58", Operadora = "009", TipoAjuste = "1"});
            // 4111 looks numeric but is stored as a string like every other code, so it compares
            // as text, and "4111" is not equal to " 4111" or "04111". It maps to "2" and sits
            // apart from the 45xx and 47xx block near the end of the list.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4111", Operadora = "009", TipoAjuste = "2"});
            // ACMC through ACV2 are seven AC codes with letter or letter-and-digit suffixes, and
            // each maps to "1". They are separate strings from the plain two-digit AC codes that
            // follow.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACMC", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACMD", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACM1", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACM2", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACVI", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACV1", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACV2", Operadora = "009", TipoAjuste = "1"});
            // The two-digit AC run starts here. AC01 to AC18 map to "1" and AC19 to AC34 map to
            // "2", so the type flips between AC18 and AC19. AC03, AC12, AC13 and AC31 have no row
            // in this table.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC01", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC02", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC04", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC05", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC06", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC07", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC08", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC09", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC10", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC11", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC14", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC15", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC16", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC17", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC18", Operadora = "009", TipoAjuste = "1"});
            // From AC19 on, the two-digit AC codes take type "2". For example, the row for AC20
            // holds TipoAjuste "2", while the row for AC18 just above holds "1".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC19", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC20", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC24", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC25", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC26", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC27", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC28", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC29", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC30", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC33", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC34", Operadora = "009", TipoAjuste = "2"});
            // AC99 returns to type "1" after the "2" block above. The ADM1, ADM2, ADV1 and ADV2
            // rows that follow keep that value.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC99", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ADM1", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ADM2", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ADV1", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ADV2", Operadora = "009", TipoAjuste = "1"});
            // The two-digit AD codes take "2", unlike the ADM and ADV codes just above. AD03, AD10
            // to AD13, AD15 and AD16 have no row. AD99 closes the group, also with "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD01", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD02", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD04", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD05", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD06", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD07", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD08", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD09", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD14", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD17", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD18", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD19", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AD99", Operadora = "009", TipoAjuste = "2"});
            // AL is two characters long, while its neighbours AL01 to AL06 have four. Each is its
            // own whole-string row, and nothing here treats AL as a prefix that covers the others.
            // All seven rows map to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL01", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL02", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL03", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL04", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL05", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AL06", Operadora = "009", TipoAjuste = "2"});
            // CB01 through CB50 form an unbroken run of fifty rows, one for each number, and every
            // one has type "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB01", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB02", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB03", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB04", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB05", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB06", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB07", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB08", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB09", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB10", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB14", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB15", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB16", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB17", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB18", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB19", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB20", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB24", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB25", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB26", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB27", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB28", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB29", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB30", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB33", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB34", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB35", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB36", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB37", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB38", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB39", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB40", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB41", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB42", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB43", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB44", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB45", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB46", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB47", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB48", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB49", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CB50", Operadora = "009", TipoAjuste = "2"});
            // E11 to E33 is the first of several groups built from a letter prefix plus two
            // digits, each digit from 1 to 3. That gives nine rows per prefix: 11, 12, 13, 21, 22,
            // 23, 31, 32, 33. All nine map to "2", and these E codes are three characters long.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "E33", Operadora = "009", TipoAjuste = "2"});
            // FE11 to FE33 reuse the nine suffixes of the E group with an F in front. FE11 and E11
            // are distinct strings, each with its own row, and both carry "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FE33", Operadora = "009", TipoAjuste = "2"});
            // FM11 to FM33 follow the same nine-suffix pattern, all with type "2". Their M
            // counterparts without the F appear further down.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FM33", Operadora = "009", TipoAjuste = "2"});
            // FV11 to FV33 complete the F-prefixed groups, with nine rows each mapped to "2".
            // Their V counterparts appear after the M group.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "FV33", Operadora = "009", TipoAjuste = "2"});
            // M11 to M33 use the same nine suffixes as FM11 to FM33 above. Like E and V, they are
            // three characters long and map to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "M33", Operadora = "009", TipoAjuste = "2"});
            // The RE, RM and RV prefixes have only the 11 and 31 suffixes, two rows each, instead
            // of the nine that the E, FE, FM, FV, M and V prefixes get. All six rows map to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RE11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RE31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RM11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RM31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RV11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "RV31", Operadora = "009", TipoAjuste = "2"});
            // V11 to V33 is the last lettered group before the numeric block: nine three-character
            // codes, all mapped to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V11", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V12", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V13", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V21", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V22", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V23", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V31", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V32", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "V33", Operadora = "009", TipoAjuste = "2"});
            // The 23 four-digit numeric codes from here to 4799 are not in numeric order. Anyone
            // checking whether a number is present has to read the whole block rather than rely on
            // sorting. Every one of them maps to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4521", Operadora = "009", TipoAjuste = "2"});
            // 4752 sits between 4521 and 4523 even though it is numerically larger. Position in
            // the list carries no meaning this method relies on; only the pairing inside each row
            // does.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4752", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4523", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4507", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4512", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4527", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4534", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4544", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4536", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4530", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4540", Operadora = "009", TipoAjuste = "2"});
            // 4755 is the second 47xx code placed among the 45xx ones. The other five 47xx codes,
            // 4750, 4754, 4763, 4798 and 4799, come together at the end of the block.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4755", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4516", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4517", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4553", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4554", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4513", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4515", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4750", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4754", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4763", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4798", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "4799", Operadora = "009", TipoAjuste = "2"});
            // ACAX and AC71 to AC75 map to "2". The AC7x and AC8x range is not uniform, so each
            // row in it has to be read on its own.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACAX", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC71", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC72", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC73", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC74", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC75", Operadora = "009", TipoAjuste = "2"});
            // AC76 and AC77 are the only codes from AC71 to AC81 with type "1". The rows on either
            // side of them carry "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC76", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC77", Operadora = "009", TipoAjuste = "1"});
            // AC78 to AC81 return to "2". This is the last two-digit AC range in the table.
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC78", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC79", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC80", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "AC81", Operadora = "009", TipoAjuste = "2"});
            // ACW4 to ACW7 alternate: ACW4 and ACW6 map to "1", while ACW5 and ACW7 map to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACW4", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACW5", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACW6", Operadora = "009", TipoAjuste = "1"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "ACW7", Operadora = "009", TipoAjuste = "2"});
            // CBAA and CBAB are added after the ACW rows rather than next to CB01 to CB50. They
            // use letter suffixes and also map to "2".
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CBAA", Operadora = "009", TipoAjuste = "2"});
            list.Add(new TipoMotivoAjusteCartao {MotivoAjuste = "CBAB", Operadora = "009", TipoAjuste = "2"});
            // The caller receives the only reference to this freshly built list; nothing in this
            // class keeps it after the method returns.
            return list;
        }
    }
}
