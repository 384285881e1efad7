/*
 * Supplies the Sicredi CNAB 150 lookup tables that TabelasDoBanco exposes: return occurrence codes
 * with the boleto status each leads to, document kinds in short and long forms, and remittance
 * action descriptions. Each method builds a new collection on every call, so a caller that edits
 * the result changes only its own copy. Keys are two-character codes, and a code absent from a
 * table simply has no entry.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    /// <summary>
    /// Overrides the TabelasDoBanco table methods with Sicredi values and declares no fields, so
    /// the results depend on nothing but the literals below.
    /// </summary>
    public class TabelasDoBancoSicrediCob150 : TabelasDoBanco
    {
        /// <summary>
        /// Codes 00 and 31 map to Baixado, while every other listed code maps to Rejeitado;
        /// StatusTitulo stores the enum converted to int. Codes not listed, such as 03 or 11, are
        /// absent, so a search by Codigo finds nothing for them.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Each Codigo is two characters, matching record F's CodigoDeRetorno. Descriptions
            // keep their trailing tabs and spaces exactly as written, so code that compares or
            // displays Descricao sees that padding unless it trims.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria {Codigo = "00",Descricao = "Débito efetuado\t\t\t\t\t\t\t\t\t\t\t                        ",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                new OcorrenciaBancaria {Codigo = "01",Descricao = "Débito não efetuado - Insuficiência de fundos \t\t\t\t\t\t\t\t\t    ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "02",Descricao = "Débito não efetuado - Conta corrente não cadastrada \t\t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "04",Descricao = "Débito não efetuado - Outras restrições \t\t\t\t\t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "05",Descricao = "Débito não efetuado – valor do débito excede valor limite aprovado. \t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "10",Descricao = "Débito não efetuado - Agência em regime de encerramento \t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "12",Descricao = "Débito não efetuado - Valor inválido \t\t\t\t\t\t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "13",Descricao = "Débito não efetuado - Data de lançamento inválida \t\t\t\t\t\t\t\t    ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "14",Descricao = "Débito não efetuado - Agência inválida \t\t\t\t\t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "15",Descricao = "Débito não efetuado - conta corrente inválida \t\t\t\t\t\t\t\t\t    ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "18",Descricao = "Débito não efetuado - Data do débito anterior à do processamento \t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "19",Descricao = "Débito não efetuado – Agência/Conta não pertence ao CPF/CNPJ informado             ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "20",Descricao = "Débito não efetuado – conta conjunta não solidária                                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "30",Descricao = "Débito não efetuado - Sem contrato de débito automático \t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "31",Descricao = "Débito efetuado em data diferente da data informada – feriado na praça de débito \t",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                new OcorrenciaBancaria {Codigo = "96",Descricao = "Manutenção do Cadastro “97” = Cancelamento - Não encontrado \t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "97",Descricao = "Cancelamento - Não encontrado                                                      ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "98",Descricao = "Cancelamento - Não efetuado, fora do tempo hábil \t\t\t\t\t\t\t\t\t",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancaria {Codigo = "99",Descricao = "Cancelamento - cancelado conforme solicitação \t\t\t\t\t\t\t\t\t    ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
            };
        }
        
        /// <summary>
        /// Returns the short abbreviations, keyed by the same two-digit codes as
        /// ObterSiglaEspeciesDeDocumentos.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A duplicate key in this initializer would throw ArgumentException on every call, so
            // each code must appear only once; the same holds for the other two dictionaries.
            return new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
                {"03", "NS"},
                {"05", "REC"},
                {"08", "LC"},
                {"09", "WAR"},
                {"10", "CH"},
                {"12", "DS"},
                {"13", "ND"},
                {"15", "AS"},
                {"25", "DAU"},
                {"26", "DAE"},
                {"27", "DAM"},
            };
        }        
        
        /// <summary>
        /// Returns the full names of the document kinds, each padded with trailing spaces to 26
        /// characters, under the same codes as the abbreviations above.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // For example, key 12 gives "Duplicata de Serviço" followed by six spaces, since that
            // name is 20 characters long.
            return new Dictionary<string, string>
            {
                {"01", "Duplicata Mercantil       " },
                {"02", "Nota Promissória          " },
                {"03", "Nota de Seguro            " },
                {"05", "Recibo                    " },
                {"08", "Letra de Câmbio           " },
                {"09", "Warrant                   " },
                {"10", "Cheque                    " },
                {"12", "Duplicata de Serviço      " },
                {"13", "Nota de Débito            " },
                {"15", "Apólice de Seguro         " },
                {"25", "Dívida Ativa da União     " },
                {"26", "Dívida Ativa de Estado    " },
                {"27", "Dívida Ativa de Município "}
            };
        } 
        /// <summary>
        /// Codes are not contiguous: 13 to 15, 17 to 30 and 41 to 84 have no entry, so the indexer
        /// throws KeyNotFoundException for them and TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Descriptions carry trailing spaces; code 08 is the longest text, 52 characters plus
            // one trailing space.
            return new Dictionary<string, string>
            {
                {"01", "Registro de títulos                                  "},
                {"02", "Solicitação de baixa                                 "},
                {"03", "Pedido de débito em conta                            "},
                {"04", "Concessão de abatimento                              "},
                {"05", "Cancelamento de abatimento                           "},
                {"06", "Alteração de vencimento de título                    "},
                {"07", "Alteração do número de controle do participante      "},
                {"08", "Alteração do número do titulo dado pelo Beneficiário "},
                {"09", "Instrução para protestar                             "},
                {"10", "Instrução para sustar protesto                       "},
                {"11", "Instrução para dispensar juros                       "},
                {"12", "Alteração de nome e endereço do Pagador              "},
                {"16", "Alterar Juros de Mora                                "},
                {"31", "Conceder desconto                                    "},
                {"32", "Não conceder desconto                                "},
                {"33", "Retificar dados da concessão de desconto             "},
                {"34", "Alterar data para concessão de desconto              "},
                {"35", "Cobrar multa                                         "},
                {"36", "Dispensar multa                                      "},
                {"37", "Dispensar indexador                                  "},
                {"38", "Dispensar prazo limite de recebimento                "},
                {"39", "Alterar prazo limite de recebimento                  "},
                {"40", "Alterar modalidade (Vide Observações)                "},
                {"85", "Inclusão de Negativação Sem Protesto                 "},
                {"86", "Exclusão de Negativação Sem Protesto                 "}
            };
        }
    }
}
