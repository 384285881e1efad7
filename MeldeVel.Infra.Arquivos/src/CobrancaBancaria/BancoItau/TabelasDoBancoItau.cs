/*
 * Supplies Itaú's lookup tables for bank collection files by overriding the base bank-table
 * methods with Itaú's codes. Document species, their abbreviations and remittance actions are each
 * built as a fresh dictionary keyed by two-digit string codes. Return occurrences are not held
 * here: each call creates the Guanabara layout's table object and returns its list. The methods
 * share no state, so they can be called in any order and any number of times.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau
{
    public partial class TabelasDoBancoItau : TabelasDoBanco
    {
        /// <summary>
        /// Itaú's return occurrences with their reasons, as the Guanabara layout's table holds them.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new Cnab400Guanabara.TabelasDoBancoItauCob400Guanabara().OcorrenciaBancarias();

        /// <summary>
        /// Returns a new dictionary on every call, so callers may modify it without affecting later
        /// calls. Keys are two-digit codes with gaps (no 10 to 12, 14), and descriptions are
        /// right-padded to a common width of 30.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys are strings, so a lookup must use the zero-padded form: "05" finds RECIBO,
            // while "5" is absent. Each description carries its own trailing spaces, so RECIBO (6
            // letters) is followed by 24 spaces to reach width 30. A caller that wants the bare
            // name must trim it. Adding a code that is already present makes the collection
            // initializer throw ArgumentException on every call, not only once.
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"01","DUPLICATA MERCANTIL           "},
                {"02","NOTA PROMISSÓRIA              "},
                {"03","NOTA DE SEGURO                "},
                {"04","MENSALIDADE ESCOLAR           "},
                {"05","RECIBO                        "},
                {"06","CONTRATO                      "},
                {"07","COSSEGUROS                    "},
                {"08","DUPLICATA DE SERVIÇO          "},
                {"09","LETRA DE CÂMBIO               "},
                {"13","NOTA DE DÉBITOS               "},
                {"15","DOCUMENTO DE DÍVIDA           "},
                {"16","ENCARGOS CONDOMINIAIS         "},
                {"17","CONTA DE PRESTAÇÃO DE SERVIÇOS"},
                {"18","BOLETO DE PROPOSTA            "},
                {"99","DIVERSOS                      "}
            };
            // Absent codes such as "10" or "14" make the indexer throw KeyNotFoundException, so
            // callers reading unchecked codes should use TryGetValue.
            return retorno;
        }

        /// <summary>
        /// Keys match ObterEspeciesDeDocumentos one for one, so a code added to one table needs its
        /// counterpart in the other.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Unlike the descriptions, these abbreviations are not padded and have different
            // lengths. For example, "01" gives "DM" (2 characters) and "06" gives "CTO" (3
            // characters), so any fixed-width output must pad them itself.
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"01","DM"},
                {"02","NP"},
                {"03","NS"},
                {"04","ME"},
                {"05","RC"},
                {"06","CTO"},
                {"07","CS"},
                {"08","DS"},
                {"09","LC"},
                {"13","ND"},
                {"15","DD"},
                {"16","EC"},
                {"17","CPS"},
                {"18","BP"},
                {"99","DIV"}
            };
            // As in the species table, a new dictionary is built for each call, so changes a
            // caller makes to it stay local.
            return retorno;
        }

        /// <summary>
        /// Descriptions are padded to one fixed width so they line up, except code 71, which is
        /// shorter and contains lowercase text.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The codes skip many values, for example 03, 12 to 17 and 19 to 29. Several
            // descriptions contain accented letters, and entry 71 also contains an en dash. Their
            // length in characters therefore differs from their length in bytes under a multibyte
            // encoding such as UTF-8. This matters wherever the text is placed into byte-counted
            // fields.
            var retorno = new System.Collections.Generic.Dictionary<string, string>
            {
                {"01" , "REMESSA                                                                                   "},
                {"02" , "PEDIDO DE BAIXA                                                                           "},
                {"04" , "CONCESSÃO DE ABATIMENTO (INDICADOR 12.5)                                                  "},
                {"05" , "CANCELAMENTO DE ABATIMENTO                                                                "},
                {"06" , "ALTERAÇÃO DO VENCIMENTO                                                                   "},
                {"07" , "ALTERAÇÃO DO USO DA EMPRESA                                                               "},
                {"08" , "ALTERAÇÃO DO SEU NÚMERO                                                                   "},
                {"09" , "PROTESTAR                                                                                 "},
                {"10" , "NÃO PROTESTAR                                                                             "},
                {"11" , "PROTESTO PARA FINS FALIMENTARES                                                           "},
                {"18" , "SUSTAR O PROTESTO                                                                         "},
                {"30" , "EXCLUSÃO DE SACADOR AVALISTA                                                              "},
                {"31" , "ALTERAÇÃO DE OUTROS DADOS                                                                 "},
                {"34" , "BAIXA POR TER SIDO PAGO DIRETAMENTE AO BENEFICIÁRIO                                       "},
                {"35" , "CANCELAMENTO DE INSTRUÇÃO                                                                 "},
                {"37" , "ALTERAÇÃO DO VENCIMENTO E SUSTAR PROTESTO                                                 "},
                {"38" , "BENEFICIÁRIO NÃO CONCORDA COM ALEGAÇÃO DO PAGADOR                                         "},
                {"47" , "BENEFICIÁRIO SOLICITA DISPENSA DE JUROS                                                   "},
                {"49" , "ALTERAÇÃO DE DADOS EXTRAS (REGISTRO DE MULTA)                                             "},
                {"66" , "ENTRADA EM NEGATIVAÇÃO EXPRESSA                                                           "},
                {"67" , "NÃO NEGATIVAR (INIBE A ENTRADA EM NEGATIVAÇÃO EXPRESSA)                                   "},
                {"68" , "EXCLUIR NEGATIVAÇÃO EXPRESSA (ATÉ 15 DIAS CORRIDOS APÓS A ENTRADA EM NEGATIVAÇÃO EXPRESSA)"},
                {"69" , "CANCELAR NEGATIVAÇÃO EXPRESSA (APÓS TÍTULO TER SIDO NEGATIVADO)                           "},
                {"71" , "REMESSA – BOLECODE (emissão do boleto e QR Code pix)"},
                {"93" , "DESCONTAR TÍTULOS ENCAMINHADOS NO DIA                                                     "}
            };
            // The caller receives its own copy of the table, so removing or adding actions affects
            // only that caller's dictionary.
            return retorno;
        }
    }
}
