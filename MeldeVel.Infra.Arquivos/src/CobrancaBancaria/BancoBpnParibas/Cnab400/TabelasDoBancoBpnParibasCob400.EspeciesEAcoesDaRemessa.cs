namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400;

using System.Collections.Generic;

/// <summary>
/// Contém os elementos de tabela da entidade <see cref="TabelasDoBancoBpnParibasCob400"/>
/// </summary>
public partial class TabelasDoBancoBpnParibasCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Obtém as espécies de documentos do CNAB de cobrança
        /// </summary>
        /// <returns>Retorna as espécies de documentos em formato de <see cref="Dictionary{TKey, TValue}"/></returns>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys are two-digit codes, the same width as the Especie field of the type 1 detail
            // line. Descriptions are padded with trailing spaces to a common width, so callers
            // that trim or compare them should allow for that padding. A new dictionary is built
            // on every call, so a caller that changes it does not affect later calls.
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
                    { "99", "Outros            " },
                };
        }

        /// <summary>
        /// Obtém as siglas das espécies de documentos do CNAB de cobrança
        /// </summary>
        /// <returns>Retorna as siglas em formato de <see cref="Dictionary{TKey, TValue}"/></returns>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // This table uses the same keys as ObterEspeciesDeDocumentos, so one code looks up
            // both the description and the abbreviation. Adding a document type means adding its
            // code to both tables.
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
                    { "32", "BDP"},
                    { "99", "OUT"},
                };
        }
        
        /// <summary>
        /// Obtém as ações da remessa do CNAB de cobrança
        /// </summary>
        /// <returns>Retorna as ações da remessa em formato de <see cref="Dictionary{TKey, TValue}"/></returns>
        /// <remarks>Comandos de Instrução para Registro em Cobrança</remarks>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys are two-digit codes, the same width as CodigoOcorrencia in the type 1 detail
            // line. Most descriptions are padded with trailing spaces to 40 characters. The gaps
            // in the numbering, such as 10 to 17, come from the bank's table and are not an error.
            return new Dictionary<string, string>
                {
                    {"01","Remessa\t\t\t\t\t\t\t\t  "},
                    {"02","Pedido de baixa                         "},
                    {"03","Pedido de Protesto Falimentar           "},
                    {"04","Concessão de abatimento                 "},
                    {"05","Cancelamento de abatimento concedido    "},
                    {"06","Alteração de vencimento                 "},
                    {"07","Alteração do controle do participante   "},
                    {"08","Alteração de seu número                 "},
                    {"09","Pedido de protesto                      "},
                    {"18","Sustar protesto e baixar Título         "},
                    {"19","Sustar protesto e manter em carteira    "},
                    {"22","Transferência Cessão crédito ID. Prod.10"},
                    {"23","Transferência entre Carteiras           "},
                    {"24","Dev. Transferência entre Carteiras      "},
                    {"31","Alteração de outros dados               "},
                    {"68","Acerto nos dados do rateio de Crédito   "},
                    {"69","Cancelamento do rateio de crédito.      "},
                };
        }
    }
