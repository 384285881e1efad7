/*
 * Supplies the fixed code tables used to read and write one bank's boleto collection files. Those
 * tables are the return occurrence codes, with their descriptions, the boleto status each implies
 * and, for some, nested reason codes; the document species codes, with long names and short
 * abbreviations; and the action codes a remittance can request. Every table is rebuilt from
 * literals on each call and handed to the caller, so no state is shared and the methods can be
 * called in any order. All codes are two-character, zero-padded strings, and the class only holds
 * data: it does no lookup, parsing or validation.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Bancos;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using OcorrenciaBancariaMotivo = MeldeVel.Infra.Arquivos.Bancos.Ocorrencias.OcorrenciaBancariaMotivo;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using RestSharp;
using Newtonsoft.Json;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Security.Authentication;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400
{
    /// <summary>
    /// Overrides the four table methods of TabelasDoBanco with this bank's values. It declares no
    /// fields, so every instance returns identical tables and an instance is only a carrier for
    /// these overrides. Codes are kept as strings rather than numbers so that leading zeros
    /// survive: "02" and "2" are different keys under ordinary string equality. Any code taken from
    /// a file or a screen must therefore be compared in the same two-character, zero-padded form
    /// used here, or it will find no entry.
    /// </summary>
    public class TabelasDoBancoBmpCob400 : TabelasDoBanco
    {

        /// <summary>
        /// Builds the occurrence table: 24 entries, each with a Codigo, a padded Descricao and a
        /// StatusTitulo filled from StatusDeBoletoEnum through the To&lt;int&gt;() extension. Nine
        /// of them (03, 06, 09, 10, 17, 24, 27, 28 and 30) also fill Motivos with the reason codes
        /// that can accompany that occurrence; the other fifteen leave Motivos as the
        /// OcorrenciaBancaria type initializes it. Statuses are Confirmado for 02, Baixado for 06
        /// and 17, Cancelado for 09, 10, 22 and 40, Rejeitado for 03, 23, 24, 27, 30 and 32, and
        /// NaoAlterar for the remaining eleven.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {

            // Entries are written in ascending code order from 02 to 40 with gaps; for example,
            // there is no 04, 05, 07, 08, 16, 19, 25, 26 or 31, so such a code has no entry at
            // all. Because the codes are two-digit and zero-padded, ordinal string order and
            // numeric order agree. The region directive only lets an editor fold this block and
            // has no run-time effect. Most Descricao texts are right-padded with spaces to 46
            // characters; code 17's text fills all 46 with no padding, while a few, such as code
            // 20's, run slightly longer.
            var model = new List<OcorrenciaBancaria>()
            {

                #region Ocorrencias


               
                new OcorrenciaBancaria()
                {
                    // Code 02, the confirmation of a new entry, is the only occurrence mapped to
                    // Confirmado. Like the other occurrences with no reason list, it leaves
                    // Motivos unassigned. The object initializer first runs the parameterless
                    // constructor and then applies these assignments in the order written, so any
                    // value the constructor puts into these properties is overwritten here.
                    Codigo = "02",
                    Descricao =  "Entrada Confirmada                            ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },

                new OcorrenciaBancaria()
                {

                    Codigo = "03",
                    Descricao =  "Entrada Rejeitada                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),

                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {

                        new OcorrenciaBancariaMotivo()
                        {
                            // The 34 reason codes under occurrence 03 run from 00 to 86 in
                            // ascending order with no repeats, and their texts are padded to 53
                            // characters, the length of code 34's unpadded text. Every reason
                            // entry in this file sets StatusTitulo to Rejeitado, whatever status
                            // its parent occurrence carries. A reason code means something only
                            // together with its parent: 18 here is a maturity outside the
                            // operating period, while under 06 it is a partial payment, and under
                            // 28 it is a fee for cancelling a rebate.
                            Codigo = "00",
                            Descricao =  "Ocorrência Aceita                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "02",
                            Descricao =  "Código do registro detalhe inválido                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "03",
                            Descricao =  "Código da ocorrência inválida                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "04",
                            Descricao =  "Código de ocorrência não permitida para a carteira   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "05",
                            Descricao =  "Código de ocorrência não numérico                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "07",
                            Descricao =  "Agência/conta/Digito Inválido                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "08",
                            Descricao =  "Nosso número inválido                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "09",
                            Descricao =  "Nosso número duplicado                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "10",
                            Descricao =  "Carteira inválida                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "13",
                            Descricao =  "Identificação da emissão do bloqueto inválida        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao =  "Data de vencimento inválida                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "18",
                            Descricao =  "Vencimento fora do prazo de operação                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao =  "Valor do Título inválido                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "21",
                            Descricao =  "Espécie do Título inválida                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "22",
                            Descricao =  "Espécie não permitida para a carteira                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "23",
                            Descricao =  "Tipo Pagamento não contratado                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "24",
                            Descricao =  "Data de emissão inválida                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "27",
                            Descricao =  "Valor/Taxa de Juros Mora Invalido                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "28",
                            Descricao =  "Código do desconto inválido                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "29",
                            Descricao =  "Valor Desconto > ou = valor título                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "34",
                            Descricao =  "Valor do Abatimento Maior ou Igual ao Valor do Título",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "44",
                            Descricao =  "Código da Moeda Invalido                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "45",
                            Descricao =  "Nome do pagador não informado                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "46",
                            Descricao =  "Tipo/número de inscrição do pagador inválidos        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "47",
                            Descricao =  "Endereço do pagador não informado                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "48",
                            Descricao =  "CEP Inválido                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "49",
                            Descricao =  "CEP sem Praça de Cobrança                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "50",
                            Descricao =  "CEP irregular - Banco Correspondente                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "59",
                            Descricao =  "Valor/Percentual da Multa Inválido                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "63",
                            Descricao =  "Entrada para Título já cadastrado                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "65",
                            Descricao =  "Limite excedido                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "79",
                            Descricao =  "Data de Juros de Mora Invalida                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "80",
                            Descricao =  "Data do Desconto Invalida                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "86",
                            Descricao =  "Seu Número Invalido                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }

                    }
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "06",
                    Descricao =  "Liquidação normal                             ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 06, a normal settlement, maps to Baixado and lists three
                            // reasons, 00, 15 and 18, telling whether the credit is available,
                            // unavailable or a partial payment. Its texts use the same
                            // 53-character padding as the reasons under 03. Occurrence 17 further
                            // down repeats 00 and 15 with almost the same texts but has no 18. A
                            // reason looked up under the wrong parent can therefore yield a
                            // different text or none at all.
                            Codigo = "00",
                            Descricao =  "Credito Disponível                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao =  "Crédito Indisponível                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "18",
                            Descricao =  "Pagamento Parcial                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "09",
                    Descricao =  "Baixado Automat. via Arquivo                  ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 09, an automatic write-off via file, maps to Cancelado
                            // rather than Baixado, the status used for the settlements 06 and 17.
                            // Its two reasons are 00 and 10. The comma after the last entry is
                            // allowed by C# collection initializers and adds no element, so the
                            // list holds exactly two items.
                            Codigo = "00",
                            Descricao =  "Ocorrência Aceita                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "10",
                            Descricao =  "Baixa Comandada pelo cliente                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "10",
                    Descricao =  "Baixado conforme instruções da Agência        ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 10, a write-off following branch instructions, also maps
                            // to Cancelado. It lists four reasons: 00, 14 for a protested title,
                            // 16 for a write-off by the bank after the term lapsed, and 20 for
                            // transfer to discount. Reason 14 here is unrelated to occurrence 14
                            // in the outer list. Reason codes and occurrence codes are separate
                            // numbering spaces, so a value read from a file has to be matched
                            // against the right table.
                            Codigo = "00",
                            Descricao =  "Baixado Conforme Instruções da Agência               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "14",
                            Descricao =  "Título Protestado                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao =  "Título Baixado pelo Banco por decurso Prazo          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao =  "Titulo Baixado e Transferido para Desconto           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "11",
                    Descricao =  "Em Ser - Arquivo de Títulos pendentes         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "12",
                    Descricao =  "Abatimento Concedido                          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "13",
                    Descricao =  "Abatimento Cancelado                          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "14",
                    Descricao =  "Vencimento Alterado                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "15",
                    Descricao =  "Pagamento de protesto                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "17",
                    Descricao =  "Liquidação após baixa ou Título não registrado",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 17 covers a payment received after the title was written
                            // off or never registered, and like 06 it maps to Baixado. Its
                            // reasons, 00 and 15, carry the same codes as under 06, but the texts
                            // differ in their accents: Crédito Disponivel here against Credito
                            // Disponível there. They are therefore equal as codes but not as
                            // strings.
                            Codigo = "00",
                            Descricao =  "Crédito Disponivel                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao =  "Crédito Indisponivel                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },

                new OcorrenciaBancaria()
                {
                    Codigo = "18",
                    Descricao =  "Acerto de Depositária                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "20",
                    Descricao =  "Cancelamento/Desistência de protesto confirmado ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "21",
                    Descricao =  "Acerto do Controle do Participante            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "22",
                    Descricao =  "Título Com Pagamento Cancelado                ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "23",
                    Descricao =  "Protesto confirmado                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "24",
                    Descricao =  "Entrada rejeitada por CEP Irregular           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 24 is an entry rejected for an irregular postal code
                            // (CEP) and maps to Rejeitado. Its three reasons, 00, 48 and 49, reuse
                            // codes from 03's list, where 48 and 49 also concern the CEP. The
                            // wording differs only in capitals, inválido against Inválido and
                            // praça against Praça. The trailing comma after 49 adds nothing, so
                            // the list holds exactly three entries.
                            Codigo = "00",
                            Descricao =  "Ocorrência Aceita                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "48",
                            Descricao =  "CEP inválido                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "49",
                            Descricao =  "CEP sem praça de Cobrança                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "27",
                    Descricao =  "Baixa Rejeitada                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 27, a rejected write-off, maps to Rejeitado and carries
                            // 21 reasons from 00 to 86 in ascending order with no repeats. Its
                            // texts are padded to 57 characters, the length of code 77's unpadded
                            // text, which is wider than the 53 used under 03. Widths therefore
                            // match within one list but not across lists. Many codes, such as 02,
                            // 04, 07 to 10, 16, 18, 20, 45 to 48 and 86, also appear under 03 with
                            // close wording, but here the payer is called sacado rather than
                            // pagador.
                            Codigo = "00",
                            Descricao =  "Ocorrência Aceita                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "02",
                            Descricao =  "Código do registro detalhe Invalido                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "04",
                            Descricao =  "Código de ocorrência não permitido para a carteira       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "07",
                            Descricao =  "Agência/Conta/dígito inválidos                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "08",
                            Descricao =  "Nosso número inválido                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "09",
                            Descricao =  "Nosso Número Duplicado                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "10",
                            Descricao =  "Carteira inválida                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao =  "Carteira/Agência/Conta/nosso número inválidos            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao =  "Data Vencimento Invalida                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "18",
                            Descricao =  "Vencimento Fora do Prazo de Operação                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao =  "Valor Título Invalido                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "40",
                            Descricao =  "Título com ordem de protesto emitido                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "42",
                            Descricao =  "Código para baixa/devolução inválido                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "45",
                            Descricao =  "Nome do sacado não informado ou invalido                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "46",
                            Descricao =  "Tipo/Número de Inscrição do Sacado Invalido              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "47",
                            Descricao =  "Endereço do sacado não informado                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "48",
                            Descricao =  "CEP Invalido                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "60",
                            Descricao =  "Movimento para Título não cadastrado                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "77",
                            Descricao =  "Transferência para desconto não permitido para a carteira",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "85",
                            Descricao =  "Título com pagamento vinculado                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "86",
                            Descricao =  "Seu Número Invalido                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "28",
                    Descricao =  "Débito de tarifas/custas                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 28, a debit of fees or costs, maps to NaoAlterar, while
                            // each of its 16 reason entries, like every reason in the file,
                            // carries Rejeitado. Most reasons name which fee was charged: 02 for
                            // keeping a registered title, 12 for registration, 13 and 14 for paid
                            // titles, 15, 41, 43 and 45 for titles written off in different ways,
                            // and 16 to 20 for changes to maturity, rebate and discount. Texts use
                            // the same 57-character padding as the reasons under 27.
                            Codigo = "02",
                            Descricao =  "Tarifa de permanência título cadastrado                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "12",
                            Descricao =  "Tarifa de registro                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "13",
                            Descricao =  "Tarifa título pago                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "14",
                            Descricao =  "Tarifa título pago compensação                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao =  "Tarifa título baixado não pago                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao =  "Tarifa alteração de vencimento                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "17",
                            Descricao =  "Tarifa concessão abatimento                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "18",
                            Descricao =  "Tarifa cancelamento de abatimento                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "19",
                            Descricao =  "Tarifa concessão desconto                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao =  "Tarifa cancelamento desconto                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "40",
                            Descricao =  "Baixa registro em duplicidade                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "41",
                            Descricao =  "Tarifa título baixado decurso prazo                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "43",
                            Descricao =  "Tarifa título baixado via remessa                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "45",
                            Descricao =  "Tarifa título baixado conf. Pedido                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "99",
                            Descricao =  "Tr.Tít.Baixado por decurso prazo                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "99",
                            Descricao =  "Tipo/Número de Inscrição do Sacado Invalido              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "29",
                    Descricao =  "Ocorrências do Pagador                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "30",
                    Descricao =  "Alteração de Outros Dados Rejeitados          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>()
                    {
                        new OcorrenciaBancariaMotivo()
                        {
                            // Occurrence 30 reports a rejected change of other data and maps to
                            // Rejeitado. It holds the largest reason list in the file, 36 entries
                            // from 00 to 91 in ascending order. Texts are padded to 62 characters;
                            // the space before the first entry's comma lies outside the string and
                            // does not change its value. Besides codes shared with 03, it adds
                            // codes specific to changes: 17 for a maturity before the issue date,
                            // 30 and 31 for discount conflicts, 57 and 58 for the fine, and 88 and
                            // 91 for e-mail to the payer.
                            Codigo = "00",
                            Descricao =  "Ocorrência Aceita                                             " ,
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "01",
                            Descricao =  "Código do Banco inválido                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "04",
                            Descricao =  "Código de ocorrência não permitido para a carteira            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "05",
                            Descricao =  "Código da ocorrência não numérico                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "08",
                            Descricao =  "Nosso número inválido                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "15",
                            Descricao =  "Característica da cobrança incompatível                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "16",
                            Descricao =  "Data de vencimento inválido                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "17",
                            Descricao =  "Data de vencimento anterior a data de emissão                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "18",
                            Descricao =  "Vencimento fora do prazo de operação                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "20",
                            Descricao =  "Valor título invalido                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "21",
                            Descricao =  "Espécie título invalida                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "22",
                            Descricao =  "Espécie não permitida para a carteira                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "23",
                            Descricao =  "Tipo pagamento não contratado                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "24",
                            Descricao =  "Data de emissão Inválida                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "26",
                            Descricao =  "Código de juros de mora inválido (*)                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "27",
                            Descricao =  "Valor / taxa de juros de mora inválido                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "28",
                            Descricao =  "Código de desconto inválido                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "29",
                            Descricao =  "Valor do desconto maior/igual ao valor do Título              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "30",
                            Descricao =  "Desconto a conceder não confere                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "31",
                            Descricao =  "Concessão de desconto já existente ( Desconto anterior )      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "33",
                            Descricao =  "Valor do abatimento inválido                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "34",
                            Descricao =  "Valor do abatimento maior/ igual ao valor do Título           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "36",
                            Descricao =  "Concessão Abatimento                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "42",
                            Descricao =  "Código para baixa/devolução inválido                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "43",
                            Descricao =  "Prazo para Baixa/Devolução Invalido                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "46",
                            Descricao =  "Tipo/número de inscrição do pagador inválidos                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "48",
                            Descricao =  "Cep Inválido                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "53",
                            Descricao =  "Tipo/Número de inscrição do pagador/avalista inválidos        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "54",
                            Descricao =  "Pagador/avalista não informado                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "57",
                            Descricao =  "Código da multa inválido                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "58",
                            Descricao =  "Data da multa inválida                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "60",
                            Descricao =  "Movimento para Título não cadastrado                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "79",
                            Descricao =  "Data de Juros de mora Inválida                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "80",
                            Descricao =  "Data do desconto inválida 85 - Título com Pagamento Vinculado ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "88",
                            Descricao =  "E-mail Pagador não lido no prazo 5 dias                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo()
                        {
                            Codigo = "91",
                            Descricao =  "E-mail pagador não recebido                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "32",
                    Descricao =  "Instrução Rejeitada                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "33",
                    Descricao =  "Confirmação Pedido Alteração Outros Dados     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria()
                {
                    Codigo = "40",
                    Descricao =  "Estorno de pagamento                          ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                }
                #endregion


            };

            // Returns the list just built. Because a new list and new entry objects are created on
            // every call, a caller may sort, filter or change them without affecting later calls
            // or other callers, at the cost of allocating all of them again each time. For the
            // same reason, an entry kept from one call is never the same object as an entry from
            // another call, so a comparison by reference between them never matches.
            return model;
        }

        /// <summary>
        /// Builds the document species table, keyed by the two-character species code, with a long
        /// name as the value; for example, 01 maps to Duplicata and 99 to Outros. It holds 11
        /// pairs, and its keys are exactly those of ObterSiglaEspeciesDeDocumentos, so a code found
        /// in one table can be looked up in the other. A new species has to be added to both
        /// methods to keep that match.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Every name is right-padded with spaces to 18 characters, the length of Duplicata de
            // Serv. and Boleto de Proposta, which are written without padding. The collection
            // initializer calls Add for each pair, so a repeated key would throw ArgumentException
            // when this method runs, not at compile time, and keys must stay unique. Lookups use
            // the default ordinal string comparer, so the leading zero is required: 1 does not
            // find 01.
            var model = new Dictionary<string, string>() {
            {"01","Duplicata         "},
            {"02","Nota Promissória  "},
            {"03","Nota de Seguro    "},
            {"04","Cobrança Seriada  "},
            {"05","Recibo            "},
            {"10","Letras de Câmbio  "},
            {"11","Nota de Débito    "},
            {"12","Duplicata de Serv."},
            {"31","Cartão de Crédito "},
            {"32","Boleto de Proposta"},
            {"99","Outros            "},
            };

            // Hands back a new dictionary on each call, so a caller may add or remove pairs
            // without changing what any other caller receives.
            return model;
        }
        /// <summary>
        /// Builds the short-form table for the same species codes as ObterEspeciesDeDocumentos,
        /// mapping each one to an abbreviation; for example, 01 gives DP, 12 gives DS and 31 gives
        /// CC. It has the same 11 keys, so the long name and the abbreviation for one code can be
        /// read side by side.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations are not padded, unlike the long names, and their length varies: most
            // have two letters, while 32 gives BDP and 99 gives OUT. Anything placing them in a
            // fixed-width field must pad or cut them itself. As in the long-name table, a repeated
            // key would make the initializer throw ArgumentException at run time.
            var model = new Dictionary<string, string>() {
            {"01","DP"},
            {"02","NP"},
            {"03","NS"},
            {"04","CS"},
            {"05","RC"},
            {"10","LC"},
            {"11","ND"},
            {"12","DS"},
            {"31","CC"},
            {"32","BDP"},
            {"99","OUT"},
            };

            // Returns a fresh dictionary per call, like the other tables, so changes made by one
            // caller stay with that caller.
            return model;
        }

        /// <summary>
        /// Builds the table of actions a remittance can request, keyed by the two-character code.
        /// 01 sends a new title, 02 asks for a write-off, and 04 and 05 grant and cancel a rebate.
        /// 06 to 08 change the maturity, the participant control and the customer's own number. 09
        /// and 19 request and withdraw a protest, and 20 changes the amount.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The 10 keys are not contiguous: 03 and 10 to 18 have no entry, so looking one up
            // throws KeyNotFoundException through the indexer and returns false from TryGetValue.
            // Texts are padded to 37 characters, the length of the unpadded Alteração do controle
            // do participante. The asterisk in the text for 20 belongs to the string itself.
            var model = new Dictionary<string, string>()
            {
            {"01","Remessa                              "},
            {"02","Pedido de baixa                      "},
            {"04","Concessão de abatimento              "},
            {"05","Cancelamento de abatimento concedido "},
            {"06","Alteração de vencimento              "},
            {"07","Alteração do controle do participante"},
            {"08","Alteração de seu número              "},
            {"09","Inclusão para protesto               "},
            {"19","Desistência/Cancelamento de protesto "},
            {"20","Alteração de valor*                  "},
            };

            // Returns a new dictionary on every call, so edits by one caller never reach another
            // and repeated calls allocate the table again.
            return model;
        }
    }

}
