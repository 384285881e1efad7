/*
 * Provides fixed lookup tables for bank collection files: document species codes with padded
 * descriptions, the same codes with short abbreviations, remittance action codes, and return
 * occurrence codes that each carry a boleto status and, for some, a list of reason codes with
 * their own status. The class has four overrides of the TabelasDoBanco members. Each one builds a
 * new collection from literals every time it runs, so there is no shared state and no call order
 * to respect. Codes are strings and must match exactly. The species and abbreviation tables use
 * the same 33 keys, so a code taken from one can index the other.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    /// <summary>
    /// Holds no fields, so every table comes only from the literals in its method. Changing an
    /// entry changes what every caller of that override sees from then on, and no other copy needs
    /// to be kept in step.
    /// </summary>
    public class TabelasDoBancoBanrisul : TabelasDoBanco
    {
        /// <summary>
        /// Returns the document species table: two-digit code to description, covering codes 01 to
        /// 32 plus 99. A new Dictionary is made on every call, so a caller may add or remove
        /// entries without affecting later callers. The cost is one allocation of 33 entries per
        /// call.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys are text, not numbers, so a lookup with "2" misses and only "02" finds "DM
            // Duplicata Mercantil". The collection initializer calls Add for each pair, so a
            // repeated key would throw ArgumentException every time this method runs. Descriptions
            // keep their trailing spaces, so comparing or displaying them usually needs a Trim
            // first. For 01 to 24 and for 31 and 32 the text begins with the abbreviation. For 25
            // to 30 and 99 it does not, and the abbreviation is only available from
            // ObterSiglaEspeciesDeDocumentos.
            return new Dictionary<string, string>
            {
                {"01", "CH Cheque                             "},
                {"02", "DM Duplicata Mercantil                "},
                {"03", "DMI Duplicata Mercantil p/ Indicação  "},
                {"04", "DS Duplicata de Serviço               "},
                {"05", "DSI Duplicata de Serviço p/ Indicação "},
                {"06", "DR Duplicata Rural                    "},
                {"07", "LC Letra de Câmbio                    "},
                {"08", "NCC Nota de Crédito Comercial         "},
                {"09", "NCE Nota de Crédito a Exportação      "},
                {"10", "NCI Nota de Crédito Industrial        "},
                {"11", "NCR Nota de Crédito Rural             "},
                {"12", "NP Nota Promissória                   "},
                {"13", "NPR Nota Promissória Rural            "},
                {"14", "TM Triplicata Mercantil               "},
                {"15", "TS Triplicata de Serviço              "},
                {"16", "NS Nota de Seguro                     "},
                {"17", "RC Recibo                             "},
                {"18", "FAT Fatura                            "},
                {"19", "ND Nota de Débito                     "},
                {"20", "AP Apólice de Seguro                  "},
                {"21", "ME Mensalidade Escolar                "},
                {"22", "PC Parcela de Consórcio               "},
                {"23", "NF Nota Fiscal                        "},
                {"24", "DD Documento de Dívida „              "},
                {"25", "Cédula de Produto Rural „             "},
                {"26", "Warrant „                             "},
                {"27", "Dívida Ativa de Estado „              "},
                {"28", "Dívida Ativa de Município „           "},
                {"29", "Dívida Ativa da União „               "},
                {"30", "Encargos condominiais „               "},
                {"31", "CC Cartão de Crédito „                "},
                {"32", "BDP – Boleto de Proposta              "},
                {"99", "Outros                                "}
            };
        }

        /// <summary>
        /// Returns the abbreviation for each species code, using exactly the 33 keys of
        /// ObterEspeciesDeDocumentos. Both tables must gain or lose a code together, or a lookup
        /// that succeeds in one will throw KeyNotFoundException through the indexer in the other. A
        /// new Dictionary is built on every call.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Values are unpadded, unlike the species descriptions. For example, "01" gives "CH"
            // here and "CH Cheque" followed by spaces there. Codes 25 to 30 and 99 map to
            // abbreviations such as "CPR" and "OUT" that do not appear in their descriptions. The
            // initializer rejects a duplicate key by throwing on each call, just as the species
            // table does.
            return new Dictionary<string, string>
            {
                {"01", "CH"},
                {"02", "DM"},
                {"03", "DMI"},
                {"04", "DS"},
                {"05", "DSI"},
                {"06", "DR"},
                {"07", "LC"},
                {"08", "NCC"},
                {"09", "NCE"},
                {"10", "NCI"},
                {"11", "NCR"},
                {"12", "NP"},
                {"13", "NPR"},
                {"14", "TM"},
                {"15", "TS"},
                {"16", "NS"},
                {"17", "RC"},
                {"18", "FAT"},
                {"19", "ND"},
                {"20", "AP"},
                {"21", "ME"},
                {"22", "PC"},
                {"23", "NF"},
                {"24", "DD"},
                {"25", "CPR"},
                {"26", "WAR"},
                {"27", "DAE"},
                {"28", "DAM"},
                {"29", "DAU"},
                {"30", "EC"},
                {"31", "CC"},
                {"32", "BDP"},
                {"99", "OUT"}
            };
        }

        /// <summary>
        /// Returns the remittance action table: code to description of the instruction being sent.
        /// The key set is not contiguous. It holds 01, 02, 04 to 14, 16 to 21, 68 and 69, so 03, 15
        /// and the codes between 22 and 67 give no entry. Code TryGetValue calls rather than using
        /// the indexer when it cannot be sure of the key. A fresh Dictionary is returned on each
        /// call.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The description for "01" is padded with tab characters, while the others use spaces.
            // String.Trim with no arguments removes both, but trimming only spaces leaves the tabs
            // on "01". Several actions reappear as return occurrences with matching text. Actions
            // 04 and 05 match occurrences 12 and 13, and actions 68 and 69 match occurrences 68
            // and 69. Keys are two-character strings, and Add throws on a duplicate.
            return new Dictionary<string, string>
            {
                {"01", "Remessa\t\t\t\t\t\t\t\t\t\t\t\t "},
                {"02", "Pedido baixa                                           "},
                {"04", "Concessão de abatimento                                "},
                {"05", "Cancelamento de abatimento                             "},
                {"06", "Alteração de vencimento                                "},
                {"07", "Alteração de uso empresa                               "},
                {"08", "Alteração do Seu Número                                "},
                {"09", "Protestar imediatamente                                "},
                {"10", "Sustação de protesto                                   "},
                {"11", "Não cobrar juros de mora                               "},
                {"12", "Reembolso e transferência Desconto e Vendor            "},
                {"13", "Reembolso e devolução Desconto e Vendor                "},
                {"14", "Dados do sacador                                       "},
                {"16", "Alteração do número de dias para protesto              "},
                {"17", "Protestar imediatamente para fins de falência          "},
                {"18", "Alteração do nome do Pagador                           "},
                {"19", "Alteração do endereço do Pagador                       "},
                {"20", "Alteração da cidade do Pagador                         "},
                {"21", "Alteração do CEP do Pagador (mudança de portadora)     "},
                {"68", "Acerto dos dados do rateio de crédito Vide item 2.6.1  "},
                {"69", "Cancelamento dos dados do rateio Vide item 2.6.1       "}
            };
        }

        /// <summary>
        /// Returns the return occurrence table as a new List on each call. Each entry has a code, a
        /// padded description, a status taken from StatusDeBoletoEnum and turned into an int with
        /// To&lt;int&gt;, and, for some entries only, a Motivos list. Entries written without
        /// Motivos never assign it in this initializer. Code reading the list cannot assume reason
        /// codes exist for every occurrence.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Unlike the dictionaries, a List accepts repeated codes without error, so a duplicate
            // Codigo would go unnoticed and a first-match search would return the earlier entry.
            // Occurrence codes are not all numeric: "AB" and "AC" close the list, so parsing
            // Codigo as an integer fails for them. Reason codes are only unique inside their
            // parent. For example, reason "38" under occurrence "06" has status Baixado, but under
            // "15" it has Confirmado. Reason "43" is NaoAlterar under 06 and 15, and Rejeitado
            // under 09, 10, 68 and 69. Find the occurrence first, then its reason.
            var retorno = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // Codes are matched as text. Entries are not in strict order: inside
                    // occurrence "03", reason "08" comes before "07". A search by position or a
                    // binary search would pick the wrong entry, so look up by code. A reason's
                    // status can differ from its parent's. Occurrence "06" is Baixado while its
                    // reason "39" is Rejeitado, and "68" is Rejeitado while "69" is Cancelado.
                    // Descriptions carry trailing tabs or spaces, as in this entry.
                    Codigo = "02",
                    Descricao = "Confirmação de entrada\t\t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "03",
                    Descricao = "Entrada rejeitada",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "01",	Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "02",	Descricao = "Agência/Conta/Número de controle – Inválido Cobrança Partilhada                                                                                    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "04",	Descricao = "Código do movimento não permitido para a carteira                                                                                                  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "05",	Descricao = "Código do movimento inválido                                                                                                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "08",	Descricao = "Nosso Número inválido                                                                                                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "07",	Descricao = "Título rejeitado na cobrança                                                                                                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "09",	Descricao = "Nosso Número duplicado                                                                                                                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "10",	Descricao = "Carteira inválida                                                                                                                                  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "15",	Descricao = "Características da cobrança incompatíveis – se a carteira e a moeda forem válidas e não existir espécie para combinação carteira/moeda             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "16",	Descricao = "Data de vencimento inválida                                                                                                                        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "17",	Descricao = "Data de vencimento anterior à data de emissão                                                                                                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "18",	Descricao = "Vencimento fora do prazo de operação                                                                                                               ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "20",	Descricao = "Valor do título inválido (não numérico)                                                                                                            ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "21",	Descricao = "Espécie do título inválida (arquivo de registro)                                                                                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "23",	Descricao = "Aceite inválido – verifica conteúdo válido                                                                                                         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "24",	Descricao = "Data de emissão inválida – verifica se a data é numérica e se está no formato válido                                                               ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "25",	Descricao = "Data de emissão posterior à data de processamento                                                                                                  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "26",	Descricao = "Código de juros de mora inválido                                                                                                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "27",	Descricao = "Valor/taxa de juros de mora inválido                                                                                                               ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "28",	Descricao = "Código do desconto inválido                                                                                                                        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "29",	Descricao = "Valor do desconto maior ou igual ao valor do título                                                                                                ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "30",	Descricao = "Desconto a conceder não confere                                                                                                                    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "32",	Descricao = "Valor de IOF inválido                                                                                                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "33",	Descricao = "Valor do abatimento inválido – para registro de título verifica se o campo é numérico e para concessão/cancelamento de abatimento indica o erro    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "34",	Descricao = "Valor do abatimento maior ou igual ao valor do título                                                                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "37",	Descricao = "Código para protesto inválido – rejeita o título se o campo for diferente de branco, 0, 1 ou 3                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "38",	Descricao = "Prazo para protesto inválido – se o código for 1 verifica se o campo é numérico                                                                    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "39",	Descricao = "Pedido de protesto não permitido para o título – não permite protesto para as carteiras R, S, N e X                                                ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "40",	Descricao = "Título com ordem de protesto emitida (para retorno de alteração)                                                                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "41",	Descricao = "Pedido de cancelamento/sustação de protesto inválido                                                                                               ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "42",	Descricao = "Código para baixa/devolução ou instrução inválido – verifica se o código é branco, 0, 1 ou 2                                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Prazo para baixa/devolução inválido – se o código é 1 verifica se o campo prazo é numérico                                                         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "44",	Descricao = "Código da moeda inválido                                                                                                                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "45",	Descricao = "Nome do Pagador inválido ou alteração do Pagador não permitida                                                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "46",	Descricao = "Tipo/número de inscrição do Pagador inválido                                                                                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "47",	Descricao = "Endereço não informado ou alteração de endereço não permitida                                                                                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "48",	Descricao = "CEP inválido ou alteração de CEP não permitida                                                                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "49",	Descricao = "CEP sem praça de cobrança ou alteração de cidade não permitida                                                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "50",	Descricao = "CEP referente a um Banco Correspondente                                                                                                            ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "52",	Descricao = "Unidade de Federação inválida ou alteração de UF não permitida                                                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "53",	Descricao = "Tipo/Número de inscrição do Sacador/Avalista inválido                                                                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "54",	Descricao = "Sacador/Avalista não informado – para espécie AD o nome do Sacador é obrigatório                                                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "57",	Descricao = "Código da multa inválido                                                                                                                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "58",	Descricao = "Data da multa inválida                                                                                                                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "59",	Descricao = "Valor/percentual da multa inválido                                                                                                                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "60",	Descricao = "Movimento para título não cadastrado – alteração ou devolução                                                                                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "62",	Descricao = "Tipo de impressão inválido – Segmento 3S                                                                                                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "63",	Descricao = "Entrada para título já cadastrado                                                                                                                  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "79",	Descricao = "Data de juros de mora inválido – valida data ou prazo na instrução de juros                                                                        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "80",	Descricao = "Data do desconto inválida – valida data ou prazo da instrução de desconto                                                                          ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "81",	Descricao = "CEP inválido do Sacador                                                                                                                            ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "83",	Descricao = "Tipo/Número de inscrição do Sacador inválido                                                                                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "84",	Descricao = "Sacador não informado                                                                                                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "86",	Descricao = "Seu número inválido (para retorno de alteração)                                                                                                    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "04",
                    Descricao = "Baixa de título liquidado por edital                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao = "Liquidação normal                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "38",	Descricao = "Rateio efetuado, Beneficiário aguardando crédito\t\t\t\t\t\t\t",	StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "39",	Descricao = "Rateio efetuado, Beneficiário já creditado                                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "40",	Descricao = "Rateio não efetuado, conta débito Beneficiário principal bloqueada         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "41",	Descricao = "Rateio não efetuado, conta Beneficiário encerrada                          ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "42",	Descricao = "Rateio não efetuado, código cálculo 2 (valor registro) e valor pago menor  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                                               ",	StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "07",
                    Descricao = "Liquidação parcial                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "08",
                    Descricao = "Baixa por pagamento, liquidação pelo saldo                            ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao = "Devolução automática                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "37",	Descricao = "Cancelamento de rateio por motivo de baixa comandada   ",	StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "Baixado conforme instruções                                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "37",	Descricao = "Cancelamento de rateio por motivo de baixa comandada   ",	StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "11",
                    Descricao	= "Arquivo levantamento                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "12",
                    Descricao	= "Concessão de abatimento                                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "13",
                    Descricao	= "Cancelamento de abatimento                                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "14",
                    Descricao	= "Vencimento alterado                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "15",
                    Descricao	= "Pagamento em cartório                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "38",	Descricao = "Rateio efetuado, Beneficiário aguardando crédito\t\t\t\t\t\t\t",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "39",	Descricao = "Rateio efetuado, Beneficiário já creditado                                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "40",	Descricao = "Rateio não efetuado, conta débito Beneficiário principal bloqueada         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "41",	Descricao = "Rateio não efetuado, conta Beneficiário encerrada                          ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "42",	Descricao = "Rateio não efetuado, código cálculo 2 (valor registro) e valor pago menor  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                                               ",	StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "16",
                    Descricao	= "Alteração de dados (*)                                                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "18",
                    Descricao	= "Alteração de instruções (*)                                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "19",
                    Descricao	= "Confirmação de instrução protesto                                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "20",
                    Descricao	= "Confirmação de instrução para sustar protesto                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "21",
                    Descricao	= "Aguardando autorização para protesto por edital                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "22",
                    Descricao	= "Protesto sustado por alteração de vencimento e prazo de cartório      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "23",
                    Descricao	= "Confirmação da entrada em cartório                                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "24",
                    Descricao	= "Alterações de dados do sacador                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                        Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "07",	Descricao = "Título rejeitado na cobrança",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "25",
                    Descricao	= "Devolução, liquidado anteriormente                                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "26",
                    Descricao	= "Devolvido pelo cartório – erro de informação.                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "30",
                    Descricao	= "cobrança a creditar (liquidação em trânsito) (**)                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "31",
                    Descricao	= "Título em trânsito pago em cartório (**)                              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "32",
                    Descricao	= "Reembolso e transferência Desconto e Vendor ou carteira em garantia   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "33",
                    Descricao	= "Reembolso e devolução Desconto e Vendor                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "34",
                    Descricao	= "Reembolso não efetuado por falta de saldo                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "40",
                    Descricao	= "Baixa de títulos protestados (**)                                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "41",
                    Descricao	= "Despesa de aponte. (**)                                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "42",
                    Descricao	= "Alteração de título                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "43",
                    Descricao	= "Relação de títulos                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "44",
                    Descricao	= "Manutenção mensal                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "45",
                    Descricao	= "Sustação de cartório e envio de título a cartório                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "46",
                    Descricao	= "Fornecimento de formulário pré-impresso                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "47",
                    Descricao	= "Confirmação de entrada – Pagador DDA (**)                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo	= "68",
                    Descricao	= "Acerto dos dados do rateio de crédito                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "00",	Descricao = "Remessa para rateio aceita, título aguardando rateio\t\t\t\t\t\t\t",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "01",	Descricao = "Código de cedente do Beneficiário inválido                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "02",	Descricao = "Remessa rateio rejeitada, posição 105 diferente de R e acompanha tipo 3        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "03",	Descricao = "Remessa rateio rejeitada, posição 105 igual a R, e não acompanha tipo 3        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "04",	Descricao = "Remessa rateio rejeitada, posição 105 diferente de R ou branco                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "05",	Descricao = "Beneficiário principal inativo para rateio                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "06",	Descricao = "Beneficiário inativo para rateio                                               ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "08",	Descricao = "Código de cálculo de rateio diferente de 1ou 2                                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "11",	Descricao = "Valor rateio informado não numérico                                            ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "12",	Descricao = "Percentual de rateio não numérico                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "13",	Descricao = "Tipo de valor informado diferente de 1 ou 2                                    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "20",	Descricao = "Nome de Beneficiário não informado                                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "21",	Descricao = "Quantidade de Beneficiários excedeu 90                                         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "24",	Descricao = "Código cálculo 1 (valor cobrado) e Beneficiário não informado em percentual    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "25",	Descricao = "Beneficiários com códigos de cálculo de rateio diferentes                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "26",	Descricao = "Beneficiários informados em percentual e outros em valor                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "27",	Descricao = "Somatório dos valores dos Beneficiários excedeu valor do Título                ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "28",	Descricao = "Somatório dos percentuais dos Beneficiários excedeu 100%                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "29",	Descricao = "Efetuado acerto no rateio                                                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "30",	Descricao = "Acerto no rateio rejeitado, Beneficiário não participante                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "31",	Descricao = "Acerto no rateio rejeitado, Beneficiário principal não participante            ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "32",	Descricao = "Beneficiário bloqueada para rateio                                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "33",	Descricao = "Beneficiário principal bloqueado para rateio                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "34",	Descricao = "Acerto de rateio rejeitado, título não registrado na cobrança                  ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "35",	Descricao = "Título não cadastrado para rateio, efetuada a inclusão                         ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                                                   ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "45",	Descricao = "Número do título inválido                                                      ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "46",	Descricao = "Código de cedente inválido                                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "48",	Descricao = "Acerto rejeitado, título já rateado ou baixado                                 ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "69",
                    Descricao = "Cancelamento dos dados do rateio                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "04",	Descricao = "Remessa rateio rejeitado, posição 105 diferente de R ou branco\t\t\t",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "05",	Descricao = "Beneficiário inativo para rateio                                       ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "06",	Descricao = "Beneficiário principal inativo para rateio                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "32",	Descricao = "Beneficiário bloqueado para rateio                                     ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "33",	Descricao = "Beneficiário principal bloqueado para rateio                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "36",	Descricao = "Cancelamento de rateio efetuado                                        ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "43",	Descricao = "Ocorrência não possui rateio                                           ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "45",	Descricao = "Número do título inválido                                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "46",	Descricao = "Código de cedente inválido                                             ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "47",	Descricao = "Cancelamento de rateio rejeitado, título não registrado na cobrança    ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "49",	Descricao = "Cancelamento rejeitado, título não registrado no rateio                ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "50",	Descricao = "Cancelamento rejeitado, título já rateado                              ",	StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "AB",
                    Descricao = "Cobrança a Creditar (em trânsito)                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "01",	Descricao = "Por Saldo - Reservado\t",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "02",	Descricao = "Por Conta (Parcial)     ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "03",	Descricao = "No próprio Banco        ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "04",	Descricao = "Compensação Eletrônica  ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "05",	Descricao = "Compensação Convencional",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "06",	Descricao = "Por Meio Eletrônico     ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "07",	Descricao = "Reservado               ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "08",	Descricao = "Em Cartório             ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()}
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "AC",
                    Descricao = "Situação do Título – Cartório                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo {Codigo = "70",	Descricao = "Título não selecionado por erro no CNPJ/CPF ou endereço",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "76",	Descricao = "Banco aguarda cópia autenticada do documento           ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "77",	Descricao = "Título selecionado falta seu número                    ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "78",	Descricao = "Título rejeitado pelo cartório por estar irregular     ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "79",	Descricao = "Título não selecionado - praça não atendida            ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "80",	Descricao = "Cartório aguarda autorização para protestar por edital ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "90",	Descricao = "Protesto sustado por solicitação do Beneficiário       ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "91",	Descricao = "Protesto sustado por alteração no vencimento           ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "92",	Descricao = "Aponte cobrado de título sustado                       ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "93",	Descricao = "Protesto sustado por alteração no prazo do protesto    ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "95",	Descricao = "Entidade Pública                                       ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                        new OcorrenciaBancariaMotivo {Codigo = "97",	Descricao = "Título em cartório                                     ",	StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()}
                    }
                }
            };
            // Hands the caller a list it owns alone. The occurrence and reason objects are also
            // created fresh on this call, so editing a status or description here cannot leak into
            // the result of a later call.
            return retorno;
        }
    }
}
