/*
 * Supplies a fixed table of card brand codes for card reconciliation by overriding the base
 * operator table's brand lookup with hard-coded data. The only method builds a new list on every
 * call. It adds the same 24 brand rows, codes "0" through "23", once for each of ten operator
 * values, "1" through "10", giving 240 entries. An entry is identified by the pair of Codigo and
 * Operadora, both strings, because every code repeats under each operator. No state is kept
 * between calls, so the method can be called at any time, in any order, and as often as needed.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag
{
    public partial class TabelasDaBraspag : TabelasOperadoraCartao
    {
        /// <summary>
        /// Builds the whole brand table from literals, with no input and no lookup, and returns it.
        /// The order is fixed: grouped by Operadora ascending, and within each group by Codigo
        /// ascending. An entry's position is therefore (operator − 1) × 24 + code. For example,
        /// Codigo "13" under Operadora "4" sits at index 3 × 24 + 13 = 85. That formula only stays
        /// true while every operator block keeps exactly 24 rows in this order.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // A new list is created on every call, so a caller that adds, removes or edits entries
            // only changes its own copy, and the next call returns the full table again.
            var bandeiras = new List<BandeiraCartao>();

            // Opens the block for Operadora "1". Code "0" is the catch-all row, and its
            // description reads unknown/undefined. It is the only description longer than ten
            // characters and the only one without trailing padding, so code that expects a fixed
            // ten-character width must allow for this row.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "1", Descricao = "Desconhecido/Indefinido" });
            // Apart from the code-0 rows, descriptions are right-padded with spaces to ten
            // characters. Here there are six trailing spaces. An ordinary string equality test
            // against a bare brand name will not match unless one side is trimmed or padded the
            // same way.
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "1", Descricao = "VISA      " });
            // This description fills all ten characters exactly, so it carries no padding, unlike
            // most of its neighbours.
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "1", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "1", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "1", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "1", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "1", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "1", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "1", Descricao = "Banescard " });
            // Code "9" has the same description text as code "13" below. A reverse lookup from
            // description to code will find two candidates, and which one a first-match search
            // returns depends on this insertion order.
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "1", Descricao = "CredSystem" });
            // Code "10" shares its padded description with code "14". Because Codigo is a string,
            // "10" sorts before "2" under ordinal comparison, so re-sorting the list by Codigo as
            // text would change the order shown here.
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "1", Descricao = "Esplanada " });
            // Code "11" shares its padded description with code "15", another duplicate that keeps
            // descriptions from being a unique key.
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "1", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "1", Descricao = "SoroCred  " });
            // Repeats code "9"'s description under a different code. The code value, not the text,
            // is what separates these rows.
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "1", Descricao = "CredSystem" });
            // Repeats code "10"'s description under code "14".
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "1", Descricao = "Esplanada " });
            // Repeats code "11"'s description under code "15". After this row, codes "16" to "23"
            // have distinct descriptions again.
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "1", Descricao = "CredZ     " });
            // From code "16" onward, every description is distinct within the block, so for these
            // codes the description alone picks a single row inside one operator.
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "1", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "1", Descricao = "AVista    " });
            // This description is a shorter string than the code-"6" description. A prefix or
            // contains match on the code-"18" text would also hit code "6", so exact comparison is
            // needed to tell them apart.
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "1", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "1", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "1", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "1", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "1", Descricao = "Ticket    " });
            // Code "23" is the highest code in every block. A Codigo outside "0" to "23", or
            // written with a leading zero such as "01", has no entry under any operator.
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "1", Descricao = "Sodexo    " });
            // Opens the block for Operadora "2". It repeats the 24 rows of operator "1" unchanged.
            // Editing a brand's code or description means changing the matching row in all ten
            // blocks, or lookups will differ by operator.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "2", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "2", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "2", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "2", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "2", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "2", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "2", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "2", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "2", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "2", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "2", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "2", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "2", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "2", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "2", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "2", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "2", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "2", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "2", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "2", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "2", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "2", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "2", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "2", Descricao = "Sodexo    " });
            // Opens the block for Operadora "3". Its first row sits at index 48 (2 × 24).
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "3", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "3", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "3", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "3", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "3", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "3", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "3", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "3", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "3", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "3", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "3", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "3", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "3", Descricao = "SoroCred  " });
            // Index 48 + 13 = 61. This is the second row in operator "3" carrying this
            // description, after code "9".
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "3", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "3", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "3", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "3", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "3", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "3", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "3", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "3", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "3", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "3", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "3", Descricao = "Sodexo    " });
            // Opens the block for Operadora "4" at index 72. It holds the same 24 codes and padded
            // descriptions as the earlier blocks.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "4", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "4", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "4", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "4", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "4", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "4", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "4", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "4", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "4", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "4", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "4", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "4", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "4", Descricao = "SoroCred  " });
            // The worked example from the method comment: Codigo "13" with Operadora "4" lands at
            // index 85 and yields this description.
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "4", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "4", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "4", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "4", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "4", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "4", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "4", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "4", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "4", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "4", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "4", Descricao = "Sodexo    " });
            // Opens the block for Operadora "5" at index 96.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "5", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "5", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "5", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "5", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "5", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "5", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "5", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "5", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "5", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "5", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "5", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "5", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "5", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "5", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "5", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "5", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "5", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "5", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "5", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "5", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "5", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "5", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "5", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "5", Descricao = "Sodexo    " });
            // Opens the block for Operadora "6" at index 120, halfway through the 240 entries.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "6", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "6", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "6", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "6", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "6", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "6", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "6", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "6", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "6", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "6", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "6", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "6", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "6", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "6", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "6", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "6", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "6", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "6", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "6", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "6", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "6", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "6", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "6", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "6", Descricao = "Sodexo    " });
            // Opens the block for Operadora "7" at index 144.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "7", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "7", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "7", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "7", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "7", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "7", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "7", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "7", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "7", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "7", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "7", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "7", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "7", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "7", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "7", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "7", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "7", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "7", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "7", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "7", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "7", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "7", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "7", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "7", Descricao = "Sodexo    " });
            // Opens the block for Operadora "8" at index 168.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "8", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "8", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "8", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "8", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "8", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "8", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "8", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "8", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "8", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "8", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "8", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "8", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "8", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "8", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "8", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "8", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "8", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "8", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "8", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "8", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "8", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "8", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "8", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "8", Descricao = "Sodexo    " });
            // Opens the block for Operadora "9" at index 192. It is the last single-digit operator
            // value.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "9", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "9", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "9", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "9", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "9", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "9", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "9", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "9", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "9", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "9", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "9", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "9", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "9", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "9", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "9", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "9", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "9", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "9", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "9", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "9", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "9", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "9", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "9", Descricao = "Ticket    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "9", Descricao = "Sodexo    " });
            // Opens the block for Operadora "10" at index 216. Operadora is a string, so under
            // ordinal text comparison "10" sorts between "1" and "2", not after "9". Sorting the
            // result by Operadora as text would move this block.
            bandeiras.Add(new BandeiraCartao { Codigo = "0", Operadora = "10", Descricao = "Desconhecido/Indefinido" });
            bandeiras.Add(new BandeiraCartao { Codigo = "1", Operadora = "10", Descricao = "VISA      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "2", Operadora = "10", Descricao = "Mastercard" });
            bandeiras.Add(new BandeiraCartao { Codigo = "3", Operadora = "10", Descricao = "ELO       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "4", Operadora = "10", Descricao = "Diners    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "5", Operadora = "10", Descricao = "Cabal     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "6", Operadora = "10", Descricao = "Hipercard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "7", Operadora = "10", Descricao = "Agiplan   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "8", Operadora = "10", Descricao = "Banescard " });
            bandeiras.Add(new BandeiraCartao { Codigo = "9", Operadora = "10", Descricao = "CredSystem" });
            // Code "10" under Operadora "10" is the one row whose two keys hold the same text. A
            // lookup that mixes up the two fields still matches it by chance, so this row does not
            // reveal such a mix-up.
            bandeiras.Add(new BandeiraCartao { Codigo = "10", Operadora = "10", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "11", Operadora = "10", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "12", Operadora = "10", Descricao = "SoroCred  " });
            bandeiras.Add(new BandeiraCartao { Codigo = "13", Operadora = "10", Descricao = "CredSystem" });
            bandeiras.Add(new BandeiraCartao { Codigo = "14", Operadora = "10", Descricao = "Esplanada " });
            bandeiras.Add(new BandeiraCartao { Codigo = "15", Operadora = "10", Descricao = "CredZ     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "16", Operadora = "10", Descricao = "Losango   " });
            bandeiras.Add(new BandeiraCartao { Codigo = "17", Operadora = "10", Descricao = "AVista    " });
            bandeiras.Add(new BandeiraCartao { Codigo = "18", Operadora = "10", Descricao = "Hiper     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "19", Operadora = "10", Descricao = "JCB       " });
            bandeiras.Add(new BandeiraCartao { Codigo = "20", Operadora = "10", Descricao = "Aura      " });
            bandeiras.Add(new BandeiraCartao { Codigo = "21", Operadora = "10", Descricao = "Alelo     " });
            bandeiras.Add(new BandeiraCartao { Codigo = "22", Operadora = "10", Descricao = "Ticket    " });
            // Last row, at index 239 (9 × 24 + 23). The list holds 240 entries, and nothing is
            // added after this point.
            bandeiras.Add(new BandeiraCartao { Codigo = "23", Operadora = "10", Descricao = "Sodexo    " });

            // Returns the new list to the caller, who owns it from here.
            return bandeiras;
        }
    }
}
