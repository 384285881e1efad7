/*
 * Supplies the Banco Votorantim CNAB 240 lookup tables that the shared TabelasDoBanco base exposes
 * through overridable methods. The tables are the return occurrences with their rejection reasons
 * and the status each one maps to, the document species with full names and short abbreviations,
 * and the remittance action codes. Each method builds and returns a new collection on every call,
 * and the class has no fields or shared state, so the methods can be called in any order and any
 * number of times. Codes are two-character strings, and most descriptions carry trailing spaces
 * that stay in the returned values.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240
{
    /// <summary>
    /// Derives from TabelasDoBanco and overrides four of its table methods. It holds no state of
    /// its own, so one instance can serve any number of lookups, and separate instances return
    /// equal tables.
    /// </summary>
    public class TabelasDoBancoVotorantimCnab240 : TabelasDoBanco
    {
        /// <summary>
        /// Builds the return-occurrence table. Each OcorrenciaBancaria pairs a code with a
        /// description and a StatusTitulo, which stores a StatusDeBoletoEnum member passed through
        /// the To&lt;int&gt;() extension. Only "03" and "26" set Motivos. Every other entry keeps
        /// whatever default OcorrenciaBancaria gives that property, so code that reads reasons must
        /// handle an entry without them. Example mapping: "06" gives Baixado, "09" and "25" give
        /// Cancelado, "10" gives BaixaEmCartorio, "46" gives Baixado, "03" gives Rejeitado, and the
        /// remaining entries give Confirmado.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The occurrence codes in this list are unique and in ascending order, from "02" to
            // "67", with gaps such as "15", "17" and "27" to "35". A List enforces neither
            // property. A new entry reusing an existing code would sit beside the old one, and
            // which of the two a caller finds would depend on how it searches. Keep codes unique
            // and in order when adding entries.
            var lista = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria {
                    // Codes are strings, not numbers, so the leading zero is part of the value.
                    // Under ordinal string equality, "2" does not match "02". Descriptions are
                    // padded with trailing spaces, and anything that compares or displays
                    // Descricao sees those spaces unless it trims them. The padding is not uniform
                    // across the table: the "38" and "48" descriptions run longer than the rest.
                    Codigo = "02",
                    Descricao = "Entrada Confirmada                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria{
                    Codigo = "03",
                    Descricao = "Entrada Rejeitada                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo
                        {
                            // Reasons under "03" (Entrada Rejeitada), each mapped to Rejeitado
                            // like its parent. A reason code has meaning only inside its parent
                            // occurrence. Several codes here ("16", "20", "45" to "48", "51",
                            // "52") also appear under "26" with different descriptions. A reason
                            // must therefore be looked up in the Motivos of the matched
                            // occurrence, not across the whole table. This set also holds "A1" to
                            // "A3", which mix a letter and a digit, so reason codes cannot be
                            // parsed as integers.
                            Codigo= "05",
                            Descricao = "Ocorrência inválida                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "06",
                            Descricao = "Numero de inscrição do cedente em branco ou inválido            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "09",
                            Descricao = "Nosso Número já registrado ou inválido                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "10",
                            Descricao = "Carteira inválida                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "16",
                            Descricao = "Invalida/fora de prazo de operação (mínimo ou máximo)           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "20",
                            Descricao = "Valor nominal do titulo em branco ou invalido                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "21",
                            Descricao = "Identifica a especie do titulo em branco ou inválido            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "24",
                            Descricao = "Data de emissão de titulo em branco ou inválido                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "25",
                            Descricao = "Juros de mora maior que o permitido                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "26",
                            Descricao = "Valor de mora por dia de atraso em branco ou inválido           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "27",
                            Descricao = "Valor de multa inválido ou maior que o permitido                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "29",
                            Descricao = "Valor de desconto a ser concedido inválido                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "33",
                            Descricao = "Valor do abatimento inválido                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "34",
                            Descricao = "Valor do abatimento a ser concedido inválido                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "38",
                            Descricao = "Prazo para protesto em branco ou inválido                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "45",
                            Descricao = "Não informado ou deslocado                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "46",
                            Descricao = "Numero da inscrição do sacado em branco ou inválido             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "47",
                            Descricao = "Endereço do sacado em branco ou inválido                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "48",
                            Descricao = "Cep não numérico ou invalido                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "51",
                            Descricao = "Cep incompatível com a sigla do estado                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "52",
                            Descricao = "Sigla do estado inválida                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "53",
                            Descricao = "Arquivo excedeu a quantidade de linhas permitidas               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "54",
                            Descricao = "Nome não informado ou deslocado (bancos correspondentes)        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "58",
                            Descricao = "Data de multa invalida/inferior ao vencimento do título         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "61",
                            Descricao = "Agencia encarregada da cobrança em branco ou inválido           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "79",
                            Descricao = "Data de mora em branco ou inválido                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "80",
                            Descricao = "Data limite para concessão de desconto inválido                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "86",
                            Descricao = "Seu numero em branco                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "A1",
                            Descricao = "Convenio não permite mensagem personalizada                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "A2",
                            Descricao = "Convênio sem código do boleto personalizado cadastrado ou código",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "A3",
                            Descricao = "Mensagem de cobrança em branco ou inválida para registro do tipo",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "04",
                    Descricao = "Transferência de Carteira/Entrada                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao = "Transferência de Carteira/Baixa                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao = "Liquidação                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "07",
                    Descricao = "Confirmação do Recebimento da Instrução de Desconto                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "08",
                    Descricao = "Confirmação do Recebimento do Cancelamento do Desconto                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao = "Baixa                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "Liquidado em Cartório                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "11",
                    Descricao = "Títulos em Carteira (Em Ser)                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao = "Confirmação Recebimento Instrução de Abatimento                       ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "13",
                    Descricao = "Confirmação Recebimento Instrução de Cancelamento Abatimento          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "14",
                    Descricao = "Confirmação Recebimento Instrução Alteração de Vencimento             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "16",
                    Descricao = "Liquidação Parcial                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "18",
                    Descricao = "Confirmação da Instrução de Alteração de Dias para Baixa Automática   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "19",
                    Descricao = "Confirmação Recebimento Instrução de Protesto                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "20",
                    Descricao = "Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "21",
                    Descricao = "Confirmação da Instrução de não Protestar                             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "22",
                    Descricao = "Confirmação da Instrução de não Baixar Automaticamente                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "23",
                    Descricao = "Remessa a Cartório (Aponte em Cartório)                               ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "24",
                    Descricao = "Retirada de Cartório e Manutenção em Carteira                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "25",
                    Descricao = "Protestado e Baixado (Baixa por Ter Sido Protestado)                  ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "26",
                    Descricao = "Instrução Rejeitada                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                       new OcorrenciaBancariaMotivo
                        {
                            // Reasons under "26" (Instrução Rejeitada). The parent entry maps to
                            // Confirmado, while every reason here maps to Rejeitado, so the
                            // resulting status depends on which level a caller reads. For example,
                            // finding occurrence "26" and then reason "43" yields Confirmado at
                            // the occurrence level and Rejeitado at the reason level. These
                            // descriptions are padded wider than the reasons under "03".
                            Codigo= "16",
                            Descricao = "Data de vencimento menor que a data atual ou inválida                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "19",
                            Descricao = "Instrução Rejeitada na checagem                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "20",
                            Descricao = "Valor nominal inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "36",
                            Descricao = "Valor de abatimento inválido                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "40",
                            Descricao = "Valor minimo inválido                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "41",
                            Descricao = "Valor maximo inválido                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "42",
                            Descricao = "Valor minimo e/o maximo inválido(s)                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "43",
                            Descricao = "Titulo já baixado, liquidado, com instruçaõ de protesto ou recusada pelo banco   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "44",
                            Descricao = "Numero de dias para baixa automática inválido                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "45",
                            Descricao = "Titulo sem instrução de protesto ou baixado/liquidado                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "46",
                            Descricao = "Sustação de protesto não permitida para o titulo                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "47",
                            Descricao = "Titulo sem instrução e baixa automática ou já baixado/liquidado                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "48",
                            Descricao = "Titulo sem instrução e baixa automática ou já baixado/liquidado                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "49",
                            Descricao = "Recusado cartório com custas                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "51",
                            Descricao = "Protesto recusado pelo cartório                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo= "52",
                            Descricao = "Quantidade de parcelas inválida                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "36",
                    Descricao = "Confirmação de envio de e-mail/SMS                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "37",
                    Descricao = "Envio de e-mail/SMS rejeitado                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "38",
                    Descricao = "Confirmação de alteração do Prazo Limite de Recebimento (a data deve ser informada no campo 28.3.p) ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "39",
                    Descricao = "Confirmação de Dispensa de Prazo Limite de Recebimento                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "46",
                    Descricao = "Instrução para cancelar protesto confirmada                           ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "48",
                    Descricao = "Confirmação de instrução de transferência de carteira/modalidade de cobrança",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "51",
                    Descricao = "Título DDA reconhecido pelo pagador                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "52",
                    Descricao = "Título DDA não reconhecido pelo pagador                               ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "53",
                    Descricao = "Título DDA recusado pela CIP                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "55",
                    Descricao = "Confirmação de Pedido de Dispensa de Multa                            ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "56",
                    Descricao = "Confirmação do Pedido de Cobrança de Multa                            ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "57",
                    Descricao = "Confirmação do Pedido de Alteração de Cobrança de Juros               ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "58",
                    Descricao = "Confirmação do Pedido de Alteração do Valor/Data de Desconto          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "60",
                    Descricao = "Confirmação do Pedido de Dispensa de Juros de Mora                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "61",
                    Descricao = "Confirmação de Alteração do Valor Nominal do Título                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "63",
                    Descricao = "Título Sustado Judicialmente                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "64",
                    Descricao = "Alteração de Percentual Mínimo/ Máximo                                ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "65",
                    Descricao = "Alteração de Percentual Mínimo                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "66",
                    Descricao = "Alteração de Percentual Máximo                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "67",
                    Descricao = "Alteração da Quantidade de Parcelas                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                }
            };

            // The list is created inside the method, and nothing else keeps a reference to it.
            // Each call therefore returns a separate list with newly built entries, and a caller
            // that adds, removes or edits items changes only its own copy. The cost is that every
            // call rebuilds every occurrence and its reason list, so a caller doing many lookups
            // can keep one result and reuse it.
            return lista;
        }

        /// <summary>
        /// Maps a document species code to its full name. The keys are "02", "04" and "31", the
        /// same three used by ObterSiglaEspeciesDeDocumentos, so a code found here also has an
        /// abbreviation there. The names are padded with trailing spaces; the abbreviations are
        /// not.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Built with index initializers, which call the indexer setter, so a repeated key
            // would silently overwrite the earlier value instead of throwing as Add does. The
            // dictionary uses the default string comparer, which is ordinal and case-sensitive.
            // Reading a missing key through the indexer throws KeyNotFoundException, while
            // TryGetValue returns false. A new dictionary is returned on each call, so callers may
            // modify it without affecting later calls.
            return new Dictionary<string, string>
            {
                ["02"] = "Duplicata Mercantil              ",
                ["04"] = "Duplicata de Serviço             ",
                ["31"] = "Cartão de Crédito                "
            };
        }

        /// <summary>
        /// Gives the two-letter abbreviation for each species code: "02" is DM, "04" is DS and "31"
        /// is CC. Its keys must match those of ObterEspeciesDeDocumentos. A code added to only one
        /// of the two tables would have a name without an abbreviation, or the reverse, and an
        /// indexer lookup in the other table would throw.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Built the same way as the species-name table: index initializers, the default
            // ordinal comparer, and a fresh instance per call. The trailing comma after the last
            // entry is accepted by C# and has no effect on the contents.
            return new Dictionary<string, string>
            {
                ["02"] = "DM",
                ["04"] = "DS",
                ["31"] = "CC",
            };
        }

        /// <summary>
        /// Maps remittance action codes to their descriptions. These codes form a separate
        /// numbering from the return occurrences. The same code can mean different things in the
        /// two tables: "06" here is Alteração de Vencimento, while occurrence "06" is Liquidação. A
        /// remittance code therefore cannot be used directly to find the matching return
        /// occurrence.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Keys run from "01" to "50" with gaps: "03", "10", "18", "21" to "40" and "42" to
            // "46" are absent. Reading an absent code through the indexer throws
            // KeyNotFoundException. The descriptions carry trailing spaces, so a caller that
            // compares or prints them gets the padded text unless it trims it.
            return new Dictionary<string, string>
            {
                ["01"] = "Entrada de Títulos                                    ",
                ["02"] = "Pedido de Baixa                                       ",
                ["04"] = "Concessão de Abatimento                               ",
                ["05"] = "Cancelamento de Abatimento                            ",
                ["06"] = "Alteração de Vencimento                               ",
                ["07"] = "Concessão de Desconto                                 ",
                ["08"] = "Cancelamento de Desconto                              ",
                ["09"] = "Protestar                                             ",
                ["11"] = "Sustar Protesto e Manter em Carteira                  ",
                ["12"] = "Alteração de Juros de Mora                            ",
                ["13"] = "Dispensar Cobrança de Juros de Mora                   ",
                ["14"] = "Alteração de Valor/Percentual de Multa                ",
                ["15"] = "Dispensar Cobrança de Multa                           ",
                ["16"] = "Alteração de Valor/Data de Desconto                   ",
                ["17"] = "Não conceder Desconto                                 ",
                ["19"] = "Prazo Limite de Recebimento - Alterar                 ",
                ["20"] = "Prazo Limite de Recebimento - Dispensar               ",
                ["41"] = "Não Protestar                                         ",
                ["47"] = "Alteração do Valor Nominal do Título                  ",
                ["48"] = "Alteração do Valor Mínimo/ Percentual                 ",
                ["49"] = "Alteração do Valor Máximo/ Percentual                 ",
                ["50"] = "Alteração da Quantidade de Parcelas                   "
            };
        }
    }
}
