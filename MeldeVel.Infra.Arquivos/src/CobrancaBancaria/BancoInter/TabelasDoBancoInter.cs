/*
 * Provides fixed code tables for one bank by overriding four methods of TabelasDoBanco: remittance
 * instruction labels, document type names, their two-letter abbreviations, and the list of
 * return-file occurrences with a slip status and reason codes. Each method fills a new collection
 * from literal values and returns it. None of them reads or writes a field, so the methods share
 * no state and can be called in any order and any number of times. Every key and code is a
 * two-digit string, and the stored labels keep their trailing padding as part of the value. Status
 * values are stored as integers, made from StatusDeBoletoEnum members by the To<int> extension
 * method.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter
{
    /// <summary>
    /// Supplies this bank's code tables to the shared collection-file logic through the
    /// TabelasDoBanco overrides. Every method builds a fresh collection on each call, so a caller
    /// that edits the returned dictionary or list changes only its own copy of the table.
    /// </summary>
    public class TabelasDoBancoInter : TabelasDoBanco
    {
        /// <summary>
        /// Maps each remittance instruction code to its label. Keys are two-digit strings matched
        /// by exact text, so "1" will not find "01". Adding a key that already exists makes
        /// Dictionary.Add throw ArgumentException, so a new code must not repeat one already
        /// listed.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Codes skip numbers such as 03, 05 and 11. A lookup for an unlisted code finds no
            // entry, and TryGetValue returns false for it.
            var acoes = new Dictionary<string, string>();
            // This label is padded with tab characters, while the other labels are padded with
            // spaces. Code that trims or measures the label sees a different kind of whitespace
            // here.
            acoes.Add("01", "Entrada Normal." + "\t\t\t\t\t\t\t");
            // Code 02 follows 01 directly, and the next key is 04, so 03 is absent. From this
            // entry on, each label ends in a run of trailing spaces that belong to the stored
            // value. A caller comparing it with the bare text "Pedido de Baixa." finds no match
            // unless it trims first. A caller that does trim also strips the tabs from entry 01,
            // so both kinds of padding disappear together.
            acoes.Add("02", "Pedido de Baixa.                          ");
            // Keys are matched by the dictionary's default string comparer, which compares
            // characters exactly. A code read from a file with a surrounding space, such as " 04",
            // must be trimmed before the lookup or it finds nothing.
            acoes.Add("04", "Concessão de Abatimento.                  ");
            // Code 06 follows 04, so 05 is absent as well. Because the keys are text, a caller
            // holding the number 6 has to format it with two digits first, for example
            // 6.ToString("00") giving "06". A plain ToString() gives "6", which is not a key.
            acoes.Add("06", "Alteração de Vencimento.                  ");
            // Code 07 begins a run of consecutive keys, 07 through 10, that continues over the
            // next three lines. Labels keep accented characters such as ç and ã, so any output
            // that writes them needs an encoding able to represent those characters.
            acoes.Add("07", "Alteração do Uso da Empresa.              ");
            // Each Add runs only when the method is called. A new entry written here therefore
            // appears from the next call to ObterAcoesDaRemessa on, while dictionaries returned by
            // earlier calls keep the entries they were built with.
            acoes.Add("08", "Alteração do Seu Número.                  ");
            // Code 09 and code 10 on the next line form a pair of opposite instructions. The
            // dictionary holds them as two unrelated keys, and nothing in it links one to the
            // other.
            acoes.Add("09", "Protestar.                                ");
            // Code 10 closes the 07–10 run. Reading an absent code with the indexer, as in
            // acoes["11"], throws KeyNotFoundException. A caller that may meet an unlisted code
            // needs TryGetValue or ContainsKey rather than the indexer.
            acoes.Add("10", "Não Protestar.                            ");
            // Codes 12 and 13 form another add-and-remove pair, this time for occurrences on a
            // slip. After 13 the keys jump straight to 31, so no code from 14 to 30 is listed.
            acoes.Add("12", "Inclusão de Ocorrência.                   ");
            // Code 13 is the last key of the lower block. A caller that lists the table for
            // display should not rely on enumeration following the order of these Add calls,
            // because Dictionary promises no order. Sorting by key gives 01, 02, 04 and so on, up
            // to 33 and 99.
            acoes.Add("13", "Exclusão de Ocorrência.                   ");
            // Code 31 starts the upper block of 31, 32 and 33. Like every key here it is exactly
            // two characters long, so a two-character field holds any key in this table.
            acoes.Add("31", "Alteração de Outros Dados.                ");
            // The labels for 32 and 33 both begin with "Pedido de Devolução". A prefix match on
            // the label finds both, so a caller that needs one instruction should select it by
            // key.
            acoes.Add("32", "Pedido de Devolução.                      ");
            // The text of this label is 41 characters, followed by a single space. That is the
            // least padding of any space-padded label in the table, so a new label longer than
            // this one would stand out from the rest.
            acoes.Add("33", "Pedido de Devolução (entregue ao Sacado). ");
            // Code 99 is the last key in this table.
            acoes.Add("99", "Pedido dos Títulos em Aberto.             ");
            // Returns 14 entries: 01, 02, 04, 06 to 10, 12, 13, 31 to 33 and 99. A test that
            // checks Count against 14 has to change whenever an Add is inserted above or removed.
            return acoes;
        }

        /// <summary>
        /// Maps each document type code to its full name. The keys must stay the same as in
        /// ObterSiglaEspeciesDeDocumentos, so that every type with a name also has an abbreviation.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Type codes are not contiguous: 05–07, 09 and 11 are absent. A type outside this list
            // finds no entry here.
            var especies = new Dictionary<string, string>();
            // Code 01 is the first of eight types. The stored name keeps its padding: "Duplicata
            // mercantil" is 19 characters and five spaces follow, giving 24. A caller that shows
            // or compares the name sees that padded length unless it trims.
            especies.Add("01", "Duplicata mercantil     ");
            // The name for 02 is 16 characters followed by eight spaces, 24 in all. Names of equal
            // length line up when written one under another in a fixed-width column.
            especies.Add("02", "Nota promissória        ");
            // Codes 01 to 04 are consecutive. The abbreviation for this key, "NS", is a separate
            // literal in the other table, so renaming the type here leaves its abbreviation
            // unchanged.
            especies.Add("03", "Nota de seguro          ");
            // Code 04 is the last of the consecutive run. A lookup of "4" without the leading zero
            // finds no entry, because only the two-digit form is a key.
            especies.Add("04", "Recibo                  ");
            // Code 08 comes right after 04 in this table. "Letra de cambio" is 15 characters and
            // nine spaces follow, 24 in all.
            especies.Add("08", "Letra de cambio         ");
            // "Cheque" has six characters, the same as "Recibo" under 04. These two are the
            // shortest names here and carry the most trailing padding.
            especies.Add("10", "Cheque                  ");
            // Code 12's name also begins with "Duplicata", as 01's does. A search by name prefix
            // returns both, so picking a type by its name rather than its key can choose the wrong
            // one.
            especies.Add("12", "Duplicata de serviço    ");
            // Code 13 is the highest type code. The full key set is 01, 02, 03, 04, 08, 10, 12 and
            // 13, and the abbreviation table uses exactly these eight keys.
            especies.Add("13", "Nota de débito          ");
            // Returns eight entries. Count is 8 here and also in ObterSiglaEspeciesDeDocumentos. A
            // test that compares the two key sets catches one table falling out of step with the
            // other.
            return especies;
        }


        /// <summary>
        /// Maps the same document type codes to their two-letter abbreviations. Adding a type here
        /// without adding it to ObterEspeciesDeDocumentos, or the reverse, leaves the two tables
        /// out of step.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Each abbreviation is exactly two characters, unlike the padded names in the table
            // above.
            var siglaEspecies = new Dictionary<string, string>();
            // DM pairs with key 01. Values are compared with the default case-sensitive string
            // comparer, so a search of the values for "dm" finds nothing.
            siglaEspecies.Add("01", "DM");
            // NP pairs with 02. The abbreviations are values, not keys, so finding the code for a
            // known abbreviation means scanning the entries. No reverse dictionary is built here.
            siglaEspecies.Add("02", "NP");
            // NS pairs with 03. All eight abbreviations differ from one another, so a reverse
            // search from abbreviation to code matches at most one key.
            siglaEspecies.Add("03", "NS");
            // RC pairs with 04, the last of the consecutive keys 01 to 04. As in the names table,
            // 05, 06 and 07 are not keys here.
            siglaEspecies.Add("04", "RC");
            // LC pairs with 08. Text order and numeric order of the keys agree only because every
            // key has two digits. A one-digit key such as "8" would sort after "13", because the
            // character 8 compares greater than 1.
            siglaEspecies.Add("08", "LC");
            // CH pairs with 10. Because the value has exactly two characters, writing it into a
            // two-position field needs neither cutting nor padding.
            siglaEspecies.Add("10", "CH");
            // DS pairs with 12. No code here derives the letters from the type names, so each
            // abbreviation is a literal that has to be edited directly.
            siglaEspecies.Add("12", "DS");
            // ND pairs with 13, the highest key, matching the last entry of the names table.
            siglaEspecies.Add("13", "ND");
            // Returns the eight abbreviations. As written, every key present in this table is also
            // present in ObterEspeciesDeDocumentos, and the reverse. A key that finds a name
            // therefore also finds an abbreviation.
            return siglaEspecies;
        }

        /// <summary>
        /// Builds the return occurrence table used when reading the bank's return file. Each
        /// occurrence has a code, a padded description, the status code for the slip, and, for some
        /// occurrences, a list of reason codes. The result is a List, so nothing here stops two
        /// entries from sharing a Codigo. A new entry must use a code that is not already in the
        /// list, or a lookup by code may match either one.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Entries are added in ascending order of occurrence code. A search that stops at the
            // first match relies on each code being present only once, not on this order.
            List<OcorrenciaBancaria> codigos = new List<OcorrenciaBancaria>();
            // Occurrence 02 gives the slip the Confirmado status. Every reason listed under it
            // also carries Confirmado.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Confirmação de Entrada de Título                       " + "\t ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Reason codes are two-digit strings. They are unique within one
                        // occurrence but repeat between occurrences, so a reason code alone does
                        // not identify an entry. It has to be read together with its occurrence
                        // code.
                        Codigo = "00",
                        Descricao= "Por meio magnético                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "11",
                        Descricao= "Por via convencional                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao= "Por alteração do código do cedente                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao= "Por alteração da variação                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao= "Por alteração da carteira                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 03 (refused command) uses NaoAlterar at the occurrence level. Each of its
            // reasons carries Confirmado as a separate value, so the occurrence status and the
            // reason status can differ.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Comando recusado                    ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This list runs from 01 to 65, then 67, 80 to 84 and 99. Reason 66 and
                        // reasons 68 to 79 are absent, so they will not be found under this
                        // occurrence.
                        Codigo = "01",
                        Descricao= "Identificação invalida                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Variação da carteira invalida                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Valor dos juros por um dia invalido                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Valor do desconto invalido                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Espécie de título invalida                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao= "Espécie de valor variável invalido                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Prefixo da agência invalido                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao= "Valor do título invalido                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Data de vencimento invalida                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao= "Fora do prazo                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "11",
                        Descricao= "Inexistência de margem para desconto                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "12",
                        Descricao= "O Banco não tem agência na praça do sacado                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao= "Razoes cadastrais                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao= "Sacado interligado com o sacador                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao= "Título sacado contra órgão do Poder Público                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao= "Título preenchido de forma irregular                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao= "Título rasurado                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao= "Endereço do sacado não localizado ou incompleto                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                  new OcorrenciaBancariaMotivo
                  {
                      Codigo = "19",
                      Descricao= "Código do cedente invalido                                                        ",
                      StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                  },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao= "Nome/endereço do cliente não informado /ECT/                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao= "Carteira invalida                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao= "Quantidade de valor variável invalida                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "23",
                        Descricao= "Faixa nosso número excedida                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao= "Valor do abatimento inválido                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "25",
                        Descricao= "Novo numero do título dado pelo cedente invalido                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao= "Valor do IOF de seguro invalido                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao= "Nome do sacado/cedente invalido ou não informado                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao= "Data do novo vencimento invalida                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao= "Endereço não informado                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao= "Registro de título já́ liquidado                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao= "Número do borderô invalido                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao= "Nome da pessoa autorizada invalido                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao= "Nosso número já́ existente                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao= "Número da prestação do contrato invalido                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "35",
                        Descricao= "percentual de desconto invalido                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao= "Dias para protesto invalido                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao= "Data de emissão do título invalida                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao= "Data do vencimento anterior á data da emissão do título                           ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao= "Comando de alteração indevido para a carteira                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao= "Tipo de moeda invalido                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao= "Abatimento não permitido                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao= "CEP/UF invalido/não compatíveis com a ECT                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "43",
                        Descricao= "Código de unidade variável incompatível com a data de emissão do título           ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao= "Dados para débito do sacado inválidos                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao= "Carteira/variação encerrada                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao= "Convenio encerrado                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao= "Título tem valor diverso do informado                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao= "Motivo de baixa invalido para à carteira                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "49",
                        Descricao= "Abatimento a cancelar não consta do título                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao= "Comando incompatível com a carteira                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao= "Código do convenio invalido                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "52",
                        Descricao= "Abatimento igual ou maior que o valor do título                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao= "Título já́ se encontra na situação pretendida                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao= "Título fora do prazo admitido para a conta                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "55",
                        Descricao= "Novo vencimento fora dos limites da carteira                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "56",
                        Descricao= "Título não pertence ao convenio                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao= "Variação incompatível com a carteira                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao= "Impossível a transferência para a carteira indicada                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "59",
                        Descricao= "Título vencido em transferência para a carteira indicada                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao= "Título com prazo estourado para transferência de carteira                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "61",
                        Descricao= "Título já́ foi enviado para protesto                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "62",
                        Descricao= "Alteração da situação de débito invalida                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao= "DV do nosso número invalido                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "64",
                        Descricao= "Título não passível de débito/baixa - situação anormal                            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "65",
                        Descricao= "Título com ordem de não protestar não pode ser encaminhado a Cartório.            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "67",
                        Descricao= "Título/carne ejetado                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao= "Nosso número invalido                                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "81",
                        Descricao= "Data para concessão do desconto invalida. Gerada nos seguintes casos.                                                        1. a/ erro na data do desconto.,2. b/ data do desconto anterior à data de emissão.",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "82",
                        Descricao= "CEP do sacado invalido                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "83",
                        Descricao= "Carteira/variação não localizada no cedente                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "84",
                        Descricao= "Título não localizado na existência                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "99",
                        Descricao= "Outros motivos                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 05 gives the slip the Baixado status at the occurrence level. It shares
            // its seven reason codes (01–05, 07, 09) with occurrences 06, 07, 08 and 15.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "Liquidado sem registro               ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This block of seven settlement reasons is repeated word for word under
                        // occurrences 05, 06, 07, 08 and 15. A change to one copy does not reach
                        // the others.
                        Codigo = "01",
                        Descricao= "Liquidação normal                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Por conta                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Liquidação por saldo                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Liquidação com cheque a compensar                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Liquidação de título sem registro                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Liquidação na apresentação                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Liquidação em cartório                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 06 uses Baixado at the occurrence level, the same as 05, and has the same
            // reason list as 05. The two entries differ only in code and description.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal                                           ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // These are the same seven reasons as under occurrence 05, and each
                        // carries Confirmado.
                        Codigo = "01",
                        Descricao= "Liquidação normal                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Por conta                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Liquidação por saldo                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Liquidação com cheque a compensar                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Liquidação de título sem registro                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Liquidação na apresentação                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Liquidação em cartório                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 07 uses NaoAlterar and the shared list of seven settlement reasons.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "07",
                Descricao = "Liquidação por Conta                                        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is a copy of the settlement reason list. Codes 06 and 08 are not in
                        // it.
                        Codigo = "01",
                        Descricao= "Liquidação normal                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Por conta                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Liquidação por saldo                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Liquidação com cheque a compensar                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Liquidação de título sem registro                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Liquidação na apresentação                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Liquidação em cartório                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 08 uses Baixado at the occurrence level, the same as 05 and 15.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "Liquidação por Saldo                                        ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is a copy of the settlement reason list, and each reason carries
                        // Confirmado.
                        Codigo = "01",
                        Descricao= "Liquidação normal                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Por conta                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Liquidação por saldo                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Liquidação com cheque a compensar                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Liquidação de título sem registro                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Liquidação na apresentação                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Liquidação em cartório                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 09 uses NaoAlterar. Its twelve reasons (00, 15, 18, 19, 31–34, 46, 47,
            // 51, 90) are repeated under occurrences 10 and 20.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa de Título                                             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This block of twelve write-off reasons appears three times: under 09, 10
                        // and 20. A change has to be made in all three copies to keep them equal.
                        Codigo = "00",
                        Descricao= "Solicitada pelo cliente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao= "Protestado                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao= "Por alteração da carteira                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao= "Débito automático                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao= "Liquidado anteriormente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao= "Habilitado em processo                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao= "Incobrável por nosso intermédio                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao= "Transferido para créditos em liquidação                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao= "Por alteração do código do cedente                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao= "Por alteração da variação                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao= "Acerto                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao= "Baixa automática                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrence 10 has the same status and reasons as 09. Only the code and description
            // differ.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa Solicitada                                            ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is a copy of the write-off reason list under occurrence 09.
                        Codigo = "00",
                        Descricao= "Solicitada pelo cliente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao= "Protestado                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao= "Por alteração da carteira                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao= "Débito automático                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao= "Liquidado anteriormente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao= "Habilitado em processo                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao= "Incobrável por nosso intermédio                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao= "Transferido para créditos em liquidação                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao= "Por alteração do código do cedente                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao= "Por alteração da variação                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao= "Acerto                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao= "Baixa automática                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // Occurrences 12, 13 and 14 assign no Motivos list in this code. They are identified
            // by their occurrence code and status alone.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                                        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Alteração de Vencimento do Título                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // Occurrence 15 uses Baixado and the shared list of seven settlement reasons.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório                                      ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is a copy of the settlement reason list, the last of its five
                        // copies in this method.
                        Codigo = "01",
                        Descricao= "Liquidação normal                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao= "Por conta                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao= "Liquidação por saldo                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao= "Liquidação com cheque a compensar                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao= "Liquidação de título sem registro                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao= "Liquidação na apresentação                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao= "Liquidação em cartório                             ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirmação de recebimento de instruções para protesto      ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // Occurrence 20 uses NaoAlterar and the twelve write-off reasons also listed under 09
            // and 10.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Débito em Conta                                             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is the third copy of the write-off reason list.
                        Codigo = "00",
                        Descricao= "Solicitada pelo cliente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao= "Protestado                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao= "Por alteração da carteira                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao= "Débito automático                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao= "Liquidado anteriormente                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao= "Habilitado em processo                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao= "Incobrável por nosso intermédio                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao= "Transferido para créditos em liquidação                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao= "Por alteração do código do cedente                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao= "Por alteração da variação                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao= "Acerto                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao= "Baixa automática                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });

            // From here up to 39, each occurrence has only a code, a description and NaoAlterar.
            // No Motivos list is assigned to any of them.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "21",
                Descricao = "Alteração do Nome do Sacado                                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = "Alteração do Endereço do Sacado                             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = "Indicação de encaminhamento a cartório                      ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Sustar Protesto                                             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "25",
                Descricao = "Dispensar Juros                                             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // Occurrence codes 26 and 27 are absent from this table, so 28 follows 25.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = "Manutenção de título vencido                                ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "31",
                Descricao = "Conceder desconto                                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "32",
                Descricao = "Não conceder desconto                                       ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "33",
                Descricao = "Retificar desconto                                          ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "34",
                Descricao = "Alterar data para desconto                                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "35",
                Descricao = "Cobrança de Multa                                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "36",
                Descricao = "Dispensa de Multa                                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "37",
                Descricao = "Dispensa de Indexador                                       ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "38",
                Descricao = "Dispensa do prazo limite para recebimento do título.        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // This is the last entry in the 21–39 run of occurrences with no Motivos list.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "39",
                Descricao = "Alteração de prazo limite para Recebimento do título.       ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });

            // Occurrence 72 has only two reasons, 00 and 52. Both carry Confirmado, while the
            // occurrence itself uses NaoAlterar.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "72",
                Descricao = "Alteração de tipo de cobrança                               ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This reason's description has no trailing padding, and the reason 52
                        // description begins with a hyphen. Code that compares descriptions by
                        // exact text sees these as they are written.
                        Codigo = "00",
                        Descricao= "Transferência de título de Cobrança Simples para Descontada",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "52",
                        Descricao= "-Reembolso de título Descontado                            ",
                        StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                    }
                }
            });
            // Occurrences 96, 97 and 98 record protest and fee charges. They have no Motivos list
            // and use NaoAlterar.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "96",
                Descricao = "Despesas de Protesto                                        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // This entry is defined by its code and NaoAlterar status only, with no Motivos list
            // assigned.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "97",
                Descricao = "Despesas de Sustação de Protesto                            ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence 98 is the highest occurrence code in this table.
            codigos.Add(new OcorrenciaBancaria
            {
                Codigo = "98",
                Descricao = "Débito de Custas Antecipadas                                ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // The list holds 34 occurrences. Any code not added above is missing from it, so a
            // return-file line carrying such a code finds no entry here.
            return codigos;
        }
    }
}
