/*
 * Supplies the bank's CNAB 400 code tables for this layout by overriding TabelasDoBanco. Return
 * occurrences are taken from the Cnab400 table class, while document species, their abbreviations
 * and remittance actions are built here. Each method builds a new dictionary on every call, so a
 * caller may change the result without affecting later calls. Keys are two-digit codes with gaps,
 * so the indexer throws KeyNotFoundException for an absent code, such as "06" among the species;
 * TryGetValue avoids that.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA
{
    public class TabelasDoBancoBradescoCob400Draravia : TabelasDoBanco
    {
        /// <summary>
        /// Bradesco's CNAB 400 return occurrences (TabelasDoBancoBradescoCob400).
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new Cnab400.TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

        /// <summary>
        /// Descriptions carry trailing blanks toward a common width, so "Recibo" comes back padded;
        /// trim them before comparing or displaying the text.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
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
                { "99", "Outros            " }
            };
        }
        /// <summary>
        /// This table uses the same eleven keys as ObterEspeciesDeDocumentos, so a species code
        /// found in one table is found in the other. The abbreviations are two or three letters.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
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
                { "99", "OUT" }
            };
        }
        /// <summary>
        /// Action descriptions are padded with trailing blanks so they line up; the longest entry,
        /// code 21, is 40 characters. A caller matching this text must trim it first.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                { "01", "Remessa                                 " },
                { "02", "Pedido de baixa                         " },
                { "03", "Pedido de Protesto Falimentar           " },
                { "04", "Concessão de abatimento                 " },
                { "05", "Cancelamento de abatimento concedido    " },
                { "06", "Alteração de vencimento                 " },
                { "07", "Alteração do controle do participante   " },
                { "08", "Alteração de seu número                 " },
                { "09", "Pedido de protesto                      " },
                { "18", "Sustar protesto e baixar Título         " },
                { "19", "Sustar protesto e manter em carteira    " },
                { "20", "Alteração de valor*                     " },
                { "21", "Alteração de valor com emissão de Boleto" },
                { "22", "Transferência Cessão crédito ID. Prod.10" },
                { "23", "Transferência entre Carteiras           " },
                { "24", "Dev. Transferência entre Carteiras      " },
                { "31", "Alteração de outros dados               " },
                { "32", "Instrução de Negativação                " },
                { "45", "Pedido de Negativação                   " },
                { "46", "Excluir Negativação com baixa           " },
                { "47", "Excluir negativação e manter pendente   " },
                { "68", "Acerto nos dados do rateio de crédito   " },
                { "69", "Cancelamento do rateio de crédito       " }
            };

        }
    }
}
