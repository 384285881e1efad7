/*
 * Supplies fixed code tables as overrides of TabelasDoBanco: return occurrences with their motive
 * codes and a title status, descriptions and acronyms of document species, and descriptions of
 * remittance actions. Each method builds its collection from literals on every call and returns
 * that new instance. The class has no fields, so the four methods share no state and can be called
 * in any order. All keys are two-digit, zero-padded strings. Many descriptions carry trailing
 * spaces, so text taken from these tables should be trimmed before it is compared or shown.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240
{
    /// <summary>
    /// The type declares no fields and no constructor. Instances are therefore interchangeable, and
    /// a caller may create one per use or keep one around. All behaviour is in the four overrides
    /// below, and each of them returns freshly allocated data rather than a stored table.
    /// </summary>
    public class TabelasDoBancoBradescoCob240 : TabelasDoBanco
    {
        /// <summary>
        /// Returns 33 occurrences, each matched by its two-character Codigo and carrying a
        /// Descricao and a StatusTitulo, which is the int that To&lt;int&gt;() yields for a
        /// StatusDeBoletoEnum member. Fifteen map to Confirmado, eight to Rejeitado, three to
        /// Baixado, four to Cancelado and three (28, 36, 37) to NaoAlterar. Only six occurrences
        /// assign a Motivos list: 02, 03, 06, 09, 17 and 26. The rest leave Motivos as
        /// OcorrenciaBancaria initializes it, so a caller must allow for that before iterating it.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list and new objects are built on every call: 33 occurrences plus 225 motives
            // (72 under each of 02, 03 and 26, and three under each of 06, 09 and 17), or 258
            // objects in all. Callers can change what they receive without affecting later calls.
            // A caller that invokes this once per return line, however, rebuilds all 258 objects
            // each time. List does not enforce unique codes, so a lookup by Codigo that uses
            // Single or First depends on each code appearing once, as every top-level entry here
            // does.
            return new List<OcorrenciaBancaria> {
                new OcorrenciaBancaria {
                    // Codigo is compared as a string, so a value read from input must keep its
                    // leading zero: "02" matches and "2" does not. This Descricao has no padding,
                    // while many other descriptions in this list end in spaces, so text-based
                    // comparisons should trim first. The occurrence's own status is Confirmado,
                    // and it is stored separately from the statuses of the motives listed under
                    // it.
                    Codigo = "02",
                    Descricao = "Entrada Confirmada",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>{
                        new OcorrenciaBancariaMotivo {
                            // Motive codes are scoped to their occurrence, because the same Codigo
                            // appears under several occurrences with different statuses. A motive
                            // must therefore be searched for only inside the Motivos of the
                            // occurrence already matched. For example, motive "03" gives Baixado
                            // under occurrence 06, Cancelado under 09 and Rejeitado under 03. In
                            // this list every motive is Rejeitado while the parent is Confirmado,
                            // so a reader that prefers the motive's status gets Rejeitado for any
                            // matched motive. Codes run from 01 to 86, but 35, 49, 51, 52, 55, 56,
                            // 59, 61, 62, 64 to 67 and 78 are absent and match nothing.
                            Codigo = "01",
                            Descricao = "Código do Banco Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "02",
                            Descricao = "Código do Registro Detalhe Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "03",
                            Descricao = "Código do Segmento Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Código de Movimento Não Permitido para Carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "05",
                            Descricao = "Código de Movimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "06",
                            Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "07",
                            Descricao = "Agência/Conta/DV Inválido                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Nosso Número Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "09",
                            Descricao = "Nosso Número Duplicado                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "10",
                            Descricao = "Carteira Inválida                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "11",
                            Descricao = "Forma de Cadastramento do Título Inválido                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "12",
                            Descricao = "Tipo de Documento Inválido                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "13",
                            Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "14",
                            Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "15",
                            Descricao = "Características da Cobrança Incompatíveis                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "16",
                            Descricao = "Data de Vencimento Inválida                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "17",
                            Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "18",
                            Descricao = "Vencimento fora do prazo da operação da Operação                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "19",
                            Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "20",
                            Descricao = "Valor do Título Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "21",
                            Descricao = "Espécie do Título Inválida                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "22",
                            Descricao = "Espécie do Título Não permitida para a carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "23",
                            Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "24",
                            Descricao = "Data da Emissão Inválida                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "25",
                            Descricao = "Data da Emissão porteior da data de entrada                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "26",
                            Descricao = "Código de Juros de Mora Inválido                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "27",
                            Descricao = "Valor/taxa de Juros de Mora Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "28",
                            Descricao = "Código do Desconto Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "29",
                            Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "30",
                            Descricao = "Desconto a conceder não confere                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "31",
                            Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "32",
                            Descricao = "Valor do IOF Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "33",
                            Descricao = "Valor do Abatimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "34",
                            Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "36",
                            Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "37",
                            Descricao = "Código para Protesto Inválido                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "38",
                            Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "39",
                            Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "40",
                            Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "41",
                            Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "42",
                            Descricao = "Código para Baixa/Devolução Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "43",
                            Descricao = "Prazo para Baixa/Devolução Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "44",
                            Descricao = "Código da Moeda Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "45",
                            Descricao = "Nome do Pagador Não Informado                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "46",
                            Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "47",
                            Descricao = "Endereço do Pagador Não Informado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "48",
                            Descricao = "CEP Inválido                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "50",
                            Descricao = "CEP Referente a um Banco Correspondente                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "53",
                            Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "54",
                            Descricao = "Pagadorr/Avalista Não Informado                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "57",
                            Descricao = "Código da Multa Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "58",
                            Descricao = "Data da Multa Inválida                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "60",
                            Descricao = "Movimento para Título Não Cadastrado                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "63",
                            Descricao = "Entrada para Título já Cadastrado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "68",
                            Descricao = "Débito Automático Agendado                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "69",
                            Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "70",
                            Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "71",
                            Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "72",
                            Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "73",
                            Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "74",
                            Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "75",
                            Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "76",
                            Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "77",
                            Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "79",
                            Descricao = "Data Juros de Mora Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "80",
                            Descricao = "Data do Desconto Inválida                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "81",
                            Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "82",
                            Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "83",
                            Descricao = "Limite Excedido                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "84",
                            Descricao = "Número Autorização Inexistente                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "85",
                            Descricao = "Título com Pagamento Vinculado                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "86",
                            Descricao = "Seu Número Inválido                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "03",
                    Descricao = "ENTRADA REJEITADA                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo {
                            // This 72-entry list repeats, code for code and text for text, the
                            // list under occurrence 02 and the one under occurrence 26, and every
                            // entry in all three gives Rejeitado. Each copy is written out on its
                            // own, so a change to one motive's text or status must be made in all
                            // three places to keep them equal. Nothing in this method shares the
                            // lists or checks that they match.
                            Codigo = "01",
                            Descricao = "Código do Banco Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "02",
                            Descricao = "Código do Registro Detalhe Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "03",
                            Descricao = "Código do Segmento Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Código de Movimento Não Permitido para Carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "05",
                            Descricao = "Código de Movimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "06",
                            Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "07",
                            Descricao = "Agência/Conta/DV Inválido                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Nosso Número Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "09",
                            Descricao = "Nosso Número Duplicado                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "10",
                            Descricao = "Carteira Inválida                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "11",
                            Descricao = "Forma de Cadastramento do Título Inválido                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "12",
                            Descricao = "Tipo de Documento Inválido                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "13",
                            Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "14",
                            Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "15",
                            Descricao = "Características da Cobrança Incompatíveis                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "16",
                            Descricao = "Data de Vencimento Inválida                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "17",
                            Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "18",
                            Descricao = "Vencimento fora do prazo da operação da Operação                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "19",
                            Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "20",
                            Descricao = "Valor do Título Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "21",
                            Descricao = "Espécie do Título Inválida                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "22",
                            Descricao = "Espécie do Título Não permitida para a carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "23",
                            Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "24",
                            Descricao = "Data da Emissão Inválida                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "25",
                            Descricao = "Data da Emissão porteior da data de entrada                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "26",
                            Descricao = "Código de Juros de Mora Inválido                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "27",
                            Descricao = "Valor/taxa de Juros de Mora Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "28",
                            Descricao = "Código do Desconto Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "29",
                            Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "30",
                            Descricao = "Desconto a conceder não confere                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "31",
                            Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "32",
                            Descricao = "Valor do IOF Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "33",
                            Descricao = "Valor do Abatimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "34",
                            Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "36",
                            Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "37",
                            Descricao = "Código para Protesto Inválido                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "38",
                            Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "39",
                            Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "40",
                            Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "41",
                            Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "42",
                            Descricao = "Código para Baixa/Devolução Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "43",
                            Descricao = "Prazo para Baixa/Devolução Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "44",
                            Descricao = "Código da Moeda Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "45",
                            Descricao = "Nome do Pagador Não Informado                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "46",
                            Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "47",
                            Descricao = "Endereço do Pagador Não Informado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "48",
                            Descricao = "CEP Inválido                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "50",
                            Descricao = "CEP Referente a um Banco Correspondente                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "53",
                            Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "54",
                            Descricao = "Pagadorr/Avalista Não Informado                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "57",
                            Descricao = "Código da Multa Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "58",
                            Descricao = "Data da Multa Inválida                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "60",
                            Descricao = "Movimento para Título Não Cadastrado                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "63",
                            Descricao = "Entrada para Título já Cadastrado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "68",
                            Descricao = "Débito Automático Agendado                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "69",
                            Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "70",
                            Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "71",
                            Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "72",
                            Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "73",
                            Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "74",
                            Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "75",
                            Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "76",
                            Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "77",
                            Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "79",
                            Descricao = "Data Juros de Mora Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "80",
                            Descricao = "Data do Desconto Inválida                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "81",
                            Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "82",
                            Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "83",
                            Descricao = "Limite Excedido                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "84",
                            Descricao = "Número Autorização Inexistente                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "85",
                            Descricao = "Título com Pagamento Vinculado                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "86",
                            Descricao = "Seu Número Inválido                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "06",
                    Descricao = "LIQUIDAÇÃO NORMAL                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo {
                            // Only three motive codes exist for this occurrence: 03, 04 and 08.
                            // Each maps to Baixado, like the occurrence itself, so here the motive
                            // never changes the resulting status. Any other motive code read with
                            // occurrence 06, such as "01", finds no entry. The descriptions are
                            // right-padded with spaces and need trimming before display or
                            // comparison.
                            Codigo = "03",
                            Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Compensação Eletrônica                   ",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Em Cartório                              ",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "09",
                    Descricao = "Baixa",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo {
                            // Occurrence 09 reuses the three motive codes and texts of 06 and 17,
                            // but both the occurrence and each motive map to Cancelado instead of
                            // Baixado. The status for motive "04" therefore depends on the parent:
                            // Baixado when the occurrence is 06, Cancelado when it is 09. Because
                            // the descriptions are the same strings as under 06, the text alone
                            // cannot tell the two cases apart, so the parent Codigo must be kept
                            // with the motive.
                            Codigo = "03",
                            Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Compensação Eletrônica                   ",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Em Cartório                              ",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "12",
                    Descricao = "Confirmação Recebimento Instrução de Abatimento ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "13",
                    Descricao = "Confirmação Recebimento Instrução de Cancelamento Abatimento ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "14",
                    Descricao = "Confirmação Recebimento Instrução Alteração de Vencimento ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "17",
                    Descricao = "Liquidação Após Baixa ou Liquidação Título Não Registrado  b/c ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo {
                            // Occurrence 17 carries the same three motives as 06, all Baixado, so
                            // for a status decision 17 and 06 behave alike and differ only in
                            // Codigo and Descricao. The trailing comma after the last initializer
                            // is allowed in C# and adds no element, so the list still holds three
                            // motives.
                            Codigo = "03",
                            Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Compensação Eletrônica                   ",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Em Cartório                              ",
                            StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "19",
                    Descricao = "Confirmação Recebimento Instrução de Protesto ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "20",
                    Descricao = "Confirmação Recebimento Instrução de Sustação de Protesto                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "23",
                    Descricao = "Remessa a Cartório (Aponte em Cartório) ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "24",
                    Descricao = "Retirada de Cartório e Manutenção em Carteira ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "25",
                    Descricao = " Protestado e Baixado (Baixa por Ter Sido Protestado) ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "26",
                    Descricao = "Instrução Rejeitada (utilizar serviço Negativação)                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo> {
                        new OcorrenciaBancariaMotivo {
                            // Occurrence 26 is Rejeitado and gets a third verbatim copy of the 72
                            // motives found under 02 and 03, each also Rejeitado, so here the
                            // motive's status and the occurrence's status agree. Occurrences 20,
                            // 23, 24, 25, 29 and 44 are also Rejeitado but assign no motives, so a
                            // motive code read with one of them has nothing to refine the status
                            // with.
                            Codigo = "01",
                            Descricao = "Código do Banco Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "02",
                            Descricao = "Código do Registro Detalhe Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "03",
                            Descricao = "Código do Segmento Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "04",
                            Descricao = "Código de Movimento Não Permitido para Carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "05",
                            Descricao = "Código de Movimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "06",
                            Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "07",
                            Descricao = "Agência/Conta/DV Inválido                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "08",
                            Descricao = "Nosso Número Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "09",
                            Descricao = "Nosso Número Duplicado                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "10",
                            Descricao = "Carteira Inválida                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "11",
                            Descricao = "Forma de Cadastramento do Título Inválido                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "12",
                            Descricao = "Tipo de Documento Inválido                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "13",
                            Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "14",
                            Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "15",
                            Descricao = "Características da Cobrança Incompatíveis                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "16",
                            Descricao = "Data de Vencimento Inválida                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "17",
                            Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "18",
                            Descricao = "Vencimento fora do prazo da operação da Operação                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "19",
                            Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "20",
                            Descricao = "Valor do Título Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "21",
                            Descricao = "Espécie do Título Inválida                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "22",
                            Descricao = "Espécie do Título Não permitida para a carteira                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "23",
                            Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "24",
                            Descricao = "Data da Emissão Inválida                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "25",
                            Descricao = "Data da Emissão porteior da data de entrada                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "26",
                            Descricao = "Código de Juros de Mora Inválido                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "27",
                            Descricao = "Valor/taxa de Juros de Mora Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "28",
                            Descricao = "Código do Desconto Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "29",
                            Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "30",
                            Descricao = "Desconto a conceder não confere                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "31",
                            Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "32",
                            Descricao = "Valor do IOF Inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "33",
                            Descricao = "Valor do Abatimento Inválido                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "34",
                            Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "36",
                            Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "37",
                            Descricao = "Código para Protesto Inválido                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "38",
                            Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "39",
                            Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "40",
                            Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "41",
                            Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "42",
                            Descricao = "Código para Baixa/Devolução Inválido                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "43",
                            Descricao = "Prazo para Baixa/Devolução Inválido                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "44",
                            Descricao = "Código da Moeda Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "45",
                            Descricao = "Nome do Pagador Não Informado                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "46",
                            Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "47",
                            Descricao = "Endereço do Pagador Não Informado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "48",
                            Descricao = "CEP Inválido                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "50",
                            Descricao = "CEP Referente a um Banco Correspondente                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "53",
                            Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "54",
                            Descricao = "Pagadorr/Avalista Não Informado                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "57",
                            Descricao = "Código da Multa Inválido                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "58",
                            Descricao = "Data da Multa Inválida                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "60",
                            Descricao = "Movimento para Título Não Cadastrado                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "63",
                            Descricao = "Entrada para Título já Cadastrado                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "68",
                            Descricao = "Débito Automático Agendado                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "69",
                            Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "70",
                            Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "71",
                            Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "72",
                            Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "73",
                            Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "74",
                            Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "75",
                            Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "76",
                            Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "77",
                            Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "79",
                            Descricao = "Data Juros de Mora Inválido                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "80",
                            Descricao = "Data do Desconto Inválida                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "81",
                            Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "82",
                            Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "83",
                            Descricao = "Limite Excedido                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "84",
                            Descricao = "Número Autorização Inexistente                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "85",
                            Descricao = "Título com Pagamento Vinculado                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo {
                            Codigo = "86",
                            Descricao = "Seu Número Inválido                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria {
                    Codigo = "27",
                    Descricao = "Confirmação do Pedido de Alteração de Outros Dados ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "28",
                    Descricao = "Débito de Tarifas/Custas                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "29",
                    Descricao = "Alteração de Dados Rejeitada                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "33",
                    Descricao = "Confirmação da Alteração dos Dados do Rateio de Crédito                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "34",
                    Descricao = "Confirmação do Cancelamento dos Dados do Rateio de Crédito                                ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "35",
                    Descricao = "Confirmação do Desagendamento do Débito Automático ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "36",
                    Descricao = "Confirmação de envio de e-mail/SMS  (Não Tratar) ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "37",
                    Descricao = "Envio de e-mail/SMS rejeitado  (Não tratar)",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "40",
                    Descricao = "Confirmação da alteração do número do título dado pelo beneficiario ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "41",
                    Descricao = "Confirmação da alteração do número controle do Participa",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "42",
                    Descricao = "Confirmação da alteração dos dados do Pagador",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "43",
                    Descricao = "Confirmação da alteração dos dados do Sacador/Avalista ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "44",
                    Descricao = "Título pago com cheque devolvido ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "45",
                    Descricao = "Título pago com cheque compensado ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "47",
                    Descricao = "Instrução para protesto para fins falimentares confirmada ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "50",
                    Descricao = "Título pago com cheque pendente de liquidação ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "54",
                    Descricao = "Confirmação da Instrução de Baixa de Título Negativado sem Protesto",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "73",
                    Descricao = "Confirmação recebimento pedido de negativação ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria {
                    Codigo = "74",
                    Descricao = "Confir Pedido de Excl de Negat com ou sem baixa",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                }
            };
        }
        /// <summary>
        /// Maps each document species code to a description. For most keys the description begins
        /// with the acronym that ObterSiglaEspeciesDeDocumentos returns for the same key. Entries
        /// 25 to 30 and 99 contain only words, so their acronyms exist only in that other table.
        /// There are 33 keys: 01 to 32, plus 99. Reading any other code through the indexer throws
        /// KeyNotFoundException, so input of unknown origin should go through TryGetValue.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair. A repeated key would therefore
            // throw ArgumentException as soon as this method runs, not when that key is later
            // read. The values are right-padded with spaces and should be trimmed before they are
            // compared with other text.
            return new Dictionary<string, string>
            {
                { "01", "CH Cheque                             " },
                { "02", "DM Duplicata Mercantil                " },
                { "03", "DMI Duplicata Mercantil p/ Indicação  " },
                { "04", "DS Duplicata de Serviço               " },
                { "05", "DSI Duplicata de Serviço p/ Indicação " },
                { "06", "DR Duplicata Rural                    " },
                { "07", "LC Letra de Câmbio                    " },
                { "08", "NCC Nota de Crédito Comercial         " },
                { "09", "NCE Nota de Crédito a Exportação      " },
                { "10", "NCI Nota de Crédito Industrial        " },
                { "11", "NCR Nota de Crédito Rural             " },
                { "12", "NP Nota Promissória                   " },
                { "13", "NPR Nota Promissória Rural            " },
                { "14", "TM Triplicata Mercantil               " },
                { "15", "TS Triplicata de Serviço              " },
                { "16", "NS Nota de Seguro                     " },
                { "17", "RC Recibo                             " },
                { "18", "FAT Fatura                            " },
                { "19", "ND Nota de Débito                     " },
                { "20", "AP Apólice de Seguro                  " },
                { "21", "ME Mensalidade Escolar                " },
                { "22", "PC Parcela de Consórcio               " },
                { "23", "NF Nota Fiscal                        " },
                { "24", "DD Documento de Dívida „              " },
                { "25", "Cédula de Produto Rural „             " },
                { "26", "Warrant „                             " },
                { "27", "Dívida Ativa de Estado „              " },
                { "28", "Dívida Ativa de Município „           " },
                { "29", "Dívida Ativa da União „               " },
                { "30", "Encargos condominiais „               " },
                { "31", "CC Cartão de Crédito „                " },
                { "32", "BDP – Boleto de Proposta              " },
                { "99", "Outros                                " },
            };
        }

        /// <summary>
        /// Returns the short acronym for each species code, using exactly the same 33 keys as
        /// ObterEspeciesDeDocumentos. A code valid in one table is valid in the other, so adding a
        /// species means adding its key to both. For example, key "02" gives "DM" here and a
        /// description beginning "DM Duplicata Mercantil" there. Key "26" gives "WAR" here,
        /// although the description there does not start with it.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Unlike the description table, these values are unpadded, two or three characters
            // long, and can be used as they are. As with the other dictionaries, a new instance is
            // built on each call. A lookup of an absent key such as "33" throws unless TryGetValue
            // is used.
            return new Dictionary<string, string>
            {
                { "01", "CH"},
                { "02", "DM"},
                { "03", "DMI"},
                { "04", "DS"},
                { "05", "DSI"},
                { "06", "DR"},
                { "07", "LC"},
		        { "08", "NCC"},
                { "09", "NCE"},
                { "10", "NCI"},
                { "11", "NCR"},
                { "12", "NP"},
                { "13", "NPR"},
                { "14", "TM"},
                { "15", "TS"},
                { "16", "NS"},
                { "17", "RC"},
                { "18", "FAT"},
                { "19", "ND"},
                { "20", "AP"},
                { "21", "ME"},
                { "22", "PC"},
                { "23", "NF"},
                { "24", "DD"},
                { "25", "CPR"},
                { "26", "WAR"},
                { "27", "DAE"},
                { "28", "DAM"},
                { "29", "DAU"},
                { "30", "EC"},
                { "31", "CC"},
                { "32", "BDP"},
                { "99", "OUT"},
            };
        }
        /// <summary>
        /// Describes 28 remittance action codes, with gaps: 08, 17, 19, 20, 25 to 30, 32, 36 to 41,
        /// 43 and 44 have no entry. These keys form a separate code space from the return
        /// occurrences in OcorrenciaBancarias, so one number can mean different things in each. For
        /// example, "02" here is Pedido de Baixa, while occurrence "02" is Entrada Confirmada.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Going by the texts, several actions are confirmed by an occurrence with a different
            // code: action 04 by occurrence 12, 05 by 13, 06 by 14, 09 by 19, 31 by 27, and 21 to
            // 24 by 40 to 43. Actions 33, 34 and 35 keep the same number in both tables. Nothing
            // in this class links the two tables, so that pairing must be applied wherever returns
            // are matched to the actions that were sent. Every value except the one under key 46
            // ends in spaces, so trim before display or comparison.
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos                                    "},
                { "02", "Pedido de Baixa                                       "},
                { "03", "Protesto para Fins Falimentares                       "},
                { "04", "Concessão de Abatimento                               "},
                { "05", "Cancelamento de Abatimento                            "},
                { "06", "Alteração de Vencimento                               "},
                { "07", "Concessão de Desconto                                 "},
                { "09", "Protestar                                             "},
                { "10", "Sustar Protesto e Baixar Título                       "},
                { "11", "Sustar Protesto e Manter em Carteira                  "},
                { "12", "Alteração de Juros de Mora                            "},
                { "13", "Dispensar Cobrança de Juros de Mora                   "},
                { "14", "Alteração de Valor/Percentual de Multa                "},
                { "15", "Dispensar Cobrança de Multa                           "},
                { "16", "Alteração do Valor de Desconto                        "},
                { "18", "Alteração do Valor de Abatimento                      "},
                { "21", "Alterar número do título dado pelo beneficiario       "},
                { "22", "Alterar número controle do Participante               "},
                { "23", "Alterar dados do Pagador                              "},
                { "24", "Alterar dados do Sacador/Avalista                     "},
                { "31", "Alteração de Outros Dados                             "},
                { "33", "Alteração dos Dados do Rateio de Crédito              "},
                { "34", "Pedido de Cancelamento dos Dados do Rateio de Crédito "},
                { "35", "Pedido de Desagendamento do Débito Automático         "},
                { "42", "Alteração de Espécie de Título                        "},
                { "45", "Negativação Sem Protesto                              "},
                { "46", "Solicitação de Baixa de Título Negativado Sem Protesto"},
                { "47", "Solicitação Excluir negativação e manter pendente     "}
            };
        }
    }
}
