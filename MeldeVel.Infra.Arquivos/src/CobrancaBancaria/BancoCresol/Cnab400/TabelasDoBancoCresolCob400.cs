/*
 * Supplies the Cresol CNAB 400 lookup tables by overriding TabelasDoBanco: occurrence codes,
 * document kinds with descriptions and short forms, and remittance actions. The three dictionary
 * methods each build a new dictionary on every call, so a caller may change the result without
 * affecting later calls. Keys are two-character strings such as "02", so a lookup with an unpadded
 * code like "2" finds nothing.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400
{
    public class TabelasDoBancoCresolCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Cresol's CNAB 400 is Bradesco's layout, occurrence and reason codes included: the table is
        /// the one of Cresol's Bradesco CNAB 400.
        /// </summary>
        public override List<Bancos.Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias() => new BancoBradesco.Cnab400CRE.TabelasDoBancoBradescoCob400Cresol().OcorrenciaBancarias();

        /// <summary>
        /// Maps the two-digit document kind written into Especie to its description. The
        /// descriptions carry trailing spaces, so trim them before comparing or showing them. Codes
        /// are not contiguous: 03, 05 and others have no entry, and reading them with the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                {"01", "Cheque                          "},
                {"02", "Duplicata mercantil             "},
                {"04", "Duplicata de serviço            "},
                {"06", "Duplicata rural                 "},
                {"07", "Letra de câmbio                 "},
                {"12", "Nota promissória                "},
                {"17", "Recibo                          "},
                {"19", "Nota de débito                  "},
                {"26", "Warrant                         "},
                {"27", "Dívida ativa de estado          "},
                {"28", "Dívida ativa de município       "},
                {"29", "Dívida ativa da união           "},
                {"30", "Encargos condominiais           "},
                {"32", "Boleto Proposta                 "},
                {"99", "Outros                          "}
            };
        }
        /// <summary>
        /// Has the same fifteen keys as ObterEspeciesDeDocumentos, with two- or three-letter short
        /// forms and no padding. The two methods must be kept in step, since a code added to only
        /// one makes a lookup in the other fail.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                {"01", "CH" },
                {"02", "DM" },
                {"04", "DS" },
                {"06", "DR" },
                {"07", "LC" },
                {"12", "NP" },
                {"17", "RC" },
                {"19", "ND" },
                {"26", "WAR" },
                {"27", "DAE" },
                {"28", "DAM" },
                {"29", "DAU" },
                {"30", "EC" },
                {"32", "BP" },
                {"99", "OUT" }
            };
        }
        /// <summary>
        /// Maps the two-digit remittance action code to its description. The descriptions are
        /// padded with trailing spaces, and codes 21 and 22 fill all 40 characters with none. Only
        /// the listed codes exist, so an unlisted one such as 10 is not a key.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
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
