/*
 * Supplies the lookup tables for the Bradesco CNAB 400 OSS layout by overriding TabelasDoBanco.
 * The return occurrences are taken from the plain CNAB 400 Bradesco tables. The document kinds,
 * their abbreviations and the remittance actions are listed here. Each dictionary maps a
 * two-character code to a text; the codes are as wide as the Especie and CodigoOcorrencia fields
 * of the type-1 record. Each dictionary method builds a new dictionary on every call, so a caller
 * that edits a result does not change what later calls return.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS
{
    public class TabelasDoBancoBradescoCob400Oss : TabelasDoBanco
    {
        /// <summary>
        /// Bradesco's CNAB 400 return occurrences (TabelasDoBancoBradescoCob400).
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new Cnab400.TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

        /// <summary>
        /// Keys are strings, so a lookup needs the leading zero: "1" does not find "01". An indexer
        /// lookup of a code that is not listed throws KeyNotFoundException. Most descriptions carry
        /// trailing blanks, so they may need trimming before display.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata Mercantil" },
                { "02", "Nota Promissória  " },
                { "03", "Nota de Seguro    " },
                { "04", "Cobrança Seriada  " },
                { "05", "Recibo            " },
                { "10", "Letras de Câmbio  " },
                { "11", "Nota de Débito    " },
                { "12", "Duplicata de Serv." },
                { "31", "Cartão de Crédito " },
                { "32", "Boleto de Proposta" },
                { "99", "Outros            " },
            };
        }

        /// <summary>
        /// Uses the same keys as ObterEspeciesDeDocumentos, so a code found there finds its
        /// abbreviation here too. The abbreviations run from two to three letters.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>()
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "04", "CS" },
                { "05", "RC" },
                { "10", "LC" },
                { "11", "ND" },
                { "12", "DS" },
                { "31", "CC" },
                { "32", "BDP" },
                { "99", "OUT" },
            };
        }

        /// <summary>
        /// Each description is padded with blanks to 40 characters. A duplicate key added to this
        /// initializer would throw ArgumentException each time the method runs.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>()
            {
                {"01", "Remessa                                 "},
                {"02", "Pedido de baixa                         "},
                {"03", "Pedido de Protesto Falimentar           "},
                {"04", "Concessão de abatimento                 "},
                {"05", "Cancelamento de abatimento concedido    "},
                {"06", "Alteração de vencimento                 "},
                {"07", "Alteração do controle do participante   "},
                {"08", "Alteração de seu número                 "},
                {"09", "Pedido de protesto                      "},
                {"18", "Sustar protesto e baixar Título         "},
                {"19", "Sustar protesto e manter em carteira    "},
                {"20", "Alteração de valor*                     "},
                {"21", "Alteração de valor com emissão de Boleto"},
                {"22", "Transferência Cessão crédito ID. Prod.10"},
                {"23", "Transferência entre Carteiras           "},
                {"24", "Dev. Transferência entre Carteiras      "},
                {"31", "Alteração de outros dados               "},
                {"32", "Instrução de Negativação                "},
                {"45", "Pedido de Negativação                   "},
                {"46", "Excluir Negativação com baixa           "},
                {"47", "Excluir negativação e manter pendente   "},
                {"68", "Acerto nos dados do rateio de crédito   "},
                {"69", "Cancelamento do rateio de crédito       "}
            };
        }
    }
}
