/*
 * Lookup tables for FitBank: one API occurrence, fifteen document kinds with names and matching
 * short codes, and one remittance action. Every table is built anew on each call, so a caller's
 * changes to a result are not kept; BancoFitBankCobApiLayout forwards its lookups here.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFitBank
{
    public partial class TabelasDoBancoFitBank : TabelasDoBanco
    {
        /// <summary>
        /// A single generic occurrence, as the other API layouts have: slip events come through the
        /// API and its web hook (occurrence "00"), not a return file, so NaoAlterar leaves the status.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias() => new List<OcorrenciaBancaria>
        {
            new OcorrenciaBancaria { Codigo = "00", Descricao = "API", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar }
        };

        /// <summary>
        /// Names are right-padded with spaces to a 30-character width; the keys are the same
        /// fifteen codes the sigla table uses.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                { "01", "DUPLICATA MERCANTIL           "},
                { "02", "NOTA PROMISSÓRIA              "},
                { "03", "NOTA DE SEGURO                "},
                { "04", "MENSALIDADE ESCOLAR           "},
                { "05", "RECIBO                        "},
                { "06", "CONTRATO                      "},
                { "07", "COSSEGUROS                    "},
                { "08", "DUPLICATA DE SERVIÇO          "},
                { "09", "LETRA DE CÂMBIO               "},
                { "13", "NOTA DE DÉBITOS               "},
                { "15", "DOCUMENTO DE DÍVIDA           "},
                { "16", "ENCARGOS CONDOMINIAIS         "},
                { "17", "CONTA DE PRESTAÇÃO DE SERVIÇOS"},
                { "18", "BOLETO DE PROPOSTA            "},
                { "99", "DIVERSOS                      "},                
            };
        }

        /// <summary>
        /// Same keys as ObterEspeciesDeDocumentos, each mapped to a two- or three-letter sigla,
        /// e.g. '17' to 'CPS'.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>
            {
                { "01", "DM"  },
                { "02", "NP"  },
                { "03", "NS"  },
                { "04", "ME"  },
                { "05", "RC"  },
                { "06", "CTO" },
                { "07", "CS"  },
                { "08", "DS"  },
                { "09", "LC"  },
                { "13", "ND"  },
                { "15", "DD"  },
                { "16", "EC"  },
                { "17", "CPS" },
                { "18", "BP"  },
                { "99", "DIV" },
            };
        }
        
        /// <summary>
        /// A single action, '01', for registering slips through the API, since the remittance
        /// generator for this layout throws.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            return new Dictionary<string, string>
            {
                {"01", "API Registro de Boletos"}
            };
        }
    }
}
