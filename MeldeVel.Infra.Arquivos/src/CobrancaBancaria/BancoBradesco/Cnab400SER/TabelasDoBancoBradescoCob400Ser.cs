/*
 * Supplies the Bradesco CNAB 400 code tables through the TabelasDoBanco overrides. Return
 * occurrences come from the Cnab400 table class. The other three methods build a new dictionary on
 * each call, keyed by two-digit, zero-padded code strings. Callers can change a returned
 * dictionary without affecting later calls.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER
{
    public partial class TabelasDoBancoBradescoCob400Ser : TabelasDoBanco
    {
        /// <summary>
        /// Bradesco's CNAB 400 return occurrences (TabelasDoBancoBradescoCob400).
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new Cnab400.TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

        /// <summary>
        /// Retorna o dicionário de espécies de documentos
        /// </summary>
        /// <returns>Dicioanário</returns>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys match the two-position Especie field of detail record 1, which is right-aligned
            // with zero padding, so look up "01" rather than "1".
            Dictionary<string, string> dcDados = new Dictionary<string, string>();
            dcDados["01"] = "Duplicata Mercantil";
            // From here on the descriptions carry trailing spaces, but "Duplicata Mercantil" does
            // not, so trim before comparing text.
            dcDados["02"] = "Nota Promissória  ";
            dcDados["03"] = "Nota de Seguro    ";
            dcDados["04"] = "Cobrança Seriada  ";
            dcDados["05"] = "Recibo            ";
            dcDados["10"] = "Letras de Câmbio  ";
            dcDados["11"] = "Nota de Débito    ";
            dcDados["12"] = "Duplicata de Serv.";
            dcDados["31"] = "Cartão de Crédito ";
            dcDados["32"] = "Boleto de Proposta";
            dcDados["99"] = "Outros            ";

            return dcDados;
        }

        /// <summary>
        /// Retorna o dicionário de siglas das espécies de documentos
        /// </summary>
        /// <returns>Dicioanário</returns>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Uses the same keys as ObterEspeciesDeDocumentos, so one code works in both; for
            // example "12" gives "Duplicata de Serv." there and "DS" here. Siglas are two or three
            // letters long, for example "BDP" and "OUT".
            Dictionary<string, string> dcDados = new Dictionary<string, string>();
            dcDados["01"] = "DM";
            dcDados["02"] = "NP";
            dcDados["03"] = "NS";
            dcDados["04"] = "CS";
            dcDados["05"] = "RC";
            dcDados["10"] = "LC";
            dcDados["11"] = "ND";
            dcDados["12"] = "DS";
            dcDados["31"] = "CC";
            dcDados["32"] = "BDP";
            dcDados["99"] = "OUT";

            return dcDados;
        }

        /// <summary>
        /// Retorna o dicionario de ações da remessa
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys are the two-digit codes for CodigoOcorrencia in detail record 1. Codes between
            // listed ones, such as "10" to "17", have no entry, so the indexer throws
            // KeyNotFoundException for them; TryGetValue avoids that.
            Dictionary<string, string> dcDados = new Dictionary<string, string>();
            // The descriptions keep trailing spaces, so trim before showing or comparing them.
            dcDados["01"] = "Remessa                                 ";
            dcDados["02"] = "Pedido de baixa                         ";
            dcDados["03"] = "Pedido de Protesto Falimentar           ";
            dcDados["04"] = "Concessão de abatimento                 ";
            dcDados["05"] = "Cancelamento de abatimento concedido    ";
            dcDados["06"] = "Alteração de vencimento                 ";
            dcDados["07"] = "Alteração do controle do participante   ";
            dcDados["08"] = "Alteração de seu número                 ";
            dcDados["09"] = "Pedido de protesto                      ";
            dcDados["18"] = "Sustar protesto e baixar Título         ";
            dcDados["19"] = "Sustar protesto e manter em carteira    ";
            dcDados["20"] = "Alteração de valor*                     ";
            dcDados["21"] = "Alteração de valor com emissão de Boleto";
            dcDados["22"] = "Transferência Cessão crédito ID. Prod.10";
            dcDados["23"] = "Transferência entre Carteiras           ";
            dcDados["24"] = "Dev. Transferência entre Carteiras      ";
            dcDados["31"] = "Alteração de outros dados               ";
            dcDados["32"] = "Instrução de Negativação                ";
            dcDados["45"] = "Pedido de Negativação                   ";
            dcDados["46"] = "Excluir Negativação com baixa           ";
            dcDados["47"] = "Excluir negativação e manter pendente   ";
            dcDados["68"] = "Acerto nos dados do rateio de crédito   ";
            dcDados["69"] = "Cancelamento do rateio de crédito       ";

            return dcDados;
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public TabelasDoBancoBradescoCob400Ser()
        {
        }
    }
}
