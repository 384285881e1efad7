using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    public partial class TabelasDoBancoSicredi400 : TabelasDoBanco
    {
        /// <summary>
        /// Each call builds a new dictionary, so a caller may change the result without affecting
        /// other callers. The descriptions are space-padded to one common width, so keep that
        /// padding when adding an entry.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos() => new Dictionary<string, string>
        {
            { "A", "Duplicata Mercantil por Indicação  " },
            { "B", "Duplicata Rural                    " },
            { "C", "Nota Promissória                   " },
            { "D", "Nota Promissória Rural             " },
            { "E", "Nota de Seguros                    " },
            { "G", "Recibo                             " },
            { "H", "Letra de Câmbio                    " },
            { "I", "Nota de Débito                     " },
            { "J", "Duplicata de Serviço por Indicação " },
            { "K", "Outros                             " }
        };

        /// <summary>
        /// These keys match ObterEspeciesDeDocumentos, so a kind letter resolves to both a name and
        /// an abbreviation. Add or remove a kind in both tables together.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => new Dictionary<string, string>
        {
            { "A", "DMI" },
            { "B", "DR"  },
            { "C", "NP"  },
            { "D", "NR"  },
            { "E", "NS"  },
            { "G", "RC"  },
            { "H", "LC"  },
            { "I", "ND"  },
            { "J", "DSI" },
            { "K", "OS"  }
        };

        /// <summary>
        /// The keys are two-digit action codes as written in the Ocorrencia field of a detail
        /// record. The descriptions are padded to the 40-character width of the longest entry.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa() => new Dictionary<string, string>
        {
            { "01", "Cadastro de título                      " },
            { "02", "Pedido de baixa                         " },
            { "04", "Concessão de abatimento                 " },
            { "05", "Cancelamento de abatimento concedido    " },
            { "06", "Alteração de vencimento                 " },
            { "09", "Pedido de protesto                      " },
            { "18", "Sustar protesto e baixar título         " },
            { "19", "Sustar protesto e manter em carteira    " },
            { "31", "Alteração de outros dados               " },
            { "45", "Incluir Negativação                     " },
            { "75", "Excluir Negativação e Manter em Carteira" },
            { "76", "Excluir Negativação e Baixar título     " }
        };
    }
}
