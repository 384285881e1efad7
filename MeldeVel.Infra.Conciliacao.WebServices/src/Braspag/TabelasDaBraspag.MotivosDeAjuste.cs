/*
 * Builds the table of card-adjustment reasons that this class supplies by overriding
 * ObterMotivosDeAjuste. Each call creates a new list, adds one MotivoAjusteCartao for every pair
 * of reason code and Operadora value, and returns it. No fields or other shared state are used.
 * The same nineteen codes and descriptions repeat for each Operadora from "1" to "10", giving 190
 * entries. Entries are grouped by Operadora, and within a group they run in ascending numeric
 * order of code. A reason is therefore pinned down only by the pair (Codigo, Operadora), because
 * each code appears ten times.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    public partial class TabelasDaBraspag : TabelasOperadoraCartao
    {
        /// <summary>
        /// Because this overrides the base-class member, a caller holding a TabelasOperadoraCartao
        /// reference reaches this table through virtual dispatch. Nothing is cached: every call
        /// allocates and fills a new list of 190 objects. A caller may add, remove or edit entries
        /// without affecting what later calls return. A caller that invokes this inside a loop pays
        /// the full build cost on each pass.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // The list starts at default capacity and grows by reallocation as the entries are
            // added. Its contents depend on no input or state, so the result is never null and
            // never empty.
            List<MotivoAjusteCartao> tabelaMotivosAjuste = new List<MotivoAjusteCartao>();

            // This is the first block, for Operadora "1". Codes are strings, so an equality lookup
            // matches text exactly: "1" matches here, but "01" or " 1" does not. This description
            // ends in several tab characters and a space rather than the plain space padding most
            // rows use. A trim that removes only spaces would leave its tabs in place.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "1", Descricao = "Ajuste \t\t\t\t\t\t " });
            // Most descriptions, like this one, carry trailing spaces. Showing one or comparing it
            // with an unpadded label needs the whitespace removed first, or an exact string
            // comparison fails.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "1", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "1", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "1", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "1", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "1", Descricao = "Aceleração                      " });
            // The code jumps from 6 to 8, and code 7 exists in no block. A record carrying code 7
            // finds no entry in this table under any Operadora.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "1", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "1", Descricao = "Chargeback                      " });
            // Within each block the codes are in numeric order. As text, though, "10" sorts before
            // "2", because the first characters '1' and '2' are compared. Reordering the list by
            // Codigo as a string would therefore place codes 10 and 11 ahead of 2.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "1", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "1", Descricao = "Antecip. Lote                   " });
            // Code 12 is absent from every block, so code 11 is followed directly by 13. A search
            // for "12" returns nothing, just as for 7 and 18.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "1", Descricao = "Reagendamento                   " });
            // This is the only description in each block with no trailing whitespace. Trimming
            // leaves it unchanged, while every other description gets shorter.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "1", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "1", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "1", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "1", Descricao = "Débito de Valor Retido          " });
            // Code 18 is absent from every block, so the step from 17 to 19 repeats in all ten
            // groups. Counting the gaps at 7, 12 and 18, the codes from 1 to 22 yield 22 − 3 = 19
            // entries per block.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "1", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "1", Descricao = "Estorno Antecipado              " });
            // Both this description and code 1's begin with the word "Ajuste". A search by
            // description prefix therefore matches two different codes in each block. Only Codigo
            // separates them reliably.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "1", Descricao = "Ajuste Indefinido               " });
            // This is the last code of each block. Like code 1, its description ends in tab
            // characters and a space. Splitting text on the tab character gives extra empty pieces
            // for these two rows only.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "1", Descricao = "Débito Acumulado \t\t\t\t " });

            // The second block, for Operadora "2", has the same codes, descriptions and order as
            // block "1"; only Operadora changes. A first-match search by Codigo alone, such as
            // List.Find with a predicate on Codigo, always returns the Operadora "1" entry,
            // whatever operadora the record came from.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "2", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "2", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "2", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "2", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "2", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "2", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "2", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "2", Descricao = "Chargeback                      " });
            // Code "10" also occurs as an Operadora value later in the list. The two properties
            // are separate fields, so a match has to compare each against its own field to tell,
            // for example, code 10 of Operadora "2" from code 2 of Operadora "10".
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "2", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "2", Descricao = "Antecip. Lote                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "2", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "2", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "2", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "2", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "2", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "2", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "2", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "2", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "2", Descricao = "Débito Acumulado \t\t\t\t " });

            // The third block, for Operadora "3", starts at list index 38 (2 × 19). Each Operadora
            // holds its own copy of every description string, and nothing links them. A wording
            // change made in one block leaves the other nine unchanged.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "3", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "3", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "3", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "3", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "3", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "3", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "3", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "3", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "3", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "3", Descricao = "Antecip. Lote                   " });
            // As in every block, this entry sits at position 10 within its block, counting from
            // zero, because codes 7 and 12 are skipped. Its list index is 2 × 19 + 10 = 48.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "3", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "3", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "3", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "3", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "3", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "3", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "3", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "3", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "3", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "4" starts at list index 57 (3 × 19) and ends at 75. The
            // block for Operadora "k" covers indices (k − 1) × 19 through (k − 1) × 19 + 18.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "4", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "4", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "4", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "4", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "4", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "4", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "4", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "4", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "4", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "4", Descricao = "Antecip. Lote                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "4", Descricao = "Reagendamento                   " });
            // Code 14 keeps the same description in every block, so a reverse lookup from
            // description to code gives "14" for all ten Operadora values. The Operadora value has
            // to come from somewhere other than the description.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "4", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "4", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "4", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "4", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "4", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "4", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "4", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "4", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "5" covers list indices 76 to 94. Removing or adding a code
            // in one block changes the index ranges of every later block. Any caller that relies
            // on positions rather than on Codigo and Operadora would then read the wrong rows.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "5", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "5", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "5", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "5", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "5", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "5", Descricao = "Aceleração                      " });
            // Code 8 follows 6 directly in this block too. That shows the missing code 7 is a gap
            // in every Operadora, not just the first.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "5", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "5", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "5", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "5", Descricao = "Antecip. Lote                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "5", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "5", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "5", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "5", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "5", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "5", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "5", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "5", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "5", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "6" is added after the first five blocks' 95 entries, so it
            // occupies indices 95 to 113. That also makes it the first entry of the second half of
            // the list.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "6", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "6", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "6", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "6", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "6", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "6", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "6", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "6", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "6", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "6", Descricao = "Antecip. Lote                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "6", Descricao = "Reagendamento                   " });
            // An exact match against this description succeeds as written, because it carries no
            // padding. A match on any other description in the block needs the padding included or
            // trimmed away.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "6", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "6", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "6", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "6", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "6", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "6", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "6", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "6", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "7" uses a string value. A caller holding the number 7 has
            // to turn it into "7" before an equality match, and "07" would not match. It covers
            // indices 114 to 132.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "7", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "7", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "7", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "7", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "7", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "7", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "7", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "7", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "7", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "7", Descricao = "Antecip. Lote                   " });
            // Code 13 sits at position 10 within each block. Here that is list index 6 × 19 + 10 =
            // 124.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "7", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "7", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "7", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "7", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "7", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "7", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "7", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "7", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "7", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "8" covers indices 133 to 151. A lookup by Operadora alone
            // returns all nineteen entries here, identical in Codigo and Descricao to those of
            // every other block.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "8", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "8", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "8", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "8", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "8", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "8", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "8", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "8", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "8", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "8", Descricao = "Antecip. Lote                   " });
            // The gap at code 12 is repeated here as well, so this block, like the rest, jumps
            // from 11 to 13.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "8", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "8", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "8", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "8", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "8", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "8", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "8", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "8", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "8", Descricao = "Débito Acumulado \t\t\t\t " });

            // The block for Operadora "9" covers indices 152 to 170. List keeps insertion order,
            // so enumerating the result visits it after "8" and before "10".
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "9", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "9", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "9", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "9", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "9", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "9", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "9", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "9", Descricao = "Chargeback                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "9", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "9", Descricao = "Antecip. Lote                   " });
            // The same reason codes and text appear for every Operadora. A caller that groups by
            // Codigo gets 19 groups of 10 entries, one for each Operadora value.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "9", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "9", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "9", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "9", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "9", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "9", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "9", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "9", Descricao = "Ajuste Indefinido               " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "9", Descricao = "Débito Acumulado \t\t\t\t " });

            // The last block is for Operadora "10". As a string, "10" sorts before "2" under both
            // ordinal and culture comparison, because '1' is compared with '2' first. Sorting the
            // list by Operadora as text would therefore move this block to second place. As built,
            // it stays last, at indices 171 to 189.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "1", Operadora = "10", Descricao = "Ajuste \t\t\t\t\t\t " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "2", Operadora = "10", Descricao = "POS                             " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "3", Operadora = "10", Descricao = "Captura                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "4", Operadora = "10", Descricao = "Pagamento                       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "5", Operadora = "10", Descricao = "Pgto. Lote                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "6", Operadora = "10", Descricao = "Aceleração                      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "8", Operadora = "10", Descricao = "Estorno                         " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "9", Operadora = "10", Descricao = "Chargeback                      " });
            // Here Codigo and Operadora both hold "10". A predicate that compares one value
            // against both fields matches this entry, and it also matches code 10 of every other
            // block and every entry of Operadora "10".
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "10", Operadora = "10", Descricao = "Antecipação                     " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "11", Operadora = "10", Descricao = "Antecip. Lote                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "13", Operadora = "10", Descricao = "Reagendamento                   " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "14", Operadora = "10", Descricao = "Custo de Operação de Antecipação" });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "15", Operadora = "10", Descricao = "Valor Retido                    " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "16", Operadora = "10", Descricao = "Pagamento de Valor Retido       " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "17", Operadora = "10", Descricao = "Débito de Valor Retido          " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "19", Operadora = "10", Descricao = "Arredondamento de Parcelas      " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "20", Operadora = "10", Descricao = "Estorno Antecipado              " });
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "21", Operadora = "10", Descricao = "Ajuste Indefinido               " });
            // This is the last entry added. The list now holds 10 blocks × 19 codes = 190 items,
            // the last one at index 189.
            tabelaMotivosAjuste.Add(new MotivoAjusteCartao { Codigo = "22", Operadora = "10", Descricao = "Débito Acumulado \t\t\t\t " });

            // The new list is handed to the caller, and this method keeps no reference to it once
            // it returns. The caller owns it outright.
            return tabelaMotivosAjuste;
        }
    }
}
