/*
 * Holds a fixed reference table of financial institutions and offers two lookups over it, one by
 * three-digit bank number and one by eight-digit clearing-system code. ObterBancosIspbs builds the
 * whole table as a new list on each call. ObterPor and ObterPorIspb each call it and then scan the
 * result with LINQ, so no state is kept between calls and no setup order is needed. Both lookups
 * compare strings exactly and return null when nothing matches. Only ObterPorIspb reorders its
 * candidates, so that the entry with bank number "000" loses to any other entry with the same
 * clearing-system code.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Bancos
{
    /// <summary>
    /// One institution from the reference table. Every entry in the table stores its codes as
    /// fixed-width strings of digits with leading zeros. Matching on them is plain string equality,
    /// so callers must pass the same padded form.
    /// </summary>
    public class BancoIspb
    {
        /// <summary>
        /// Eight-digit clearing-system code kept as a string so leading zeros survive, for example
        /// "00360305". Two table entries share "00000000", so this value is not unique across the
        /// table.
        /// </summary>
        public string CodigoIspb { get; set; }
        /// <summary>
        /// Three-digit bank number kept as a string with leading zeros, for example "001" or "033".
        /// Each entry in the table has a different value here.
        /// </summary>
        public string Codigo { get; set; }
        /// <summary>
        /// Every entry in the table sets this to "BR", including institutions whose names refer to
        /// other countries.
        /// </summary>
        public string Pais { get; set; }
        /// <summary>
        /// Display name as written in the table, in upper case with abbreviations and, in some
        /// entries, accented letters. Neither lookup reads it, so changing a name never changes
        /// which entry a code returns.
        /// </summary>
        public string Nome { get; set; }


        /// <summary>
        /// Filters by exact clearing-system code, then sorts the matches by whether the bank number
        /// is "000". The key is a bool and false sorts before true. OrderBy is stable, so non-"000"
        /// entries keep their table order ahead of the "000" entry. Example: "00000000" matches
        /// bank numbers "000" and "001", with keys true and false, so "001" comes out first. With
        /// no match, FirstOrDefault returns null. That includes a null argument and an unpadded one
        /// such as "360305".
        /// </summary>
        public static BancoIspb ObterPorIspb(string codigoIspb)
        {
            // The table is rebuilt on every call, so each lookup allocates the full list and then
            // scans it in order. The returned object is a fresh instance each time. Changing its
            // properties does not affect later lookups.
            return ObterBancosIspbs().Where(x => x.CodigoIspb == codigoIspb).OrderBy(x => x.Codigo == "000").FirstOrDefault();
        }
        /// <summary>
        /// Finds the entry whose three-digit bank number equals the argument exactly. "1" and "01"
        /// return null, and only "001" matches. Bank numbers in the table do not repeat, so at most
        /// one entry can match. Returns null for an unknown number or a null argument.
        /// </summary>
        public static BancoIspb ObterPor(string codigo)
        {
            // Also builds the whole table anew before the linear search. Callers doing many
            // lookups in a loop pay that cost each time.
            return ObterBancosIspbs().FirstOrDefault(x => x.Codigo == codigo);
        }

        /// <summary>
        /// Builds and returns a new, independent list on every call. Callers may add to, remove
        /// from or edit the result freely without touching what other callers receive. Entries are
        /// in ascending order of bank number. That order decides which entry a first-match lookup
        /// returns when a code repeats. Keep any new entry with a repeated clearing-system code
        /// below the one that should win.
        /// </summary>
        public static List<BancoIspb> ObterBancosIspbs()
        {
            // Local list filled in insertion order. The lookups depend on this order because they
            // take the first match.
            var lista = new List<BancoIspb>();

            // Entry with bank number "000", meaning all banks. It comes first, but ObterPorIspb
            // ranks it after any other entry sharing its clearing-system code, so a lookup by the
            // all-zero code lands on the next entry instead.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00000000",
                Pais = "BR",
                Codigo = "000",
                Nome = "Todos os Bancos"
            });

            // Bank number "001". It shares the all-zero clearing-system code with the entry above.
            // ObterPorIspb returns it for that code, and ObterPor("001") reaches it as well.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00000000",
                Pais = "BR",
                Codigo = "001",
                Nome = "BCO DO BRASIL S.A."
            });

            // No entry has bank number "002", so ObterPor("002") returns null even though "001"
            // and "003" both exist.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04902979",
                Pais = "BR",
                Codigo = "003",
                Nome = "BCO DA AMAZONIA S.A."
            });

            // ObterPor("004") returns this entry. "4" and "04" return null because string ==
            // compares ordinally, with no padding or parsing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07237373",
                Pais = "BR",
                Codigo = "004",
                Nome = "BCO DO NORDESTE DO BRASIL S.A."
            });

            // Bank numbers "005" and "006" are absent, so lookups for them fall through to null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33657248",
                Pais = "BR",
                Codigo = "007",
                Nome = "BNDES"
            });

            // "008" and "009" have no entry, so the next bank number after "007" is this "010".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "81723108",
                Pais = "BR",
                Codigo = "010",
                Nome = "CREDICOAMO"
            });

            // The clearing-system code starts with a nonzero digit, so it matches as long as all
            // eight digits are given exactly.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61809182",
                Pais = "BR",
                Codigo = "011",
                Nome = "C.SUISSE HEDGING-GRIFFO CV S/A"
            });

            // ObterPorIspb("04866275") matches here. The form "4866275", as produced from a parsed
            // integer, does not, because the leading zero is gone.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04866275",
                Pais = "BR",
                Codigo = "012",
                Nome = "BANCO INBURSA"
            });

            // "013" is missing from the table, so ObterPor("013") returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09274232",
                Pais = "BR",
                Codigo = "014",
                Nome = "STATE STREET BR S.A. BCO COMERCIAL"
            });

            // The leading zero of "02819125" is part of the stored string, so the seven-character
            // "2819125" never matches.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02819125",
                Pais = "BR",
                Codigo = "015",
                Nome = "UBS BRASIL CCTVM S.A."
            });

            // Nome holds an accented capital letter. It is stored as written and plays no part in
            // either lookup.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04715685",
                Pais = "BR",
                Codigo = "016",
                Nome = "CCM DESP TRÂNS SC E RS"
            });

            // ObterPor("017") returns this entry. Two separate lookups of "017" give two different
            // objects, because each builds its own list.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "42272526",
                Pais = "BR",
                Codigo = "017",
                Nome = "BNY MELLON BCO S.A."
            });

            // No trimming happens before comparison, so " 018" or "018 " with a space miss this
            // entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "57839805",
                Pais = "BR",
                Codigo = "018",
                Nome = "BCO TRICURY S.A."
            });

            // "019" and "020" have no entries, and this "021" follows "018" directly.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "28127603",
                Pais = "BR",
                Codigo = "021",
                Nome = "BCO BANESTES S.A."
            });

            // "022" and "023" are absent, so the next bank number after "021" is this "024".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10866788",
                Pais = "BR",
                Codigo = "024",
                Nome = "BCO BANDEPE S.A."
            });

            // Clearing-system code "03323840" needs its leading zero. PadLeft(8, '0') on "3323840"
            // restores it before lookup.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03323840",
                Pais = "BR",
                Codigo = "025",
                Nome = "BCO ALFA S.A."
            });

            // Numbers "026" to "028" are absent from the table, three lookups that return null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33885724",
                Pais = "BR",
                Codigo = "029",
                Nome = "BANCO ITAÚ CONSIGNADO S.A."
            });

            // "030" to "032" have no entries. ObterPor("33") returns null, and only "033" finds
            // this one.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "90400888",
                Pais = "BR",
                Codigo = "033",
                Nome = "BCO SANTANDER (BRASIL) S.A."
            });

            // Code "06271464" keeps its leading zero. Bank numbers "034" and "035" are not in the
            // table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "06271464",
                Pais = "BR",
                Codigo = "036",
                Nome = "BCO BBI S.A."
            });

            // Both codes of this entry begin with zero: bank number "037" and clearing-system code
            // "04913711". Both must be passed with that zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04913711",
                Pais = "BR",
                Codigo = "037",
                Nome = "BCO DO EST. DO PA S.A."
            });

            // "038" and "039" are missing, so this "040" follows "037".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03609817",
                Pais = "BR",
                Codigo = "040",
                Nome = "BCO CARGILL S.A."
            });

            // ObterPor("041") returns this entry. Because the list is rebuilt, editing the
            // returned Nome leaves the next call unaffected.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "92702067",
                Pais = "BR",
                Codigo = "041",
                Nome = "BCO DO ESTADO DO RS S.A."
            });

            // "042" to "046" have no entries, a gap of five bank numbers.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13009717",
                Pais = "BR",
                Codigo = "047",
                Nome = "BCO DO EST. DE SE S.A."
            });
            // Numbers "048" through "059" are absent, so this entry comes twelve numbers after
            // "047".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04913129",
                Pais = "BR",
                Codigo = "060",
                Nome = "CONFIDENCE CC S.A."
            });

            // "061" is missing, so ObterPor("061") returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03012230",
                Pais = "BR",
                Codigo = "062",
                Nome = "HIPERCARD BM S.A."
            });

            // Code "04184779" begins with zero and must be passed with it to match.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04184779",
                Pais = "BR",
                Codigo = "063",
                Nome = "BANCO BRADESCARD"
            });

            // ObterPorIspb compares the full string, so "4332281" misses while "04332281" matches
            // this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04332281",
                Pais = "BR",
                Codigo = "064",
                Nome = "GOLDMAN SACHS DO BRASIL BM S.A"
            });

            // The clearing-system code begins with a nonzero digit, so only exact digit equality
            // matters for it.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "48795256",
                Pais = "BR",
                Codigo = "065",
                Nome = "BCO ANDBANK S.A."
            });

            // "02801938" carries one leading zero that callers must keep.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02801938",
                Pais = "BR",
                Codigo = "066",
                Nome = "BCO MORGAN STANLEY S.A."
            });

            // "067" and "068" are absent from the table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61033106",
                Pais = "BR",
                Codigo = "069",
                Nome = "BCO CREFISA S.A."
            });

            // The clearing-system code here has leading zeros that matter. Matching needs the full
            // eight characters, "00000208".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00000208",
                Pais = "BR",
                Codigo = "070",
                Nome = "BRB - BCO DE BRASILIA S.A."
            });

            // Numbers "071" to "073" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03017677",
                Pais = "BR",
                Codigo = "074",
                Nome = "BCO. J.SAFRA S.A."
            });

            // Code "03532415" has a leading zero. ObterPor("075") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03532415",
                Pais = "BR",
                Codigo = "075",
                Nome = "BCO ABN AMRO S.A."
            });

            // "07656500" is stored as text, so both its leading zero and its trailing zeros are
            // part of the match.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07656500",
                Pais = "BR",
                Codigo = "076",
                Nome = "BCO KDB BRASIL S.A."
            });

            // Another clearing-system code starting with zeros, "00416968". An unpadded value from
            // a parsed number will not match it.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00416968",
                Pais = "BR",
                Codigo = "077",
                Nome = "BANCO INTER"
            });

            // ObterPor("078") returns this entry, while "78" does not.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "34111187",
                Pais = "BR",
                Codigo = "078",
                Nome = "HAITONG BI DO BRASIL S.A."
            });

            // An integer parse of "09516419" gives 9516419, whose text form no longer matches this
            // entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09516419",
                Pais = "BR",
                Codigo = "079",
                Nome = "BCO ORIGINAL DO AGRO S/A"
            });

            // ObterPor("80") returns null. Only the three-character "080" matches.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "73622748",
                Pais = "BR",
                Codigo = "080",
                Nome = "B&T CC LTDA."
            });

            // The clearing-system code starts with "1" and already has eight characters, so it
            // matches as read.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10264663",
                Pais = "BR",
                Codigo = "081",
                Nome = "BANCOSEGURO S.A."
            });

            // "07679404" keeps a leading zero that an unpadded caller would lose.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07679404",
                Pais = "BR",
                Codigo = "082",
                Nome = "BANCO TOPÁZIO S.A."
            });

            // Bank numbers do not repeat in the table, so ObterPor("083") can return this entry
            // and no other.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10690848",
                Pais = "BR",
                Codigo = "083",
                Nome = "BCO DA CHINA BRASIL S.A."
            });

            // Nome contains an accented letter, and neither lookup compares it.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02398976",
                Pais = "BR",
                Codigo = "084",
                Nome = "UNIPRIME NORTE DO PARANÁ - CC"
            });

            // "05463212" has a leading zero and needs the full eight characters.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "05463212",
                Pais = "BR",
                Codigo = "085",
                Nome = "COOP CENTRAL AILOS"
            });

            // "086" and "087" are absent, so this entry follows "085".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11476673",
                Pais = "BR",
                Codigo = "088",
                Nome = "BANCO RANDON S.A."
            });

            // ObterPor("089") returns this entry. Its clearing-system code needs no padding.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62109566",
                Pais = "BR",
                Codigo = "089",
                Nome = "CREDISAN CC"
            });

            // "090" is missing, so its lookup returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01634601",
                Pais = "BR",
                Codigo = "091",
                Nome = "CCCM UNICRED CENTRAL RS"
            });

            // The clearing-system code starts with "1", so it matches exactly as given in eight
            // digits.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "12865507",
                Pais = "BR",
                Codigo = "092",
                Nome = "BRK S.A. CFI"
            });

            // "07945233" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07945233",
                Pais = "BR",
                Codigo = "093",
                Nome = "POLOCRED SCMEPP LTDA."
            });

            // ObterPor("094") returns this entry. "94" returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11758741",
                Pais = "BR",
                Codigo = "094",
                Nome = "BANCO FINAXIS"
            });

            // Nome has an accented letter, stored as written.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11703662",
                Pais = "BR",
                Codigo = "095",
                Nome = "TRAVELEX BANCO DE CÂMBIO S.A."
            });

            // "00997185" has two leading zeros. The integer 997185 prints as "997185", and
            // PadLeft(8, '0') turns it back into "00997185".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00997185",
                Pais = "BR",
                Codigo = "096",
                Nome = "BCO B3 S.A."
            });

            // "04632856" has one leading zero. This is among the longer names, and no lookup reads
            // it.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04632856",
                Pais = "BR",
                Codigo = "097",
                Nome = "CREDISIS CENTRAL DE COOPERATIVAS DE CRÉDITO LTDA."
            });

            // ObterPor("098") returns this entry. Nome contains an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "78157146",
                Pais = "BR",
                Codigo = "098",
                Nome = "CREDIALIANÇA CCR"
            });

            // "03046391" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03046391",
                Pais = "BR",
                Codigo = "099",
                Nome = "UNIPRIME CENTRAL CCC LTDA."
            });

            // The first bank number without a leading zero. Every earlier one is padded, and
            // string order matches numeric order only because all of them have three characters.
            // Its clearing-system code "00806535" has two leading zeros.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00806535",
                Pais = "BR",
                Codigo = "100",
                Nome = "PLANNER CV S.A."
            });

            // ObterPor("101") returns this entry. Its clearing-system code starts with a nonzero
            // digit.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62287735",
                Pais = "BR",
                Codigo = "101",
                Nome = "RENASCENCA DTVM LTDA"
            });

            // "02332886" needs its leading zero. "103" is absent from the table, so the next entry
            // after this one is "104".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02332886",
                Pais = "BR",
                Codigo = "102",
                Nome = "XP INVESTIMENTOS CCTVM S/A"
            });

            // Bank number "104" with clearing-system code "00360305". Both codes must be given in
            // padded string form to be found.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00360305",
                Pais = "BR",
                Codigo = "104",
                Nome = "CAIXA ECONOMICA FEDERAL"
            });

            // This "105" follows "104" directly. "07652226" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07652226",
                Pais = "BR",
                Codigo = "105",
                Nome = "LECCA CFI S.A."
            });

            // "106" is missing, so ObterPor("106") returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "15114366",
                Pais = "BR",
                Codigo = "107",
                Nome = "BCO BOCOM BBM S.A."
            });

            // "01800019" has a leading zero. "109" and "110" come after this entry as gaps.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01800019",
                Pais = "BR",
                Codigo = "108",
                Nome = "PORTOCRED S.A. - CFI"
            });

            // "109" and "110" have no entries, so this "111" follows "108".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "36113876",
                Pais = "BR",
                Codigo = "111",
                Nome = "OLIVEIRA TRUST DTVM S.A."
            });

            // "112" is absent from the table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61723847",
                Pais = "BR",
                Codigo = "113",
                Nome = "MAGLIANO S.A. CCVM"
            });

            // "05790149" has a leading zero. The long, accented Nome is never compared.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "05790149",
                Pais = "BR",
                Codigo = "114",
                Nome = "CENTRAL COOPERATIVA DE CRÉDITO NO ESTADO DO ESPÍRITO SANTO"
            });

            // "115" and "116" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "92856905",
                Pais = "BR",
                Codigo = "117",
                Nome = "ADVANCED CC LTDA"
            });

            // "118" is missing, so this "119" follows "117".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13720915",
                Pais = "BR",
                Codigo = "119",
                Nome = "BCO WESTERN UNION"
            });

            // ObterPor("120") returns this entry. "120" and "0120" differ as strings, so only the
            // first matches.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33603457",
                Pais = "BR",
                Codigo = "120",
                Nome = "BCO RODOBENS S.A."
            });

            // ObterPor("121") returns this entry, a fresh object on each call.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10664513",
                Pais = "BR",
                Codigo = "121",
                Nome = "BCO AGIBANK S.A."
            });

            // Both codes start with nonzero digits, so exact equality is the only requirement.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33147315",
                Pais = "BR",
                Codigo = "122",
                Nome = "BCO BRADESCO BERJ S.A."
            });

            // "123" is absent from the table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "15357060",
                Pais = "BR",
                Codigo = "124",
                Nome = "BCO WOORI BANK DO BRASIL S.A."
            });

            // ObterPor("125") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "45246410",
                Pais = "BR",
                Codigo = "125",
                Nome = "PLURAL BCO BM"
            });

            // Its clearing-system code begins with "1" and matches as given.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13220493",
                Pais = "BR",
                Codigo = "126",
                Nome = "BR PARTNERS BI"
            });

            // "09512542" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09512542",
                Pais = "BR",
                Codigo = "127",
                Nome = "CODEPE CVC S.A."
            });

            // Nome has an accented letter, stored as written.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "19307785",
                Pais = "BR",
                Codigo = "128",
                Nome = "MS BANK S.A. BCO DE CÂMBIO"
            });

            // ObterPor("129") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "18520834",
                Pais = "BR",
                Codigo = "129",
                Nome = "UBS BRASIL BI S.A."
            });

            // "09313766" has a leading zero that an integer parse would drop.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09313766",
                Pais = "BR",
                Codigo = "130",
                Nome = "CARUANA SCFI"
            });

            // ObterPor("131") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61747085",
                Pais = "BR",
                Codigo = "131",
                Nome = "TULLETT PREBON BRASIL CVC LTDA"
            });

            // The clearing-system code starts with "1", so no padding is involved.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17453575",
                Pais = "BR",
                Codigo = "132",
                Nome = "ICBC DO BRASIL BM S.A."
            });

            // Nome contains accented letters, and no lookup reads them.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10398952",
                Pais = "BR",
                Codigo = "133",
                Nome = "CRESOL CONFEDERAÇÃO"
            });

            // ObterPor("134") returns this entry. "135" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33862244",
                Pais = "BR",
                Codigo = "134",
                Nome = "BGC LIQUIDEZ DTVM LTDA"
            });

            // "135" is missing before this "136". "00315557" has two leading zeros, so "315557"
            // must be padded to match.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00315557",
                Pais = "BR",
                Codigo = "136",
                Nome = "CONF NAC COOP CENTRAIS UNICRED"
            });

            // "137" is absent, so this entry follows "136".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10853017",
                Pais = "BR",
                Codigo = "138",
                Nome = "GET MONEY CC LTDA"
            });

            // ObterPor("139") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "55230916",
                Pais = "BR",
                Codigo = "139",
                Nome = "INTESA SANPAOLO BRASIL S.A. BM"
            });

            // Nome has an accented letter, stored as written.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62169875",
                Pais = "BR",
                Codigo = "140",
                Nome = "EASYNVEST - TÍTULO CV SA"
            });

            // "141" is missing, so ObterPor("141") returns null.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "16944141",
                Pais = "BR",
                Codigo = "142",
                Nome = "BROKER BRASIL CC LTDA."
            });

            // "02992317" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02992317",
                Pais = "BR",
                Codigo = "143",
                Nome = "TREVISO CC S.A."
            });

            // ObterPor("144") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13059145",
                Pais = "BR",
                Codigo = "144",
                Nome = "BEXS BCO DE CAMBIO S.A."
            });

            // ObterPor("145") returns this entry. Its clearing-system code needs no padding.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "50579044",
                Pais = "BR",
                Codigo = "145",
                Nome = "LEVYCAM CCV LTDA"
            });

            // ObterPor("146") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "24074692",
                Pais = "BR",
                Codigo = "146",
                Nome = "GUITTA CC LTDA"
            });

            // "147" and "148" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "15581638",
                Pais = "BR",
                Codigo = "149",
                Nome = "FACTA S.A. CFI"
            });

            // "150" through "156" are absent, seven numbers. "09105360" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09105360",
                Pais = "BR",
                Codigo = "157",
                Nome = "ICAP DO BRASIL CTVM LTDA."
            });

            // "158" is missing. "05442029" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "05442029",
                Pais = "BR",
                Codigo = "159",
                Nome = "CASA CREDITO S.A. SCM"
            });

            // "160" to "162" have no entries. Nome contains an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "23522214",
                Pais = "BR",
                Codigo = "163",
                Nome = "COMMERZBANK BRASIL S.A. - BCO MÚLTIPLO"
            });

            // "164" to "168" are absent, so this entry follows "163".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "71371686",
                Pais = "BR",
                Codigo = "169",
                Nome = "BCO OLÉ CONSIGNADO S.A."
            });

            // "170" to "172" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13486793",
                Pais = "BR",
                Codigo = "173",
                Nome = "CYSATIA DTVM SA"
            });

            // ObterPor("174") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "43180355",
                Pais = "BR",
                Codigo = "174",
                Nome = "PEFISA S.A. - CFI"
            });

            // "175" and "176" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "65913436",
                Pais = "BR",
                Codigo = "177",
                Nome = "GUIDE"
            });

            // "178" and "179" are missing. "02685483" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02685483",
                Pais = "BR",
                Codigo = "180",
                Nome = "CM CAPITAL MARKETS CCTVM LTDA"
            });

            // "181" and "182" have no entries. "09210106" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09210106",
                Pais = "BR",
                Codigo = "183",
                Nome = "SOCRED SA - SCMEPP"
            });

            // ObterPor("184") returns this entry. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17298092",
                Pais = "BR",
                Codigo = "184",
                Nome = "BCO ITAÚ BBA S.A."
            });

            // "185" to "187" are absent from the table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33775974",
                Pais = "BR",
                Codigo = "188",
                Nome = "ATIVA S.A. INVESTIMENTOS CCTVM"
            });

            // "07512441" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07512441",
                Pais = "BR",
                Codigo = "189",
                Nome = "HS FINANCEIRA"
            });

            // "03973814" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03973814",
                Pais = "BR",
                Codigo = "190",
                Nome = "SERVICOOP"
            });

            // "04257795" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04257795",
                Pais = "BR",
                Codigo = "191",
                Nome = "NOVA FUTURA CTVM LTDA."
            });

            // "192" and "193" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "20155248",
                Pais = "BR",
                Codigo = "194",
                Nome = "PARMETAL DTVM LTDA"
            });

            // "195" is absent, so this "196" follows "194".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "32648370",
                Pais = "BR",
                Codigo = "196",
                Nome = "FAIR CC S.A."
            });

            // ObterPor("197") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "16501555",
                Pais = "BR",
                Codigo = "197",
                Nome = "STONE PAGAMENTOS S.A."
            });

            // "198" through "207" are absent, ten bank numbers in a row.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "30306294",
                Pais = "BR",
                Codigo = "208",
                Nome = "BANCO BTG PACTUAL S.A."
            });

            // "209" to "211" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "92894922",
                Pais = "BR",
                Codigo = "212",
                Nome = "BANCO ORIGINAL"
            });

            // ObterPor("213") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "54403563",
                Pais = "BR",
                Codigo = "213",
                Nome = "BCO ARBI S.A."
            });

            // "214" to "216" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "91884981",
                Pais = "BR",
                Codigo = "217",
                Nome = "BANCO JOHN DEERE S.A."
            });

            // ObterPor("218") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "71027866",
                Pais = "BR",
                Codigo = "218",
                Nome = "BCO BS2 S.A."
            });

            // "219" to "221" are absent. Nome contains an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "75647891",
                Pais = "BR",
                Codigo = "222",
                Nome = "BCO CRÉDIT AGRICOLE BR S.A."
            });

            // "223" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "58616418",
                Pais = "BR",
                Codigo = "224",
                Nome = "BCO FIBRA S.A."
            });

            // "225" to "232" are absent, eight numbers.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62421979",
                Pais = "BR",
                Codigo = "233",
                Nome = "BANCO CIFRA"
            });

            // "234" to "236" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60746948",
                Pais = "BR",
                Codigo = "237",
                Nome = "BCO BRADESCO S.A."
            });

            // "238" to "240" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "31597552",
                Pais = "BR",
                Codigo = "241",
                Nome = "BCO CLASSICO S.A."
            });

            // "242" is absent. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33923798",
                Pais = "BR",
                Codigo = "243",
                Nome = "BCO MÁXIMA S.A."
            });

            // "244" and "245" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "28195667",
                Pais = "BR",
                Codigo = "246",
                Nome = "BCO ABC BRASIL S.A."
            });

            // "247" and "248" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61182408",
                Pais = "BR",
                Codigo = "249",
                Nome = "BANCO INVESTCRED UNIBANCO S.A."
            });

            // ObterPor("250") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "50585090",
                Pais = "BR",
                Codigo = "250",
                Nome = "BCV"
            });

            // "251" and "252" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "52937216",
                Pais = "BR",
                Codigo = "253",
                Nome = "BEXS CC S.A."
            });

            // ObterPor("254") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "14388334",
                Pais = "BR",
                Codigo = "254",
                Nome = "PARANA BCO S.A."
            });

            // "255" to "258" have no entries. "08609934" keeps a leading zero, and Nome has an
            // accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "08609934",
                Pais = "BR",
                Codigo = "259",
                Nome = "MONEYCORP BCO DE CÂMBIO S.A."
            });

            // ObterPor("260") returns this entry, a new instance on every call.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "18236120",
                Pais = "BR",
                Codigo = "260",
                Nome = "NU PAGAMENTOS S.A."
            });

            // "261" to "264" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33644196",
                Pais = "BR",
                Codigo = "265",
                Nome = "BCO FATOR S.A."
            });

            // ObterPor("266") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33132044",
                Pais = "BR",
                Codigo = "266",
                Nome = "BCO CEDULA S.A."
            });

            // "267" is missing. Nome contains an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "14511781",
                Pais = "BR",
                Codigo = "268",
                Nome = "BARI CIA HIPOTECÁRIA"
            });

            // ObterPor("269") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "53518684",
                Pais = "BR",
                Codigo = "269",
                Nome = "BCO HSBC S.A."
            });

            // ObterPor("270") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61444949",
                Pais = "BR",
                Codigo = "270",
                Nome = "SAGITUR CC LTDA"
            });

            // ObterPor("271") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "27842177",
                Pais = "BR",
                Codigo = "271",
                Nome = "IB CCTVM S.A."
            });

            // The clearing-system code "00250699" begins with two zeros. Values read from numeric
            // fields must be left-padded to eight digits before lookup.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00250699",
                Pais = "BR",
                Codigo = "272",
                Nome = "AGK CC S.A."
            });

            // "08253539" keeps a leading zero. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "08253539",
                Pais = "BR",
                Codigo = "273",
                Nome = "CCR DE SÃO MIGUEL DO OESTE"
            });

            // ObterPor("274") returns this entry. "275" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11581339",
                Pais = "BR",
                Codigo = "274",
                Nome = "MONEY PLUS SCMEPP LTDA"
            });

            // "275" has no entry, so this "276" follows "274".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11970623",
                Pais = "BR",
                Codigo = "276",
                Nome = "SENFF S.A. - CFI"
            });

            // "277" is missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "27652684",
                Pais = "BR",
                Codigo = "278",
                Nome = "GENIAL INVESTIMENTOS CVM S.A."
            });

            // ObterPor("279") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "26563270",
                Pais = "BR",
                Codigo = "279",
                Nome = "CCR DE PRIMAVERA DO LESTE"
            });

            // ObterPor("280") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "23862762",
                Pais = "BR",
                Codigo = "280",
                Nome = "AVISTA S.A. CFI"
            });

            // ObterPor("281") returns this entry. "282" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "76461557",
                Pais = "BR",
                Codigo = "281",
                Nome = "CCR COOPAVEL"
            });

            // "282" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "89960090",
                Pais = "BR",
                Codigo = "283",
                Nome = "RB CAPITAL INVESTIMENTOS DTVM LTDA."
            });
            // "284" is missing, so this "285" follows "283".
            lista.Add(new BancoIspb
            {
                CodigoIspb = "71677850",
                Pais = "BR",
                Codigo = "285",
                Nome = "FRENTE CC LTDA."
            });

            // "07853842" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07853842",
                Pais = "BR",
                Codigo = "286",
                Nome = "CCR DE OURO"
            });

            // "287" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62237649",
                Pais = "BR",
                Codigo = "288",
                Nome = "CAROL DTVM LTDA."
            });

            // ObterPor("289") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "94968518",
                Pais = "BR",
                Codigo = "289",
                Nome = "DECYSEO CC LTDA."
            });

            // "08561701" has a leading zero. "291" is absent after this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "08561701",
                Pais = "BR",
                Codigo = "290",
                Nome = "PAGSEGURO"
            });

            // "291" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "28650236",
                Pais = "BR",
                Codigo = "292",
                Nome = "BS2 DTVM S.A."
            });

            // ObterPor("293") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "71590442",
                Pais = "BR",
                Codigo = "293",
                Nome = "LASTRO RDV DTVM LTDA"
            });
            // "294" and "295" are missing. "04062902" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04062902",
                Pais = "BR",
                Codigo = "296",
                Nome = "VISION S.A. CC"
            });

            // "297" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17772370",
                Pais = "BR",
                Codigo = "298",
                Nome = "VIPS CC LTDA."
            });

            // "04814563" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04814563",
                Pais = "BR",
                Codigo = "299",
                Nome = "SOROCRED CFI S.A."
            });

            // Pais is "BR" here as for every entry, although the name refers to a foreign
            // institution. Country in this table does not follow the name.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33042151",
                Pais = "BR",
                Codigo = "300",
                Nome = "BCO LA NACION ARGENTINA"
            });

            // ObterPor("301") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13370835",
                Pais = "BR",
                Codigo = "301",
                Nome = "BPP IP S.A."
            });
            // "302" to "305" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "40303299",
                Pais = "BR",
                Codigo = "306",
                Nome = "PORTOPAR DTVM LTDA"
            });

            // "03751794" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03751794",
                Pais = "BR",
                Codigo = "307",
                Nome = "TERRA INVESTIMENTOS DTVM"
            });

            // "308" is missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "14190547",
                Pais = "BR",
                Codigo = "309",
                Nome = "CAMBIONET CC LTDA"
            });

            // ObterPor("310") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "22610500",
                Pais = "BR",
                Codigo = "310",
                Nome = "VORTX DTVM LTDA."
            });

            // "311" and "312" are absent. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "16927221",
                Pais = "BR",
                Codigo = "313",
                Nome = "AMAZÔNIA CC LTDA."
            });

            // "314" has no entry. "03502968" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03502968",
                Pais = "BR",
                Codigo = "315",
                Nome = "PI DTVM S.A."
            });

            // "316" and "317" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61186680",
                Pais = "BR",
                Codigo = "318",
                Nome = "BCO BMG S.A."
            });

            // ObterPor("319") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11495073",
                Pais = "BR",
                Codigo = "319",
                Nome = "OM DTVM LTDA"
            });

            // "07450604" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07450604",
                Pais = "BR",
                Codigo = "320",
                Nome = "BCO CCB BRASIL S.A."
            });

            // ObterPor("321") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "18188384",
                Pais = "BR",
                Codigo = "321",
                Nome = "CREFAZ SCMEPP LTDA"
            });

            // "01073966" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01073966",
                Pais = "BR",
                Codigo = "322",
                Nome = "CCR DE ABELARDO LUZ"
            });

            // ObterPor("323") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "10573521",
                Pais = "BR",
                Codigo = "323",
                Nome = "MERCADO PAGO"
            });

            // ObterPor("324") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "21332862",
                Pais = "BR",
                Codigo = "324",
                Nome = "CARTOS SCD S.A."
            });

            // Nome begins with an accented letter, stored as written.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13293225",
                Pais = "BR",
                Codigo = "325",
                Nome = "ÓRAMA DTVM S.A."
            });

            // "03311443" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03311443",
                Pais = "BR",
                Codigo = "326",
                Nome = "PARATI - CFI S.A."
            });

            // "327" and "328" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "32402502",
                Pais = "BR",
                Codigo = "329",
                Nome = "QI SCD S.A."
            });

            // Clearing-system code "00556603" keeps its leading zeros. Bank number "330" differs
            // from the "268" entry that has a similar name.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00556603",
                Pais = "BR",
                Codigo = "330",
                Nome = "BANCO BARI S.A."
            });

            // ObterPor("331") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13673855",
                Pais = "BR",
                Codigo = "331",
                Nome = "FRAM CAPITAL DTVM S.A."
            });

            // ObterPor("332") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13140088",
                Pais = "BR",
                Codigo = "332",
                Nome = "ACESSO SOLUCOES PAGAMENTO SA"
            });

            // "333" and "334" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "27098060",
                Pais = "BR",
                Codigo = "335",
                Nome = "BANCO DIGIO"
            });

            // ObterPor("336") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "31872495",
                Pais = "BR",
                Codigo = "336",
                Nome = "BCO C6 S.A."
            });

            // "337" to "339" are missing. "09554480" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09554480",
                Pais = "BR",
                Codigo = "340",
                Nome = "SUPER PAGAMENTOS E ADMINISTRACAO DE MEIOS ELETRONICOS S.A."
            });

            // Nome has an accented letter. ObterPor("341") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60701190",
                Pais = "BR",
                Codigo = "341",
                Nome = "ITAÚ UNIBANCO S.A."
            });

            // ObterPor("342") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "32997490",
                Pais = "BR",
                Codigo = "342",
                Nome = "CREDITAS SCD"
            });

            // ObterPor("343") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "24537861",
                Pais = "BR",
                Codigo = "343",
                Nome = "FFA SCMEPP LTDA."
            });

            // "344" to "347" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33264668",
                Pais = "BR",
                Codigo = "348",
                Nome = "BCO XP S.A."
            });

            // ObterPor("349") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "27214112",
                Pais = "BR",
                Codigo = "349",
                Nome = "AL5 S.A. CFI"
            });

            // "01330387" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01330387",
                Pais = "BR",
                Codigo = "350",
                Nome = "CREHNOR LARANJEIRAS"
            });

            // "351" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "29162769",
                Pais = "BR",
                Codigo = "352",
                Nome = "TORO CTVM LTDA"
            });

            // "353" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "52904364",
                Pais = "BR",
                Codigo = "354",
                Nome = "NECTON INVESTIMENTOS S.A CVM"
            });

            // Nome begins with an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "34335592",
                Pais = "BR",
                Codigo = "355",
                Nome = "ÓTIMO SCD S.A."
            });

            // "356" to "358" are missing. "05351887" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "05351887",
                Pais = "BR",
                Codigo = "359",
                Nome = "ZEMA CFI S/A"
            });

            // "02276653" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02276653",
                Pais = "BR",
                Codigo = "360",
                Nome = "TRINUS CAPITAL DTVM"
            });

            // "361" is absent. "01027058" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01027058",
                Pais = "BR",
                Codigo = "362",
                Nome = "RALNODEX S.A."
            });

            // ObterPor("363") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62285390",
                Pais = "BR",
                Codigo = "363",
                Nome = "SOCOPA SC PAULISTA S.A."
            });

            // "09089356" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "09089356",
                Pais = "BR",
                Codigo = "364",
                Nome = "GERENCIANET"
            });

            // ObterPor("365") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "68757681",
                Pais = "BR",
                Codigo = "365",
                Nome = "SOLIDUS S.A. CCVM"
            });
            // ObterPor("366") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61533584",
                Pais = "BR",
                Codigo = "366",
                Nome = "BCO SOCIETE GENERALE BRASIL"
            });

            // ObterPor("367") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "34711571",
                Pais = "BR",
                Codigo = "367",
                Nome = "VITREO DTVM S.A."
            });

            // "08357240" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "08357240",
                Pais = "BR",
                Codigo = "368",
                Nome = "BCO CSF S.A."
            });

            // "369" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61088183",
                Pais = "BR",
                Codigo = "370",
                Nome = "BCO MIZUHO S.A."
            });

            // ObterPor("371") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "92875780",
                Pais = "BR",
                Codigo = "371",
                Nome = "WARREN CVMC LTDA"
            });

            // "372" is missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "35977097",
                Pais = "BR",
                Codigo = "373",
                Nome = "UP.P SEP S.A."
            });

            // ObterPor("374") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "27351731",
                Pais = "BR",
                Codigo = "374",
                Nome = "REALIZE CFI S.A."
            });
            // "375" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33172537",
                Pais = "BR",
                Codigo = "376",
                Nome = "BCO J.P. MORGAN S.A."
            });

            // ObterPor("377") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17826860",
                Pais = "BR",
                Codigo = "377",
                Nome = "MS SCMEPP LTDA"
            });
            // "01852137" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01852137",
                Pais = "BR",
                Codigo = "378",
                Nome = "BBC LEASING"
            });

            // "01658426" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01658426",
                Pais = "BR",
                Codigo = "379",
                Nome = "CECM COOPERFORTE"
            });

            // ObterPor("380") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "22896431",
                Pais = "BR",
                Codigo = "380",
                Nome = "PICPAY"
            });

            // ObterPor("381") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60814191",
                Pais = "BR",
                Codigo = "381",
                Nome = "BCO MERCEDES-BENZ S.A."
            });

            // "04307598" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "04307598",
                Pais = "BR",
                Codigo = "382",
                Nome = "FIDUCIA SCMEPP LTDA"
            });

            // ObterPor("383") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "21018182",
                Pais = "BR",
                Codigo = "383",
                Nome = "JUNO"
            });

            // ObterPor("384") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "11165756",
                Pais = "BR",
                Codigo = "384",
                Nome = "GLOBAL SCM LTDA"
            });

            // "385" and "386" are missing. "03215790" needs its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "03215790",
                Pais = "BR",
                Codigo = "387",
                Nome = "BCO TOYOTA DO BRASIL S.A."
            });

            // "388" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17184037",
                Pais = "BR",
                Codigo = "389",
                Nome = "BCO MERCANTIL DO BRASIL S.A."
            });

            // ObterPor("390") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "59274605",
                Pais = "BR",
                Codigo = "390",
                Nome = "BCO GM S.A."
            });

            // "08240446" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "08240446",
                Pais = "BR",
                Codigo = "391",
                Nome = "CCR DE IBIAM"
            });

            // "392" is absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "59109165",
                Pais = "BR",
                Codigo = "393",
                Nome = "BCO VOLKSWAGEN S.A"
            });

            // "07207996" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "07207996",
                Pais = "BR",
                Codigo = "394",
                Nome = "BCO BRADESCO FINANC. S.A."
            });

            // "395" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "13884775",
                Pais = "BR",
                Codigo = "396",
                Nome = "HUB PAGAMENTOS"
            });

            // ObterPor("397") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "34088029",
                Pais = "BR",
                Codigo = "397",
                Nome = "LISTO SCD S.A."
            });

            // "398" is missing. "01701201" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01701201",
                Pais = "BR",
                Codigo = "399",
                Nome = "KIRTON BANK"
            });

            // "400" to "402" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "37880206",
                Pais = "BR",
                Codigo = "403",
                Nome = "CORA SCD S.A."
            });

            // ObterPor("404") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "37241230",
                Pais = "BR",
                Codigo = "404",
                Nome = "SUMUP SCD S.A."
            });

            // "405" to "407" are absent. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "36586946",
                Pais = "BR",
                Codigo = "408",
                Nome = "BÔNUSCRED SCD S.A."
            });

            // "409" to "411" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "15173776",
                Pais = "BR",
                Codigo = "412",
                Nome = "BCO CAPITAL S.A."
            });

            // "413" to "421" are missing, nine numbers.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "58160789",
                Pais = "BR",
                Codigo = "422",
                Nome = "BCO SAFRA S.A."
            });

            // "423" to "455" are absent, thirty-three bank numbers in a row.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60498557",
                Pais = "BR",
                Codigo = "456",
                Nome = "BCO MUFG BRASIL S.A."
            });

            // "457" to "463" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60518222",
                Pais = "BR",
                Codigo = "464",
                Nome = "BCO SUMITOMO MITSUI BRASIL S.A."
            });

            // "465" to "472" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33466988",
                Pais = "BR",
                Codigo = "473",
                Nome = "BCO CAIXA GERAL BRASIL S.A."
            });

            // Bank number "477" and "745" both have names mentioning the same group, yet their
            // codes differ in both columns. The lookups treat them as separate institutions.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33042953",
                Pais = "BR",
                Codigo = "477",
                Nome = "CITIBANK N.A."
            });

            // "478" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60394079",
                Pais = "BR",
                Codigo = "479",
                Nome = "BCO ITAUBANK S.A."
            });

            // "480" to "486" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62331228",
                Pais = "BR",
                Codigo = "487",
                Nome = "DEUTSCHE BANK S.A.BCO ALEMAO"
            });

            // ObterPor("488") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "46518205",
                Pais = "BR",
                Codigo = "488",
                Nome = "JPMORGAN CHASE BANK"
            });

            // "489" to "491" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "49336860",
                Pais = "BR",
                Codigo = "492",
                Nome = "ING BANK N.V."
            });

            // "493" and "494" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "44189447",
                Pais = "BR",
                Codigo = "495",
                Nome = "BCO LA PROVINCIA B AIRES BCE"
            });

            // "496" to "504" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "32062580",
                Pais = "BR",
                Codigo = "505",
                Nome = "BCO CREDIT SUISSE S.A."
            });

            // "506" to "544" have no entries, thirty-nine numbers.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17352220",
                Pais = "BR",
                Codigo = "545",
                Nome = "SENSO CCVM S.A."
            });

            // "546" to "599" are absent, fifty-four numbers and the widest gap in the table.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "59118133",
                Pais = "BR",
                Codigo = "600",
                Nome = "BCO LUSO BRASILEIRO S.A."
            });

            // "601" to "603" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "31895683",
                Pais = "BR",
                Codigo = "604",
                Nome = "BCO INDUSTRIAL DO BRASIL S.A."
            });

            // "605" to "609" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "78626983",
                Pais = "BR",
                Codigo = "610",
                Nome = "BCO VR S.A."
            });
            // ObterPor("611") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61820817",
                Pais = "BR",
                Codigo = "611",
                Nome = "BCO PAULISTA S.A."
            });
            // ObterPor("612") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "31880826",
                Pais = "BR",
                Codigo = "612",
                Nome = "BCO GUANABARA S.A."
            });

            // ObterPor("613") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60850229",
                Pais = "BR",
                Codigo = "613",
                Nome = "OMNI BANCO S.A."
            });

            // "614" to "622" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "59285411",
                Pais = "BR",
                Codigo = "623",
                Nome = "BANCO PAN"
            });

            // "624" and "625" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61348538",
                Pais = "BR",
                Codigo = "626",
                Nome = "BCO C6 CONSIG"
            });

            // "627" to "629" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "58497702",
                Pais = "BR",
                Codigo = "630",
                Nome = "SMARTBANK"
            });

            // "631" and "632" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "68900810",
                Pais = "BR",
                Codigo = "633",
                Nome = "BCO RENDIMENTO S.A."
            });

            // ObterPor("634") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "17351180",
                Pais = "BR",
                Codigo = "634",
                Nome = "BCO TRIANGULO S.A."
            });

            // "635" and "636" are absent.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60889128",
                Pais = "BR",
                Codigo = "637",
                Nome = "BCO IXMEVIK S.A."
            });

            // "638" to "642" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62144175",
                Pais = "BR",
                Codigo = "643",
                Nome = "BCO PINE S.A."
            });

            // "644" to "651" are missing. Nome has an accented letter.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "60872504",
                Pais = "BR",
                Codigo = "652",
                Nome = "ITAÚ UNIBANCO HOLDING S.A."
            });

            // ObterPor("653") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "61024352",
                Pais = "BR",
                Codigo = "653",
                Nome = "BCO INDUSVAL S.A."
            });

            // ObterPor("654") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "92874270",
                Pais = "BR",
                Codigo = "654",
                Nome = "BCO DIGIMAIS S.A."
            });

            // ObterPor("655") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "59588111",
                Pais = "BR",
                Codigo = "655",
                Nome = "BCO VOTORANTIM S.A."
            });

            // "656" to "706" are absent, fifty-one numbers.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62232889",
                Pais = "BR",
                Codigo = "707",
                Nome = "BCO DAYCOVAL S.A"
            });
            // "708" to "711" have no entries.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "78632767",
                Pais = "BR",
                Codigo = "712",
                Nome = "BCO MIRADEX S.A."
            });

            // Clearing-system codes from here on include several with two leading zeros, such as
            // "00558456" and "00517645". Strip or pad nothing when matching.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00558456",
                Pais = "BR",
                Codigo = "739",
                Nome = "BCO CETELEM S.A."
            });
            // "740" is missing. "00517645" has two leading zeros, so "517645" must be padded to
            // eight.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00517645",
                Pais = "BR",
                Codigo = "741",
                Nome = "BCO RIBEIRAO PRETO S.A."
            });

            // "742" is absent. "00795423" needs both of its leading zeros.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "00795423",
                Pais = "BR",
                Codigo = "743",
                Nome = "BANCO SEMEAR"
            });

            // "744" has no entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "33479023",
                Pais = "BR",
                Codigo = "745",
                Nome = "BCO CITIBANK S.A."
            });

            // ObterPor("746") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "30723886",
                Pais = "BR",
                Codigo = "746",
                Nome = "BCO MODAL S.A."
            });

            // "01023570" keeps a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01023570",
                Pais = "BR",
                Codigo = "747",
                Nome = "BCO RABOBANK INTL BRASIL S.A."
            });

            // "01181521" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01181521",
                Pais = "BR",
                Codigo = "748",
                Nome = "BCO COOPERATIVO SICREDI S.A."
            });

            // "749" and "750" are missing.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "29030467",
                Pais = "BR",
                Codigo = "751",
                Nome = "SCOTIABANK BRASIL"
            });

            // "01522368" keeps its leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "01522368",
                Pais = "BR",
                Codigo = "752",
                Nome = "BCO BNP PARIBAS BRASIL S A"
            });
            // ObterPor("753") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "74828799",
                Pais = "BR",
                Codigo = "753",
                Nome = "NOVO BCO CONTINENTAL S.A. - BM"
            });

            // ObterPor("754") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "76543115",
                Pais = "BR",
                Codigo = "754",
                Nome = "BANCO SISTEMA"
            });

            // ObterPor("755") returns this entry.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "62073200",
                Pais = "BR",
                Codigo = "755",
                Nome = "BOFA MERRILL LYNCH BM S.A."
            });

            // "02038232" has a leading zero.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02038232",
                Pais = "BR",
                Codigo = "756",
                Nome = "BANCOOB"
            });

            // Last and highest entry. ObterPor("758") or any higher number returns null, and a new
            // higher bank number belongs after this entry to keep the order ascending.
            lista.Add(new BancoIspb
            {
                CodigoIspb = "02318507",
                Pais = "BR",
                Codigo = "757",
                Nome = "BCO KEB HANA DO BRASIL S.A."
            });
            // Returns the freshly built list. No caching exists, so every call costs a full
            // rebuild and none shares state with another.
            return lista;
        }
    }

}
