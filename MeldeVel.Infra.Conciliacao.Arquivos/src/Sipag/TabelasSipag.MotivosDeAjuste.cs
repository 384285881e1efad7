/*
 * Defines the fixed table of adjustment reasons for Operadora "026" as one override,
 * ObterMotivosDeAjuste, inherited from TabelasOperadoraCartao and placed in a partial class. The
 * method keeps no fields and reads no input: it fills a local List<MotivoAjusteCartao> from
 * literal values and returns it, so calls can come in any order and from any number of callers
 * without affecting one another. A caller that holds a code finds its text by matching Codigo
 * exactly. Codigo values are unique across the list while several Descricao values repeat, so
 * Codigo is the only field that identifies one entry.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
    public partial class TabelasSipag : TabelasOperadoraCartao
    {
		/// <summary>
		/// Builds a new list on every call, so a caller can sort, filter or add to the result
		/// without changing what the next caller gets. Every entry uses the same Operadora value,
		/// "026". Each Codigo is a three-digit string with leading zeros, so a lookup has to
		/// compare "002", not "2" or the number 2.
		/// </summary>
		public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Entries are added in ascending Codigo order. The code range has gaps (for example,
            // nothing between 009 and 014), so a code read from a statement that falls in a gap
            // has no entry here and no description.
            var motivosDeAjuste = new List<MotivoAjusteCartao>();
            // 002 is the smallest code; 000, 001, 003 and 004 have no entry. When a code arrives
            // as an integer, formatting it with ToString("D3") turns 2 into "002", which matches,
            // while plain ToString() gives "2", which matches nothing.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "002", Operadora = "026", Descricao = "Pgto comissão intermediação" });
            // Each initializer sets Codigo, Operadora and Descricao and nothing else, so any other
            // member MotivoAjusteCartao may have keeps its default value. Adding a reason means
            // copying one of these lines with an unused three-digit Codigo and placing it so the
            // ascending order still holds.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "005", Operadora = "026", Descricao = "Compra" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "006", Operadora = "026", Descricao = "Reembolso (Crédito)" });
            // 007 and 009 are two separate cash-withdrawal reasons that differ only in their last
            // words ("no caixa" against "no ATM"), so a search on "Retirada em espécie" returns
            // both. 027 writes "retirada" in lower case and is found only by a case-insensitive
            // search.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "007", Operadora = "026", Descricao = "Retirada em espécie no caixa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "008", Operadora = "026", Descricao = "Transação única" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "009", Operadora = "026", Descricao = "Retirada em espécie no ATM" });
            // 014 follows 009 directly in the list, and 015 has no entry either, so the next code
            // after 014 is 016.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "014", Operadora = "026", Descricao = "Transf fundos pelo portador" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "016", Operadora = "026", Descricao = "Consulta de saldo" });
            // Cashback appears under several codes with different casing: "cashback" here,
            // "Cashback" at 035, 167, 168 and 731. An ordinal search for "cashback" finds only
            // 017; StringComparison.OrdinalIgnoreCase is needed to find all five.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "017", Operadora = "026", Descricao = "Compra com cashback" });
            // Codes 025 and 026 are distinct entries. Codigo "026" is the same string as the
            // Operadora value, so a lookup has to compare the right field.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "025", Operadora = "026", Descricao = "Renda de compras" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "026", Operadora = "026", Descricao = "Despesas de reembolso (créd)" });
            // Codes 005 to 009 each have a counterpart twenty codes higher whose text starts with
            // "Renda" or "Despesas": 005 "Compra" goes with 025, 006 with 026, 007 with 027, 008
            // with 028 and 009 with 029. No entry exists at 022 to 024, so the +20 rule covers
            // only these five.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "027", Operadora = "026", Descricao = "Renda de retirada em espécie" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "028", Operadora = "026", Descricao = "Renda de transação única" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "029", Operadora = "026", Descricao = "Renda de saque no ATM" });
            // 030 and 031 differ only by "em espécie"; both end in "pelo EC", as do several other
            // texts, so the words "pelo EC" alone do not pick out one reason.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "030", Operadora = "026", Descricao = "Depósito pelo EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "031", Operadora = "026", Descricao = "Depósito em espécie pelo EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "035", Operadora = "026", Descricao = "Pure Cashback" });
            // 040 is a late-payment fee kept apart from the interest entry at 304; both contain
            // the word "atraso", so a search on that word returns the two of them.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "040", Operadora = "026", Descricao = "Taxa por pgto em atraso" });
            // No entry lies between 040 and 060, and after 065 the next code is 076.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "060", Operadora = "026", Descricao = "Débito do estabelecimento" });
            // 065 names installments without a count, unlike the band codes from 106 and the
            // per-count codes from 461, so it cannot be reached from an installment number.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "065", Operadora = "026", Descricao = "Parcelamento da compra" });
            // 076 and 077 form a pair in which the even code carries "débito" and the odd code
            // "crédito", both lower case and accented. An ordinal search for "Debito", the
            // unaccented capitalized spelling used at 168 and elsewhere, does not find them.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "076", Operadora = "026", Descricao = "Reclassificação GL débito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "077", Operadora = "026", Descricao = "Reclassificação GL crédito" });
            // The 1xx codes include installment-count bands: 106 covers 2–3, 107 covers 4–6, 108
            // covers 7–12, 113 covers 13–18 and 114 covers 19–24. The bands do not overlap, and
            // the range jumps from 108 to 113.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "100", Operadora = "026", Descricao = "Bônus de bandeira crédito" });
            // Picking a band code from an installment count: 5 falls in 4–6 and gives 107, 12
            // gives 108, 13 gives 113 and 24 gives 114. A count of 1, or of 25 and above, has no
            // band code in 106–114, and 100 at the head of this group is not a band.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "106", Operadora = "026", Descricao = "Compra com 2 a 3 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "107", Operadora = "026", Descricao = "Compra com 4 a 6 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "108", Operadora = "026", Descricao = "Compra com 7 a 12 parcelas" });
            // 109 and 407 carry the identical text "Parcelado pelo emissor". A lookup from
            // description to code finds two entries, and building a dictionary keyed on Descricao,
            // for example with ToDictionary, throws on the second one.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "109", Operadora = "026", Descricao = "Parcelado pelo emissor" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "110", Operadora = "026", Descricao = "Reemb à conta do portador" });
            // 111 and 112 share the text up to the hyphen and differ only in the word after it, so
            // a prefix match on "Transação de fraude" returns both. 158 and 159 use the English
            // word "Fraud" and are not found by that prefix.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "111", Operadora = "026", Descricao = "Transação de fraude - Seguro" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "112", Operadora = "026", Descricao = "Transação de fraude - Baixa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "113", Operadora = "026", Descricao = "Compra com 13 a 18 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "114", Operadora = "026", Descricao = "Compra com 19 a 24 parcelas" });
            // 115 closes the 1xx group; the next entry is 140, so 116 to 139 have none.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "115", Operadora = "026", Descricao = "Pagamento de Fatura" });
            // Codes 140 to 161 run in credit/debit pairs, with the even code marked CR and the
            // next odd code marked DR. For example, 140 is "Base Cash CR" and 141 is "Base Cash
            // DR".
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "140", Operadora = "026", Descricao = "AISA Charge Base Cash CR" });
            // Within 140–151 the text changes at three rates: the first word stays the same for
            // four codes (140–143, 144–147, 148–151), "Base" and "Enh" alternate every two codes,
            // and the CR/DR suffix alternates every code. Worked example: 146 is the third code of
            // the 144 group, so it reads "Enh Cash CR", and 147 is its DR twin.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "141", Operadora = "026", Descricao = "AISA Charge Base Cash DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "142", Operadora = "026", Descricao = "AISA Charge Enh Cash CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "143", Operadora = "026", Descricao = "AISA Charge Enh Cash DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "144", Operadora = "026", Descricao = "IAF Charge Base Cash CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "145", Operadora = "026", Descricao = "IAF Charge Base Cash DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "146", Operadora = "026", Descricao = "IAF Charge Enh Cash CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "147", Operadora = "026", Descricao = "IAF Charge Enh Cash DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "148", Operadora = "026", Descricao = "IASF Charge Base Cash CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "149", Operadora = "026", Descricao = "IASF Charge Base Cash DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "150", Operadora = "026", Descricao = "IASF Charge Enh Cash CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "151", Operadora = "026", Descricao = "IASF Charge Enh Cash DR" });
            // 152–157 change the middle word from "Cash" to "Pur", and 154–157 add "CP" or "CNP"
            // before the suffix, so these six do not repeat the four-code grouping of 140–151.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "152", Operadora = "026", Descricao = "IAF Charge Base Pur CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "153", Operadora = "026", Descricao = "IAF Charge Base Pur DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "154", Operadora = "026", Descricao = "IAF Charge Enh Pur CP CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "155", Operadora = "026", Descricao = "IAF Charge Enh Pur CP DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "156", Operadora = "026", Descricao = "IAF Charge Enh Pur CNP CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "157", Operadora = "026", Descricao = "IAF Charge Enh Pur CNP DR" });
            // 158 and 159 carry no CR or DR mark; a rule that reads the sign from the last word of
            // the text gets "Payments" and "Out" here instead.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "158", Operadora = "026", Descricao = "Fraud On-Hold Payments" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "159", Operadora = "026", Descricao = "Fraud On-Hold Payment Out" });
            // 160 and 161 return to the CR/DR suffix, 160 CR and 161 DR. They write "Chrg" where
            // 156–157 write "Charge", so they do not match those codes by exact text.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "160", Operadora = "026", Descricao = "INC IAF CNP Chrg Enh Pur CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "161", Operadora = "026", Descricao = "INC IAF CNP Chrg Enh Pur DR" });
            // 162 stands alone. From 163 the sign is written in three ways: an English word at the
            // front (163 "Credit", 164 "Debit"), a CR/DR prefix (165, 166) and a Portuguese word
            // at the end (169 "Credito", 170 "Debito", 171, 172). Code that derives the sign from
            // Descricao has to accept all three forms.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "162", Operadora = "026", Descricao = "Equipamento Não Devolvido" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "163", Operadora = "026", Descricao = "Credit Link Pagto" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "164", Operadora = "026", Descricao = "Debit Link Pagto" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "165", Operadora = "026", Descricao = "CR Link de Pagto Anti Fraude" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "166", Operadora = "026", Descricao = "DR Link de Pagto Anti Fraude" });
            // 167 and 168 both mention cashback, but only 168 contains a sign word ("Debito"); 167
            // carries none.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "167", Operadora = "026", Descricao = "Pagamento de Cashback" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "168", Operadora = "026", Descricao = "Ajuste Debito Cashback" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "169", Operadora = "026", Descricao = "3DS Credito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "170", Operadora = "026", Descricao = "3DS Debito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "171", Operadora = "026", Descricao = "Conciliador Credito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "172", Operadora = "026", Descricao = "Conciliador Debito" });
            // From 173 to 188 the codes again come in pairs, but here the odd code is CR and the
            // next even code is DR (173 CR, 174 DR). The parity rule is the reverse of the 140–161
            // block, so sign cannot be inferred from whether a code is odd or even.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "173", Operadora = "026", Descricao = "CR Credito Recebido Ant" });
            // 173 and 174 differ in more than the prefix ("Credito Recebido" against "Debito Pagto
            // Maior"), so removing "CR " or "DR " does not turn one text into the other; their
            // pairing rests on code position only.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "174", Operadora = "026", Descricao = "DR Debito Pagto Maior Ant" });
            // 175–178 mark the sign with the words "Credito" and "Debito" at the end instead of a
            // CR/DR prefix, while keeping the odd-credit, even-debit order of this block.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "175", Operadora = "026", Descricao = "Split Cobr. Taxa Credito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "176", Operadora = "026", Descricao = "Split Cobr. Taxa Debito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "177", Operadora = "026", Descricao = "Split Ajuste Credito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "178", Operadora = "026", Descricao = "Split Ajuste Debito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "179", Operadora = "026", Descricao = "CR Contrato Nao Liquidado" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "180", Operadora = "026", Descricao = "DR Contrato Nao Liquidado" });
            // 181 and 182 name the sign twice, in the prefix and again in the second word
            // ("Credito", "Debito").
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "181", Operadora = "026", Descricao = "CR Credito Ajuste Antec" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "182", Operadora = "026", Descricao = "DR Debito Ajuste Antec" });
            // 183–186 are two CR/DR pairs that differ only in the brand word at the end; a search
            // on the shared "Comp. Desp. Bandeira" returns all four.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "183", Operadora = "026", Descricao = "CR Comp. Desp. Bandeira Visa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "184", Operadora = "026", Descricao = "DR Comp. Desp. Bandeira Visa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "185", Operadora = "026", Descricao = "CR Comp. Desp. Bandeira MC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "186", Operadora = "026", Descricao = "DR Comp. Desp. Bandeira MC" });
            // 187 and 188 are written in upper case after the prefix, unlike their neighbours, so
            // an ordinal comparison with a mixed-case text misses them.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "187", Operadora = "026", Descricao = "CR REC CONTA CORRENTE IF" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "188", Operadora = "026", Descricao = "DR REC CONTA CORRENTE IF" });
            // 189 closes the odd-CR run. The matching DR text, "DR Duplicidade Pagto", sits at
            // 411, not 190; 190 and 191 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "189", Operadora = "026", Descricao = "CR Duplicidade Pagto" });
            // 192 is a DR on its own. It writes "Debito Em Conta" with capital E and C while 350
            // writes "Debito em conta", so an ordinal match between them fails on case as well as
            // on the extra word "Por".
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "192", Operadora = "026", Descricao = "DR Por Debito Em Conta" });
            // 200 and 205 have the identical text "Pagamento pelo portador", so the description
            // does not tell them apart and a reverse lookup returns two codes.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "200", Operadora = "026", Descricao = "Pagamento pelo portador" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "201", Operadora = "026", Descricao = "Pgto por débito automático" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "202", Operadora = "026", Descricao = "Requisição de pagamento" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "203", Operadora = "026", Descricao = "Pgto por transf registrada" });
            // 204, 221 and 112 all contain "Baixa"; the word alone does not select one entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "204", Operadora = "026", Descricao = "Baixa dn" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "205", Operadora = "026", Descricao = "Pagamento pelo portador" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "206", Operadora = "026", Descricao = "Requisição pg por déb direto" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "207", Operadora = "026", Descricao = "Requisição pgto em papel" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "208", Operadora = "026", Descricao = "Req pgto de pedido de proc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "209", Operadora = "026", Descricao = "Req pgto de pedido bancário" });
            // After 209 the codes jump to 221 and then to 250, so 210–220 and 222–249 have no
            // entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "221", Operadora = "026", Descricao = "Baixa 80" });
            // 250–255 skip 253; 251 and 252 differ only in the last word, "manuais" against
            // "automáticas".
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "250", Operadora = "026", Descricao = "Pagamentos pelo EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "251", Operadora = "026", Descricao = "Antecipações manuais" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "252", Operadora = "026", Descricao = "Antecipações automáticas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "254", Operadora = "026", Descricao = "Taxa de crédito do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "255", Operadora = "026", Descricao = "Gratificação do EC" });
            // 270 and 271 begin with "Cobrança", as do 520 and 601, so that word alone selects
            // four entries.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "270", Operadora = "026", Descricao = "Cobrança do Estabelecimento" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "271", Operadora = "026", Descricao = "Cobrança de Pagamento do EC" });
            // 282 is an English text among Portuguese ones, and "On-Hold" also appears in 158, so
            // a search on it crosses two unrelated code ranges.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "279", Operadora = "026", Descricao = "Pagamento entre as contas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "280", Operadora = "026", Descricao = "Pagamento em espera" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "281", Operadora = "026", Descricao = "Pagamento regularizado esper" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "282", Operadora = "026", Descricao = "On-Hold Prepayments" });
            // The interest codes 303–305 have counterparts 57 codes higher marked "não realizado"
            // (303 → 360, 304 → 361, 305 → 362). The wording does not repeat exactly: 303 has
            // "Débito" capitalized where 360 has "débito", and 305 "Juros sobre juros" becomes 362
            // "Juro sobre juro", so pairing them by text needs more than adding a suffix.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "303", Operadora = "026", Descricao = "Juros de Débito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "304", Operadora = "026", Descricao = "Juros por atraso" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "305", Operadora = "026", Descricao = "Juros sobre juros" });
            // 312, a POS fee, follows the interest code 311 directly, so a numeric range such as
            // 303–312 does not select interest codes alone.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "311", Operadora = "026", Descricao = "Juros sobre Limite Excedido" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "312", Operadora = "026", Descricao = "Browser POS TEF" });
            // 350 contains both the "CR" prefix and the word "Debito", so a search for a single
            // sign word would count it as a credit and as a debit.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "350", Operadora = "026", Descricao = "CR Debito em conta" });
            // 352–357 are device and channel fees; 351 has no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "352", Operadora = "026", Descricao = "Taxa Mobile" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "353", Operadora = "026", Descricao = "Clover Mobile Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "354", Operadora = "026", Descricao = "Clover Mini Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "355", Operadora = "026", Descricao = "eCommerce SE Conecta" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "356", Operadora = "026", Descricao = "E-Comm IPG Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "357", Operadora = "026", Descricao = "POGO Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "360", Operadora = "026", Descricao = "Juros débito não realizado" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "361", Operadora = "026", Descricao = "Juros devido não realizado" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "362", Operadora = "026", Descricao = "Juro sobre juro não realizado" });
            // 367 and 569 share the phrase "POS Auto Credenc", with "Fee" after it in 367 and
            // "Taxa" before it in 569; a search on that phrase returns both.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "367", Operadora = "026", Descricao = "POS Auto Credenc Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "378", Operadora = "026", Descricao = "POS TEF Terc_Fee" });
            // The device name in 383 recurs in 396, 454, 588, 589, 598 and 599 with different
            // trailing words, and 396 writes "Pos" in mixed case, so a case-insensitive substring
            // search on the name returns seven codes.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "383", Operadora = "026", Descricao = "POS Link2500 3G" });
            // 384 and 385 differ only in "2G" and "3G".
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "384", Operadora = "026", Descricao = "Rental POS 2G Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "385", Operadora = "026", Descricao = "Rental POS 3G Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "386", Operadora = "026", Descricao = "Taxa POS do Futuro" });
            // Texts such as 389 and 390 contain "/", "_" and "-", others contain ">" (472) and
            // accented letters; every value is stored exactly as written, with no trimming or
            // normalization.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "389", Operadora = "026", Descricao = "Feiras/Eventos_Move" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "390", Operadora = "026", Descricao = "Feiras/Eventos_Link" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "391", Operadora = "026", Descricao = "App Hardwareless" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "392", Operadora = "026", Descricao = "POS Move5000 NCom Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "394", Operadora = "026", Descricao = "POS MOBY6500 Aluguel" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "395", Operadora = "026", Descricao = "POS MOBY6500 Tarifa Venda" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "396", Operadora = "026", Descricao = "Pos Link2500 2G Ncom Fee" });
            // 397 has 37 characters and 398 has 30, longer than nearly every other description, so
            // any fixed-width field that receives Descricao has to hold at least 37 characters.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "397", Operadora = "026", Descricao = "Move 5000 Mega Pop Credicard Comodato" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "398", Operadora = "026", Descricao = "Link 2500 2G Pop Credicard Fee" });
            // 399 "Link de Pagamento" shares words with 163–166 ("Link Pagto", "Link de Pagto")
            // but is a separate code, and none of these spellings matches another exactly.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "399", Operadora = "026", Descricao = "Link de Pagamento" });
            // The installment-fee codes here are not in band order: 406 is the 2–3 band and 400 is
            // the 4–6 band. They also carry their own bands, separate from the purchase bands at
            // 106–114.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "400", Operadora = "026", Descricao = "Taxa de parcelamento (4 a 6)" });
            // 401 sits inside 400–406 but is not an installment band, and neither is 402. Worked
            // example for the bands: 9 installments fall in 7–12 and give 403.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "401", Operadora = "026", Descricao = "Parcelamento pelo est" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "402", Operadora = "026", Descricao = "Taxa fidelidade" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "403", Operadora = "026", Descricao = "Taxa parcelamento (7 a 12)" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "404", Operadora = "026", Descricao = "Taxa parcelamento (13 a 18)" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "405", Operadora = "026", Descricao = "Taxa parcelamento (19 a 24)" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "406", Operadora = "026", Descricao = "Taxa de parcelamento (2 a 3)" });
            // 407 closes the group and repeats the text of 109, so the two codes are told apart
            // only by Codigo.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "407", Operadora = "026", Descricao = "Parcelado pelo emissor" });
            // Codes 408 onward mostly alternate CR/DR in pairs, such as 414/415 and 416/417. Some
            // codes in this block stand alone, such as 418, 424 and 426.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "408", Operadora = "026", Descricao = "Loss Operational" });
            // From 408 some sign words are English, as in "Debit" at 409 and 413 and "Credit" at
            // 412, while other entries keep the CR/DR prefix (411, 414) or name no sign at all
            // (408, 410).
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "409", Operadora = "026", Descricao = "Debit ReStatement" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "410", Operadora = "026", Descricao = "Loss System Issue" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "411", Operadora = "026", Descricao = "DR Duplicidade Pagto" });
            // 412 and 413 are a Credit/Debit pair; 812 and 813 form another pair around the same
            // word "MDR" with accented Portuguese sign words and a suffix, so a search on "MDR"
            // returns all four.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "412", Operadora = "026", Descricao = "Credit MDR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "413", Operadora = "026", Descricao = "Debit MDR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "414", Operadora = "026", Descricao = "CR Trans. nao Processada" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "415", Operadora = "026", Descricao = "DR Trans. nao Processada" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "416", Operadora = "026", Descricao = "CR Boleto" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "417", Operadora = "026", Descricao = "DR Boleto" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "418", Operadora = "026", Descricao = "Correcao Monetaria" });
            // 419 is a DR with no CR partner in the list.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "419", Operadora = "026", Descricao = "DR Cancelamento Maestro" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "420", Operadora = "026", Descricao = "Credit POS Rental" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "421", Operadora = "026", Descricao = "Debit POS Rental" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "422", Operadora = "026", Descricao = "CR EKKO" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "423", Operadora = "026", Descricao = "DR EKKO" });
            // 424 stands alone between the 422/423 pair and 425; from here 425, 426 and 429 also
            // have no partner, breaking the pair rhythm.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "424", Operadora = "026", Descricao = "Cancelamento Indevido" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "425", Operadora = "026", Descricao = "Debit Registration Rate" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "426", Operadora = "026", Descricao = "Estorno Taxa Antecipacao" });
            // 427 and 428 reverse the order used at 414/415: DR falls on the odd code and CR on
            // the even code.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "427", Operadora = "026", Descricao = "DR Retencao Judicial" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "428", Operadora = "026", Descricao = "CR Retencao Judicial" });
            // 429 is a debit with no credit counterpart; 431, another debit, shares "Rental" with
            // the 420/421 Credit/Debit pair but is not part of it.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "429", Operadora = "026", Descricao = "Debit Merchant Incentive" });
            // 430 and 450 both begin "Ajuste CFL"; 450 adds " - Exceção", so a StartsWith match on
            // 430's text returns both.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "430", Operadora = "026", Descricao = "Ajuste CFL" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "431", Operadora = "026", Descricao = "Debit Reversal Rental" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "432", Operadora = "026", Descricao = "Trx Cancellation Review" });
            // 433–446 return to CR on the odd code and DR on the next even code, seven pairs in a
            // row; 442 writes its DR text in English, so it does not mirror 441 word for word.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "433", Operadora = "026", Descricao = "CR PF/PJ" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "434", Operadora = "026", Descricao = "DR PF/PJ" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "435", Operadora = "026", Descricao = "CR Instal. Indevida POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "436", Operadora = "026", Descricao = "DR Instal. Indevida POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "437", Operadora = "026", Descricao = "CR Pagto Rejeitado Proc. OK" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "438", Operadora = "026", Descricao = "DR Pgto OK Proc Rejeitado" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "439", Operadora = "026", Descricao = "CR Ouvidoria" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "440", Operadora = "026", Descricao = "DR Ouvidoria" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "441", Operadora = "026", Descricao = "CR Liquid. entre Estab." });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "442", Operadora = "026", Descricao = "DR Settl Paymt betw Merch" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "443", Operadora = "026", Descricao = "CR Rejeicao Captura" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "444", Operadora = "026", Descricao = "DR Rejeicao Captura" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "445", Operadora = "026", Descricao = "CR Royalties/Taxas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "446", Operadora = "026", Descricao = "DR Royalties/Taxas" });
            // 447 is a CR without a DR partner, which shifts parity: in the 448/449 pair that
            // follows, CR falls on the even code.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "447", Operadora = "026", Descricao = "CR Devol. Antecipacao" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "448", Operadora = "026", Descricao = "CR Chargeback" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "449", Operadora = "026", Descricao = "DR Chargeback" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "450", Operadora = "026", Descricao = "Ajuste CFL - Exceção" });
            // 451–454 are standalone entries with no sign mark; 454 is one of the seven texts that
            // share the device name noted at 383.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "451", Operadora = "026", Descricao = "WhatsApp Pay" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "452", Operadora = "026", Descricao = "MP 15 - Gertec" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "453", Operadora = "026", Descricao = "MP 35 - Gertec" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "454", Operadora = "026", Descricao = "POS Link2500 4G" });
            // 455 and 456 are the last CR/DR pair before the installment tables, with CR on the
            // odd code.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "455", Operadora = "026", Descricao = "CR Negociacao Comercial" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "456", Operadora = "026", Descricao = "DR Negociacao Comercial" });
            // 460 is not part of the per-count run that starts at 461; 457 to 459 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "460", Operadora = "026", Descricao = "Excl pg por port não realiza" });
            // Codes 461 to 472 give one code per installment count: the code minus 459 equals the
            // count, so 461 is 2 installments and 471 is 12. Code 472 covers everything above 12.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "461", Operadora = "026", Descricao = "Compra com 02 parcelas" });
            // Worked example: 7 installments gives 459 + 7 = 466, "Compra com 07 parcelas". A
            // count of 1 gives 460, the unrelated entry above, so the formula holds only for
            // counts 2 to 12.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "462", Operadora = "026", Descricao = "Compra com 03 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "463", Operadora = "026", Descricao = "Compra com 04 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "464", Operadora = "026", Descricao = "Compra com 05 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "465", Operadora = "026", Descricao = "Compra com 06 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "466", Operadora = "026", Descricao = "Compra com 07 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "467", Operadora = "026", Descricao = "Compra com 08 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "468", Operadora = "026", Descricao = "Compra com 09 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "469", Operadora = "026", Descricao = "Compra com 10 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "470", Operadora = "026", Descricao = "Compra com 11 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "471", Operadora = "026", Descricao = "Compra com 12 parcelas" });
            // Counts above 12 have to be clamped before adding: 13 gives 472, but 14 gives 473,
            // which belongs to the next run. Taking Math.Min(count, 13) + 459 keeps every count of
            // 13 or more on 472.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "472", Operadora = "026", Descricao = "Compra com >12 parcelas" });
            // Codes 473 to 484 follow the same scheme for issuer-financed installments, with the
            // count equal to the code minus 471 (473 is 2 installments, 483 is 12). Code 484
            // covers everything above 12.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "473", Operadora = "026", Descricao = "Parcelado Emissor-02 parc" });
            // The same clamping applies here with 471. Worked example: 9 installments gives 471 +
            // 9 = 480, "Parcelado Emissor-09 parc"; a count of 1 gives 472, the ">12" entry of the
            // previous run.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "474", Operadora = "026", Descricao = "Parcelado Emissor-03 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "475", Operadora = "026", Descricao = "Parcelado Emissor-04 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "476", Operadora = "026", Descricao = "Parcelado Emissor-05 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "477", Operadora = "026", Descricao = "Parcelado Emissor-06 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "478", Operadora = "026", Descricao = "Parcelado Emissor-07 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "479", Operadora = "026", Descricao = "Parcelado Emissor-08 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "480", Operadora = "026", Descricao = "Parcelado Emissor-09 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "481", Operadora = "026", Descricao = "Parcelado Emissor-10 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "482", Operadora = "026", Descricao = "Parcelado Emissor-11 parc" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "483", Operadora = "026", Descricao = "Parcelado Emissor-12 parc" });
            // A count above 12 reaches 484 only after clamping; 471 + 14 = 485 is already
            // "Crediario 02 parcelas".
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "484", Operadora = "026", Descricao = "Parcelado Emissor >12 parc" });
            // Codes 485 to 496 repeat the pattern for "Crediario", with the count equal to the
            // code minus 483 (485 is 2 installments, 495 is 12). Code 496 covers everything above
            // 12.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "485", Operadora = "026", Descricao = "Crediario 02 parcelas" });
            // Worked example with offset 483: 4 installments gives 487, "Crediario 04 parcelas". A
            // count of 1 gives 484, the ">12" entry of the previous run, so counts below 2 have no
            // entry in any of the three runs.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "486", Operadora = "026", Descricao = "Crediario 03 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "487", Operadora = "026", Descricao = "Crediario 04 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "488", Operadora = "026", Descricao = "Crediario 05 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "489", Operadora = "026", Descricao = "Crediario 06 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "490", Operadora = "026", Descricao = "Crediario 07 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "491", Operadora = "026", Descricao = "Crediario 08 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "492", Operadora = "026", Descricao = "Crediario 09 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "493", Operadora = "026", Descricao = "Crediario 10 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "494", Operadora = "026", Descricao = "Crediario 11 parcelas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "495", Operadora = "026", Descricao = "Crediario 12 parcelas" });
            // 496 writes "> 12" with a space after the sign, unlike ">12" in 472 and 484, so a
            // search for ">12" misses it. Clamping at 13 lands here, since 483 + 14 = 497 has no
            // entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "496", Operadora = "026", Descricao = "Crediario > 12 parcelas" });
            // Codes 500–502 are DR and 503–505 are the matching CR entries, in the same order. So
            // code n pairs with n + 3 here.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "500", Operadora = "026", Descricao = "Transaction Process fee Dr" });
            // These texts end in "Dr" and "Cr" in mixed case, not "DR" and "CR", and 500 writes
            // "Process" while 503 writes "process", so swapping the suffix does not give an
            // ordinal match between the two.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "501", Operadora = "026", Descricao = "Operational Standards fee Dr" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "502", Operadora = "026", Descricao = "Cash Disbrsmnt Royalties Dr" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "503", Operadora = "026", Descricao = "Transaction process fee Cr" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "504", Operadora = "026", Descricao = "Operational Standards fee Cr" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "505", Operadora = "026", Descricao = "Cash Disbrsmnt Royalties Cr" });
            // 506 and 507 are device fees; 508 has no entry, and 509–569 are mostly fees starting
            // with "Taxa" or "Tx", though not all of them.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "506", Operadora = "026", Descricao = "POS-TEF Whitelabel" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "507", Operadora = "026", Descricao = "POS Movel Teclado Vi" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "509", Operadora = "026", Descricao = "Taxa do pacote de serviços" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "510", Operadora = "026", Descricao = "Taxa Ethernet POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "511", Operadora = "026", Descricao = "Taxa móvel GPRS POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "512", Operadora = "026", Descricao = "Taxa desktop POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "513", Operadora = "026", Descricao = "Taxa eth/desktop POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "514", Operadora = "026", Descricao = "Tx dktop/discada/ethGPRS POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "515", Operadora = "026", Descricao = "Taxa PINPAD" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "516", Operadora = "026", Descricao = "Taxa TEF discada" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "517", Operadora = "026", Descricao = "Taxa de arquivo em lote" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "518", Operadora = "026", Descricao = "Taxa manutenção POS 2 horas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "519", Operadora = "026", Descricao = "Taxa manutenção POS 4 horas" });
            // 520 "Cobrança de taxas Débito" sits inside the maintenance-fee run; the nearest
            // credit text, 601 "Cobrança de taxa crédito", differs in "taxas" against "taxa" and
            // in capital D against lower-case c.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "520", Operadora = "026", Descricao = "Cobrança de taxas Débito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "521", Operadora = "026", Descricao = "Taxa manutenção POS 24 horas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "522", Operadora = "026", Descricao = "Taxa manutenção POS 48 horas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "523", Operadora = "026", Descricao = "Taxa manutenção POS 72 horas" });
            // 524–526 carry levels 1 to 3, so level = code − 523; the same scheme appears at
            // 531–533 (code − 530), 540–542 (code − 539) and 543–545 (code − 542). "Nível" is
            // capitalized in 524–533 and lower case in 540–545.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "524", Operadora = "026", Descricao = "Tx atenção especial Nível 1" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "525", Operadora = "026", Descricao = "Tx atenção especial Nível 2" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "526", Operadora = "026", Descricao = "Tx atenção especial Nível 3" });
            // The daily statement fees follow the channel order printed, email, EDI, EDI recon at
            // 527 + i for i = 0 to 3, and the weekly fee of the same channel sits at 650 + 3i.
            // Worked example: EDI is i = 2, so its daily fee is 529 and its weekly, monthly and
            // bimonthly fees are 656, 657 and 658.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "527", Operadora = "026", Descricao = "Printed Statement Daily Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "528", Operadora = "026", Descricao = "Email Statement Daily Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "529", Operadora = "026", Descricao = "EDI Statement Daily Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "530", Operadora = "026", Descricao = "EDI Recon. State. Daily Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "531", Operadora = "026", Descricao = "Taxa cadeia forn Nível 1" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "532", Operadora = "026", Descricao = "Taxa cadeia forn Nível 2" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "533", Operadora = "026", Descricao = "Taxa cadeia forn Nível 3" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "534", Operadora = "026", Descricao = "Taxa Desktop GPRS POS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "535", Operadora = "026", Descricao = "Taxa de E-Commerce Gateway 1" });
            // 536 DR and 538 CR form a pair two codes apart, with an unrelated fee at 537 between
            // them, so the n / n + 1 pairing used elsewhere does not hold here.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "536", Operadora = "026", Descricao = "DR Recarga Celular" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "537", Operadora = "026", Descricao = "Taxa de associação" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "538", Operadora = "026", Descricao = "CR Recarga Celular" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "540", Operadora = "026", Descricao = "Abat por vol vendas nível 1" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "541", Operadora = "026", Descricao = "Abat por vol vendas nível 2" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "542", Operadora = "026", Descricao = "Abat por vol vendas nível 3" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "543", Operadora = "026", Descricao = "Abatimento de POS nível 1" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "544", Operadora = "026", Descricao = "Abatimento de POS nível 2" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "545", Operadora = "026", Descricao = "Abatimento de POS nível 3" });
            // 546 adds an 8-hour maintenance fee after 518, 519 and 521–523, so the hours do not
            // rise with the code: 518 is 2 hours, 521 is 24 hours and 546 is 8 hours.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "546", Operadora = "026", Descricao = "Taxa manutenção POS 8 horas" });
            // 547 ends this run; 548 to 557 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "547", Operadora = "026", Descricao = "GL summary dummy trn" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "558", Operadora = "026", Descricao = "Taxa dedicada TEF" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "559", Operadora = "026", Descricao = "Taxa de IP TEF" });
            // Gateway n sits at 558 + n for 560 to 563, while gateway 1 sits at 535 and 559 is not
            // a gateway, so the formula does not extend below 2.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "560", Operadora = "026", Descricao = "Taxa de E-Commerce Gateway 2" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "561", Operadora = "026", Descricao = "Taxa de E-Commerce Gateway 3" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "562", Operadora = "026", Descricao = "Taxa de E-Commerce Gateway 4" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "563", Operadora = "026", Descricao = "Taxa de E-Commerce Gateway 5" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "564", Operadora = "026", Descricao = "Taxa e-com de subadquirente" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "565", Operadora = "026", Descricao = "Taxa e-comm solução própria" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "566", Operadora = "026", Descricao = "Taxa POS Wifi" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "567", Operadora = "026", Descricao = "Taxa POS Wifi GPRS" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "568", Operadora = "026", Descricao = "Taxa POS Virtual" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "569", Operadora = "026", Descricao = "Taxa POS Auto Credenc" });
            // The ELO, Visa, MasterCard, CABAL, AMEX and Hipercard assessment-fee codes (571–580)
            // have refund counterparts in 581–584 and 590–596. These do not follow a fixed offset,
            // so each fee has to be matched to its refund by description, not by arithmetic.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "571", Operadora = "026", Descricao = "ELO Assessment Fee 0001" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "572", Operadora = "026", Descricao = "ELO Assessment Fee 0002" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "573", Operadora = "026", Descricao = "ELO Assessment Fee 0003" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "574", Operadora = "026", Descricao = "ELO Assessment Tax" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "575", Operadora = "026", Descricao = "ELO Assessment Tax Debito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "576", Operadora = "026", Descricao = "Assessment Fee - Visa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "577", Operadora = "026", Descricao = "Assessment Fee - MasterCard" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "578", Operadora = "026", Descricao = "Assessment Fee - CABAL" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "579", Operadora = "026", Descricao = "Assessment Fee - AMEX" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "580", Operadora = "026", Descricao = "Assessment Fee - Hipercard" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "581", Operadora = "026", Descricao = "Assessment Fee Refund - Visa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "582", Operadora = "026", Descricao = "Assessment Fee Refund - MC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "583", Operadora = "026", Descricao = "Assessment Fee Refund - CABAL" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "584", Operadora = "026", Descricao = "Assessment Fee Refund - AMEX" });
            // 585 and 587–589 are device fees placed among the refund codes; 586 has no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "585", Operadora = "026", Descricao = "POS MP5 Taxa" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "587", Operadora = "026", Descricao = "POS Move5000 Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "588", Operadora = "026", Descricao = "POS Link2500 2G Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "589", Operadora = "026", Descricao = "POS Link2500 3G Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "590", Operadora = "026", Descricao = "Assessment Fee Refund -Hiper" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "591", Operadora = "026", Descricao = "ELO Assess Fee 0001 Refund" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "592", Operadora = "026", Descricao = "ELO Assess Fee 0002 Refund" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "593", Operadora = "026", Descricao = "ELO Assess Fee 0003 Refund" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "594", Operadora = "026", Descricao = "ELO Assessment Tax Refund" });
            // 595 and 596 end in "CBK" and have no fee or refund counterpart at a fixed offset.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "595", Operadora = "026", Descricao = "ELO Assessment Tax CBK" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "596", Operadora = "026", Descricao = "ELO Assess Tax Refund CBK" });
            // 598 and 599 repeat the texts of 588 and 589 with "PR_ENTR" in place of "Fee", ten
            // codes on.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "598", Operadora = "026", Descricao = "POS Link2500 2G PR_ENTR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "599", Operadora = "026", Descricao = "POS Link2500 3G PR_ENTR" });
            // 601 stands alone; after it only 612 and 613 appear before 650.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "601", Operadora = "026", Descricao = "Cobrança de taxa crédito" });
            // 612 and 613 put DR on the even code and CR on the odd one, opposite to 455 and 456,
            // and write the sign as a suffix.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "612", Operadora = "026", Descricao = "IOI Fees DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "613", Operadora = "026", Descricao = "IOI Fees CR" });
            // Statement fees in 650–661 come in groups of three for each delivery channel, in the
            // order weekly, monthly, bimonthly. The daily variants sit separately, at 527–530.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "650", Operadora = "026", Descricao = "Printed Statement Weekly Fee" });
            // The texts shorten "Statement" to "State." in 651, 652, 655 and 659–661, so a search
            // on "Statement" misses six of these twelve codes and also 530.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "651", Operadora = "026", Descricao = "Printed State. Monthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "652", Operadora = "026", Descricao = "Printed State. BiMonth. Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "653", Operadora = "026", Descricao = "Email Statement Weekly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "654", Operadora = "026", Descricao = "Email Statement Monthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "655", Operadora = "026", Descricao = "Email State. BiMonthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "656", Operadora = "026", Descricao = "EDI Statement Weekly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "657", Operadora = "026", Descricao = "EDI Statement Monthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "658", Operadora = "026", Descricao = "EDI Statement BiMonthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "659", Operadora = "026", Descricao = "EDI Recon State. Weekly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "660", Operadora = "026", Descricao = "EDI Recon State. Monthly Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "661", Operadora = "026", Descricao = "EDI Recon State.BiMonth. Fee" });
            // 662–664 are the last fees before the 7xx block; 665 to 699 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "662", Operadora = "026", Descricao = "Clover Mobile Printer Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "663", Operadora = "026", Descricao = "Clover Mobile Dock Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "664", Operadora = "026", Descricao = "Clover Mobile Holster Fee" });
            // In the 7xx block, descriptions ending in "Dom" and "Int" split a base code into
            // domestic and international variants. For example, 700 splits into 707 and 708, and
            // 720 splits into 727 and 728.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "700", Operadora = "026", Descricao = "Compra In/Out - Todas" });
            // 701 and 702 are commissions and 703 and 704 their "Estorno" entries in the same
            // order, so each sits two codes after its commission (701 → 703, 702 → 704).
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "701", Operadora = "026", Descricao = "Comissão do estabelecimento" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "702", Operadora = "026", Descricao = "Comissão do adquirente" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "703", Operadora = "026", Descricao = "Estorno da comissão do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "704", Operadora = "026", Descricao = "Estorno da comissão do adq" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "705", Operadora = "026", Descricao = "Nova comissão do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "706", Operadora = "026", Descricao = "Reserva do estabelecimento" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "707", Operadora = "026", Descricao = "Todas Compras In/Out - Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "708", Operadora = "026", Descricao = "Todas Compras In/Out - Int" });
            // 709 and 706 share only the words "reserva do", with a capital R in 706, so they are
            // linked by wording and not by any offset.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "709", Operadora = "026", Descricao = "Liquidação de reserva do EC" });
            // 710 and 711 are English texts, 711 fully upper case, beside the Portuguese
            // commission texts at 701 and 702; an ordinal search for "Comm" misses 711.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "710", Operadora = "026", Descricao = "Merch Comm Credit" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "711", Operadora = "026", Descricao = "ACQ COMM CREDIT" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "712", Operadora = "026", Descricao = "Reembolso taxa do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "713", Operadora = "026", Descricao = "Liquidação recup tx do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "714", Operadora = "026", Descricao = "Taxa reembolso est - Todas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "720", Operadora = "026", Descricao = "Ant espécie In/Out - Todas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "727", Operadora = "026", Descricao = "Ant espéc In/Out-Todas-Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "728", Operadora = "026", Descricao = "Ant espéc In/Out-Todas-Int" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "730", Operadora = "026", Descricao = "Reembolso In/Out - Todos" });
            // 731 has no Dom/Int split, and 732 to 736 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "731", Operadora = "026", Descricao = "Cashback In/Out" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "737", Operadora = "026", Descricao = "Reemb In/Out - Todos - Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "738", Operadora = "026", Descricao = "Reemb In/Out - Todos - Int" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "740", Operadora = "026", Descricao = "Taxa compensação In/Out" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "741", Operadora = "026", Descricao = "Taxa In/Out por fax" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "742", Operadora = "026", Descricao = "Tx compensação In/Out - Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "743", Operadora = "026", Descricao = "Tx compensação In/Out - Int" });
            // 750 adds a "CFT" variant of the 740 fee ten codes after the base; 744 to 749 have no
            // entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "750", Operadora = "026", Descricao = "Tx compensação In/Out - CFT" });
            // 757 is written in Portuguese ("II Compras - Todas - Dom") while its international
            // twin 758 is English ("II Purchase-All-Int") with no spaces round the hyphens; 777
            // and 778 are both English.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "757", Operadora = "026", Descricao = "II Compras - Todas - Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "758", Operadora = "026", Descricao = "II Purchase-All-Int" });
            // 759 and 761 are the DR entries of a Single/Multi pair whose CR entries are 762 and
            // 763; 760 has no entry, so the DR-to-CR offset is 3 for Single and 2 for Multi.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "759", Operadora = "026", Descricao = "Visa IAF Single DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "761", Operadora = "026", Descricao = "Visa IAF Multi DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "762", Operadora = "026", Descricao = "Visa IAF Single CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "763", Operadora = "026", Descricao = "Visa IAF Multi CR" });
            // 764 and 765 put DR on the even code and CR on the odd one.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "764", Operadora = "026", Descricao = "Visa CBSA Fee DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "765", Operadora = "026", Descricao = "Visa CBSA Fee CR" });
            // 767 DR and 770 CR are three codes apart; 768, a separate text "II Crédito", lies
            // between them and 769 has no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "767", Operadora = "026", Descricao = "Visa AISA Enh Pur DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "768", Operadora = "026", Descricao = "II Crédito" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "770", Operadora = "026", Descricao = "Visa AISA Enh Pur CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "777", Operadora = "026", Descricao = "II Cash Adv-All-Dom" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "778", Operadora = "026", Descricao = "II Cash Adv-All-Int" });
            // 780–783 list both DR entries first and then both CR entries, so each DR pairs with
            // the code two higher (780 → 782, 781 → 783).
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "780", Operadora = "026", Descricao = "AISA Mult Base Pur DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "781", Operadora = "026", Descricao = "AISA Mult Enh Pur DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "782", Operadora = "026", Descricao = "AISA Mult Base Pur CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "783", Operadora = "026", Descricao = "AISA Mult Enh Pur CR" });
            // 784 and 785 are a DR/CR pair with DR on the even code; both texts end in a full stop
            // after the sign.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "784", Operadora = "026", Descricao = "Acq. Service Fee DR." });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "785", Operadora = "026", Descricao = "Acq. Service Fee CR." });
            // 788 and 789 are purchase and refund fees with no sign mark; 786 and 787 have no
            // entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "788", Operadora = "026", Descricao = "Acq Settl Purch Int Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "789", Operadora = "026", Descricao = "Acq Settl Refund Int Fee" });
            // 797 and 798 have the identical text "Tx dom em espécie liq adq", so only Codigo
            // tells them apart and the Descricao shown for either is the same.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "797", Operadora = "026", Descricao = "Tx dom em espécie liq adq" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "798", Operadora = "026", Descricao = "Tx dom em espécie liq adq" });
            // 800, 801 and 803 are commission texts, 803 in English; 802, a POS fee, lies between
            // them and 804 has no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "800", Operadora = "026", Descricao = "Comissão de compra do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "801", Operadora = "026", Descricao = "Comissão de reembolso do EC" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "802", Operadora = "026", Descricao = "Taxa POS Web" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "803", Operadora = "026", Descricao = "Merch Refund Rev Comm" });
            // 805 and 808 stand alone; 806, 807 and 809–811 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "805", Operadora = "026", Descricao = "WhiteLabel_Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "808", Operadora = "026", Descricao = "Campanhas" });
            // 812 and 813 write the sign as an accented Portuguese word at the front; an ordinal
            // search for "Credito" without the accent misses 812.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "812", Operadora = "026", Descricao = "Crédito MDR - Social" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "813", Operadora = "026", Descricao = "Débito MDR - Social" });
            // 844 is a single debit entry with no credit partner; 814 to 843 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "844", Operadora = "026", Descricao = "Interchange Fee Debit" });
            // 850–853 list both CR entries first and then both DR entries, the reverse of 780–783,
            // so each CR pairs with the code two higher (850 → 852, 851 → 853).
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "850", Operadora = "026", Descricao = "MC PWCB Fee CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "851", Operadora = "026", Descricao = "MC PCB Fee CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "852", Operadora = "026", Descricao = "MC PWCB Fee DR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "853", Operadora = "026", Descricao = "MC PCB Fee DR" });
            // 900 is mixed case and 901 fully upper case with accents, so the two do not match
            // each other's wording in an ordinal search.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "900", Operadora = "026", Descricao = "Trans déb da conta contábil" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "901", Operadora = "026", Descricao = "CRÉD DIVERSOS CONTA CONTÁBIL" });
            // 950 "débito" and 951 "crédito" put the debit on the even code; 956 and 957 below do
            // the same with DR and CR.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "950", Operadora = "026", Descricao = "Transações débito diversas" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "951", Operadora = "026", Descricao = "Transações crédito diversas" });
            // 952 stands alone among the miscellaneous codes; 953 to 955 have no entry.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "952", Operadora = "026", Descricao = "POS Crefisinha Fee" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "956", Operadora = "026", Descricao = "Misc DR - Lockin" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "957", Operadora = "026", Descricao = "Misc CR - Lockin" });
            // 997, 998 and 999 are ordinary entries in the list; nothing in this method gives them
            // different treatment from any other code.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "997", Operadora = "026", Descricao = "ALL CR" });
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "998", Operadora = "026", Descricao = "ALL DR" });
            // 999 is the highest code and the last entry. Every Codigo has exactly three
            // characters, so a longer value, or one with surrounding spaces, matches nothing until
            // it is trimmed to three digits.
            motivosDeAjuste.Add(new MotivoAjusteCartao { Codigo = "999", Operadora = "026", Descricao = "Todos" });
            // The list always has the same fixed content and is never empty. Duplicate
            // descriptions are returned as they stand, without merging.
            return motivosDeAjuste;
        }
    }
}
