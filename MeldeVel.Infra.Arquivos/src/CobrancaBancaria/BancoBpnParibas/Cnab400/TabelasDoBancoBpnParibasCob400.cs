/*
 * Builds the lookup table for one bank's return (retorno) files. Each entry pairs an occurrence
 * code with a description, a title status and, for some codes, a list of motive codes that refine
 * it. The single override creates a fresh list on every call and appends one OcorrenciaBancaria
 * per occurrence in ascending code order. Where an occurrence has motives, the lambda passed to
 * With assigns it a nested list of OcorrenciaBancariaMotivo entries. Every status is a
 * StatusDeBoletoEnum member converted through To<int>(), so the entries hold integers rather than
 * enum values. No input is read and no state is kept between calls, so the result depends only on
 * the literals written here.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    public partial class TabelasDoBancoBpnParibasCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Overrides the base TabelasDoBanco table for this bank and layout. It takes no arguments
        /// and reads no fields, so its output is fixed and it can be called at any time, in any
        /// order relative to other members. Every code is stored as text with its leading zero,
        /// such as "02" or "06", never as a number. The method does no parsing, normalizing or
        /// trimming of codes or descriptions: what is written in each literal is exactly what a
        /// caller receives.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is allocated on every call, and every occurrence, motive and motive list
            // is also created inside this call. A caller that edits the returned list, one entry
            // or one motive list therefore changes only its own copy, and the next call yields the
            // table unchanged. Entries go in ascending order of occurrence code, from "02" up to
            // "69". Codes the table leaves out, such as "04", "05", "07", "08", "26" and "31", are
            // simply absent. No two occurrences share a code.
            var arquivo = new List<OcorrenciaBancaria>();
            #region Retorno

            // Occurrence "02" sets the title to Confirmado, but its motive list mixes one
            // acceptance with many rejections. Motive "00" repeats Confirmado, while each of the
            // other twenty-nine motives carries Rejeitado. So one occurrence code can point to two
            // different status levels depending on the motive that comes with it. For example,
            // "02" with motive "00" gives Confirmado at both levels, while "02" with motive "48"
            // gives Confirmado on the occurrence and Rejeitado on the motive. The lambda passed to
            // With assigns the new list to t.Motivos. The description ends in eight tab
            // characters, kept as written.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada\t\t\t\t\t\t\t\t",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // Motive codes are unique only inside the list of one occurrence, not across
                    // the table. "00" appears here and again under "06", "09", "10", "15" and
                    // "17", with different descriptions and, outside this list, Baixado instead of
                    // Confirmado. This list runs in ascending numeric order from "00" to "90",
                    // with gaps. Its first description is padded with tabs and the rest with
                    // spaces. All of that padding is part of the data and is returned untrimmed.
                    Codigo = "00",
                    Descricao = "Ocorrência aceita\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "01",
                    Descricao = "Código do Banco inválido                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "04",
                    Descricao = "Código do movimento não permitido para a carteira                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Características da cobrança incompatíveis                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "17",
                    Descricao = "Data de vencimento anterior a data de emissão                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "21",
                    Descricao = "Espécie do Título inválido                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "24",
                    Descricao = "Data da emissão inválida                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "27",
                    Descricao = "Valor/taxa de juros mora inválido                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "38",
                    Descricao = "Prazo para protesto inválido                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "39",
                    Descricao = "Pedido para protesto não permitido para título                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "43",
                    Descricao = "Prazo para baixa e devolução inválido                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "45",
                    Descricao = "Nome do Pagador inválido                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "46",
                    Descricao = "Tipo/num. de inscrição do Pagador inválidos                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "47",
                    Descricao = "Endereço do Pagador não informado                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "48",
                    Descricao = "CEP Inválido                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "50",
                    Descricao = "CEP referente a Banco correspondente                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "53",
                    Descricao = "Nº de inscrição do Pagador/avalista inválidos (CPF/CNPJ)                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "54",
                    Descricao = "Pagadorr/avalista não informado                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "67",
                    Descricao = "Débito automático agendado                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "68",
                    Descricao = "Débito não agendado - erro nos dados de remessa                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "69",
                    Descricao = "Débito não agendado - Pagador não consta no cadastro de autorizante                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "70",
                    Descricao = "Débito não agendado - Beneficiário não autorizado pelo Pagador                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "71",
                    Descricao = "Débito não agendado - Beneficiário não participa da modalidade de déb.automático   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "72",
                    Descricao = "Débito não agendado - Código de moeda diferente de R$                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "73",
                    Descricao = "Débito não agendado - Data de vencimento inválida/vencida                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "75",
                    Descricao = "Débito não agendado - Tipo do número de inscrição do pagador debitado inválido     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "76",
                    Descricao = "Pagador Eletrônico DDA                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "86",
                    Descricao = "Seu número do documento inválido                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "89",
                    Descricao = "Email Pagador não enviado – título com débito automático                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "90",
                    Descricao = "Email pagador não enviado – título de cobrança sem registro                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "03" marks the title Rejeitado, and each of its thirty-four motives
            // carries Rejeitado as well. Unlike under "02", the motive here never changes the
            // status level, only the reason shown. Several motive numbers repeat numbers from the
            // "02" list with related wording, such as "04", "21", "24", "38", "46", "47" and "48".
            // Others, such as "09" for a duplicated nosso número, occur with that meaning only in
            // this list. The occurrence description is padded with trailing spaces rather than
            // tabs.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                              ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // This list has no acceptance entry, so it starts at "02" instead of "00". It
                    // runs in ascending order up to "75", with gaps where this occurrence defines
                    // no reason. The first description ends in nine tab characters while the
                    // following ones are space-padded. Any text comparison against these
                    // descriptions sees that mixed padding.
                    Codigo = "02",
                    Descricao = "Código do registro detalhe inválido\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "03",
                    Descricao = "Código da ocorrência inválida\t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "04",
                    Descricao = "Código de ocorrência não permitida para a carteira                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "05",
                    Descricao = "Código de ocorrência não numérico                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "07",
                    Descricao = "Agência/conta/Digito - |Inválido                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "08",
                    Descricao = "Nosso número inválido                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "09",
                    Descricao = "Nosso número duplicado                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "10",
                    Descricao = "Carteira inválida                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "13",
                    Descricao = "Identificação da emissão do bloqueto inválida                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "16",
                    Descricao = "Data de vencimento inválida                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "18",
                    Descricao = "Vencimento fora do prazo de operação                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "20",
                    Descricao = "Valor do Título inválido                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "21",
                    Descricao = "Espécie do Título inválida                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "22",
                    Descricao = "Espécie não permitida para a carteira                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "24",
                    Descricao = "Data de emissão inválida                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "28",
                    Descricao = "Código do desconto inválido                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "38",
                    Descricao = "Prazo para protesto inválido                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "44",
                    Descricao = "Agência Beneficiário não prevista                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "45",
                    Descricao = "Nome do pagador não informado                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "46",
                    Descricao = "Tipo/número de inscrição do pagador inválidos                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "47",
                    Descricao = "Endereço do pagador não informado                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "48",
                    Descricao = "CEP Inválido                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "50",
                    Descricao = "CEP irregular - Banco Correspondente                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "63",
                    Descricao = "Entrada para Título já cadastrado                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "65",
                    Descricao = "Limite excedido                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "66",
                    Descricao = "Número autorização inexistente                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "68",
                    Descricao = "Débito não agendado - erro nos dados de remessa                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "69",
                    Descricao = "Débito não agendado - Pagador não consta no cadastro de autorizante    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "70",
                    Descricao = "Débito não agendado - Beneficiário não autorizado pelo Pagador         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "71",
                    Descricao = "Débito não agendado - Beneficiário não participa do débito Automático  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "72",
                    Descricao = "Débito não agendado - Código de moeda diferente de R$                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "73",
                    Descricao = "Débito não agendado - Data de vencimento inválida                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "74",
                    Descricao = "Débito não agendado - Conforme seu pedido, Título não registrado       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "75",
                    Descricao = "Débito não agendado – Tipo de número de inscrição do debitado inválido ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "06" marks the title Baixado, the status shared by the settlement and
            // write-off occurrences "06", "09", "10", "15" and "17". Its three motives split by
            // how the title was settled. "00" (cash) and "15" (cheque) keep Baixado, while "42"
            // carries Rejeitado. So a settled title can come with a motive whose status disagrees
            // with the occurrence. The trailing comma after StatusTitulo is accepted by C# object
            // initializers and has no effect.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "06",
                Descricao = "Liquidação normal                              ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // Tracing the lookup data: occurrence "06" with motive "15" gives the entry
                    // "Título pago com cheque" with Baixado, the same status as the occurrence.
                    // With motive "42", the motive's status is Rejeitado while the occurrence's
                    // stays Baixado. Motive "42" also exists under "27" and "30" with an unrelated
                    // meaning, another sign that a motive number only has meaning together with
                    // its occurrence.
                    Codigo = "00",
                    Descricao = "Título pago com dinheiro                           ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Título pago com cheque                             ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "42",
                    Descricao = "Rateio não efetuado, cód. Calculo 2 (VLR. Registro)",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "09" is Baixado, and both of its motives, "00" (accepted) and "10"
            // (write-off ordered by the client), keep that status. For this occurrence the motive
            // only changes the description, never the status. The motive list ends with a comma
            // before its closing brace, which collection initializers allow.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "09",
                Descricao = "Baixado Automat. via Arquivo                   ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The two descriptions are padded to equal length. "Ocorrência Aceita" has 17
                    // characters and gets 11 trailing spaces, reaching the 28 characters of "Baixa
                    // Comandada pelo cliente", which has no padding.
                    Codigo = "00",
                    Descricao = "Ocorrência Aceita           ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "10",
                    Descricao = "Baixa Comandada pelo cliente",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
            }));
            // Occurrence "10" covers write-offs by the agency's instructions. All six of its
            // motives, "00", "14", "15", "16", "17" and "20", keep Baixado. "14" names a protested
            // title, "16" a write-off by lapse of time, and "17" and "20" transfers. The reason
            // for the write-off is therefore carried only by the motive code and description,
            // while the status stays the same for every motive here.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "10",
                Descricao = "Baixado conforme instruções da Agência         ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // Motive "00" repeats the occurrence's own wording and ends with two tab
                    // characters, while the other five descriptions are padded with spaces. The
                    // codes "14" to "17" reuse numbers that mean cheque payment or other reasons
                    // under other occurrences, which again only makes sense within this list.
                    Codigo = "00",
                    Descricao = "Baixado Conforme Instruções da Agência\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "14",
                    Descricao = "Título Protestado                          ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Título excluído                            ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "16",
                    Descricao = "Título Baixado pelo Banco por decurso Prazo",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "17",
                    Descricao = "Titulo Baixado Transferido Carteira        ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "20",
                    Descricao = "Titulo Baixado e Transferido para Desconto ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                }
            }));
            // Occurrences "11" to "14" each map to NaoAlterar, and none has a motive list, because
            // no With call follows their initializers. For these entries this method never assigns
            // Motivos. Its value is whatever the OcorrenciaBancaria type gives it on construction,
            // so code that walks the motives must handle entries like these differently from those
            // built with With.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "11",
                Descricao = "Em Ser - Arquivo de Títulos pendentes          ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "12" reports a rebate granted. Like "13" right after it, it maps to
            // NaoAlterar with no motives, so granting and cancelling a rebate reach the same
            // status in this table.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "13" is the counterpart of "12". Both have the same status and no
            // motives, so only the code and the description tell them apart.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "14" records a change of due date and maps to NaoAlterar. With no motive
            // list, the table offers no motive entry for it, whatever motive code a record might
            // carry.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                            ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Settlement at the notary office, "15", gets the same treatment as a normal
            // settlement: Baixado on the occurrence and on both motives. Its motive pair, "00" for
            // cash and "15" for cheque, matches the one under "17" in codes and texts. Each of
            // these lists is still built again as separate objects rather than shared, so changing
            // one does not change the other.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório                         ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The descriptions are padded to equal length. "Título pago com dinheiro" has
                    // 24 characters and "Título pago com cheque" has 22, so the cheque text
                    // carries two trailing spaces to reach 24.
                    Codigo = "00",
                    Descricao = "Título pago com dinheiro",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Título pago com cheque  ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
            }));
            // Occurrence "16", a cheque payment marked as linked, maps to NaoAlterar and has no
            // motives, unlike the cash-and-cheque settlements "06", "15" and "17", which map to
            // Baixado. The dash in its description is an en dash (–), not a hyphen, so an ordinal
            // text match against a version with a hyphen would not find it.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "16",
                Descricao = "Título Pago em Cheque – Vinculado              ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "17" covers a settlement after a write-off, or of a title that was not
            // registered. It still maps to Baixado on the occurrence and on both motives, so in
            // this table a payment for a title already written off gets the same status as a first
            // settlement.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "17",
                Descricao = "Liquidação após baixa ou Título não registrado ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // This is the same cash and cheque pair as under "15", with the same 24- and
                    // 22-character texts and the cheque text again padded by two spaces. Because
                    // the list is its own object, editing it in this method would not affect the
                    // pair under "15".
                    Codigo = "00",
                    Descricao = "Título pago com dinheiro",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Título pago com cheque  ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
            }));
            // Occurrences "18" to "21" cover adjustments and confirmations that instructions were
            // received. All four map to NaoAlterar and none carries motives, so for these codes
            // the table supplies a description and nothing else that differs.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "18",
                Descricao = "Acerto de Depositária                          ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "19" confirms that a protest instruction was received and keeps
            // NaoAlterar. Other codes report later protest events: "23" (title entered at the
            // notary office, NaoAlterar), "15" (settled at the notary office, Baixado) and "34"
            // (withdrawn from the notary office, NaoAlterar).
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "19",
                Descricao = "Confirmação Receb. Inst. de Protesto           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "20" confirms receipt of a stay (sustação) instruction and maps to
            // NaoAlterar. Together with "55" below, the table gives stay-related events no status
            // of their own.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "20",
                Descricao = "Confirmação Recebimento Instrução Sustação     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "21" reports an adjustment of the participant control field. It has no
            // motives and keeps NaoAlterar.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "21",
                Descricao = "Acerto do Controle do Participante             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "22", a title whose payment was cancelled, is the only entry in the whole
            // table, occurrences and motives alike, that maps to Cancelado. It has no motive list,
            // so no motive can refine or contradict that status.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "22",
                Descricao = "Título Com Pagamento Cancelado                 ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });
            // Occurrence "23" reports the title's entry at the notary office. It keeps NaoAlterar,
            // so entering the notary office does not by itself move the title to any other status
            // level in this table.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "23",
                Descricao = "Entrada do Título em Cartório                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "24" is a rejection for an irregular postal code (CEP) and maps to
            // Rejeitado. It carries exactly one motive, "48". That number also appears under "02",
            // "03", "30" and "32" with a postal-code description, and under "28" with an unrelated
            // fee description.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "24",
                Descricao = "Entrada rejeitada por CEP Irregular            ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The short text "CEP inválido" has no padding, unlike the longer lists. Since
                    // this is the only motive for "24", any other motive code has no entry under
                    // this occurrence.
                    Codigo = "48",
                    Descricao = "CEP inválido",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "25" confirms receipt of a bankruptcy protest instruction. Like "19", it
            // maps to NaoAlterar and has no motives. Code "26" is not defined, so the next entry
            // jumps to "27".
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "25",
                Descricao = "Confirmação Receb.Inst.de Protesto Falimentar  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "27" means a write-off request was rejected, so the title maps to
            // Rejeitado rather than Baixado. All ten of its motives carry Rejeitado too. Several
            // explain why the write-off could not happen: "40" (protest order already issued),
            // "60" (movement for a title that is not registered), "77" (transfer to discount not
            // allowed for the portfolio) and "85" (title with a linked payment).
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "27",
                Descricao = "Baixa Rejeitada                                ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // This list gives motive numbers their own meaning for this occurrence. Here
                    // "15" is an invalid portfolio, agency, account or nosso número. Under "02"
                    // and "32" it means incompatible billing characteristics, and under "06" a
                    // cheque payment. The first description ends in three tab characters and the
                    // rest are space-padded.
                    Codigo = "04",
                    Descricao = "Código de ocorrência não permitido para a carteira\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "07",
                    Descricao = "Agência/Conta/dígito inválidos                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "08",
                    Descricao = "Nosso número inválido                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "10",
                    Descricao = "Carteira inválida                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Carteira/Agência/Conta/nosso número inválidos              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "40",
                    Descricao = "Título com ordem de protesto emitido                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "42",
                    Descricao = "Código para baixa/devolução via Tele inválido              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "60",
                    Descricao = "Movimento para Título não cadastrado                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "77",
                    Descricao = "Transferência para desconto não permitido para a carteira  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "85",
                    Descricao = "Título com pagamento vinculado                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "28" reports fees and costs debited. The occurrence and every one of its
            // motives map to NaoAlterar, so the motive only names which fee or service was charged
            // and never changes the status. This is the longest motive list in the table. Its
            // codes run in ascending numeric order from "02" to "107", with gaps at "07", "09" to
            // "11", "95", "103" and "104". Codes "100" to "107" have three characters, while every
            // other code in the table, occurrence or motive, has two.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "28",
                Descricao = "Débito de tarifas/custas                       ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The list is in numeric order as written, not string order. Sorting it with
                    // an ordinal string comparison would move "100" to "107" between "08" and
                    // "12". That happens because "100" compares greater than "08" on its first
                    // character, '1' against '0', and less than "12" on its second, '0' against
                    // '2'. The first description ends in two tab characters.
                    Codigo = "02",
                    Descricao = "Tarifa de permanência título cadastrado\t\t",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "03",
                    Descricao = "Tarifa de sustação                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "04",
                    Descricao = "Tarifa de protesto                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "05",
                    Descricao = "Tarifa de outras instruções                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "06",
                    Descricao = "Tarifa de outras ocorrências                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "08",
                    Descricao = "Custas de protesto                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "12",
                    Descricao = "Tarifa de registro                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "13",
                    Descricao = "Tarifa título pago no Banco                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "14",
                    Descricao = "Tarifa título pago compensação                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Tarifa título baixado não pago                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "16",
                    Descricao = "Tarifa alteração de vencimento                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "17",
                    Descricao = "Tarifa concessão abatimento                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "18",
                    Descricao = "Tarifa cancelamento de abatimento              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "19",
                    Descricao = "Tarifa concessão desconto                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "20",
                    Descricao = "Tarifa cancelamento desconto                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "21",
                    Descricao = "Tarifa título pago cics                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "22",
                    Descricao = "Tarifa título pago Internet                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "23",
                    Descricao = "Tarifa título pago term. gerencial serviços    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "24",
                    Descricao = "Tarifa título pago Pág-Contas                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "25",
                    Descricao = "Tarifa título pago Fone Fácil                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "26",
                    Descricao = "Tarifa título Déb. Postagem                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "27",
                    Descricao = "Tarifa impressão de títulos pendentes          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "28",
                    Descricao = "Tarifa título pago BDN                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "29",
                    Descricao = "Tarifa título pago Term. Multi Função          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "30",
                    Descricao = "Impressão de títulos baixados                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "31",
                    Descricao = "Impressão de títulos pagos                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "32",
                    Descricao = "Tarifa título pago Pagfor                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "33",
                    Descricao = "Tarifa reg/pgto – guichê caixa                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "34",
                    Descricao = "Tarifa título pago retaguarda                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "35",
                    Descricao = "Tarifa título pago Subcentro                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "36",
                    Descricao = "Tarifa título pago Cartão de Crédito           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "37",
                    Descricao = "Tarifa título pago Comp Eletrônica             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "38",
                    Descricao = "Tarifa título Baix. Pg. Cartório               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "39",
                    Descricao = "Tarifa título baixado acerto BCO               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "40",
                    Descricao = "Baixa registro em duplicidade                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "41",
                    Descricao = "Tarifa título baixado decurso prazo            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "42",
                    Descricao = "Tarifa título baixado Judicialmente            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "43",
                    Descricao = "Tarifa título baixado via remessa              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "44",
                    Descricao = "Tarifa título baixado rastreamento             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "45",
                    Descricao = "Tarifa título baixado conf. Pedido             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "46",
                    Descricao = "Tarifa título baixado protestado               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "47",
                    Descricao = "Tarifa título baixado p/ devolução             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "48",
                    Descricao = "Tarifa título baixado franco pagto             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "49",
                    Descricao = "Tarifa título baixado SUST/RET/CARTÓRIO        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "50",
                    Descricao = "Tarifa título baixado SUS/SEM/REM/CARTÓRIO     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "51",
                    Descricao = "Tarifa título transferido desconto             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "52",
                    Descricao = "Cobrado baixa manual                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "53",
                    Descricao = "Baixa por acerto cliente                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "54",
                    Descricao = "Tarifa baixa por contabilidade                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "55",
                    Descricao = "Tr. tentativa cons deb aut                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "56",
                    Descricao = "Tr. credito online                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "57",
                    Descricao = "Tarifa reg/pagto Expresso                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "58",
                    Descricao = "Tarifa emissão Papeleta                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "59",
                    Descricao = "Tarifa fornec papeleta semi preenchida         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "60",
                    Descricao = "Acondicionador de papeletas (RPB)S             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "61",
                    Descricao = "Acond. De papelatas (RPB)s PERSONAL            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "62",
                    Descricao = "Papeleta formulário branco                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "63",
                    Descricao = "Formulário A4 serrilhado                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "64",
                    Descricao = "Fornecimento de softwares transmiss            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "65",
                    Descricao = "Fornecimento de softwares consulta             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "66",
                    Descricao = "Fornecimento Micro Completo                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "67",
                    Descricao = "Fornecimento MODEN                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "68",
                    Descricao = "Fornecimento de máquina FAX                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "69",
                    Descricao = "Fornecimento de máquinas óticas                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "70",
                    Descricao = "Fornecimento de Impressoras                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "71",
                    Descricao = "Reativação de título                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "72",
                    Descricao = "Alteração de produto negociado                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "73",
                    Descricao = "Tarifa emissão de contra recibo                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "74",
                    Descricao = "Tarifa emissão 2ª via papeleta                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "75",
                    Descricao = "Tarifa regravação arquivo retorno              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "76",
                    Descricao = "Arq. Títulos a vencer mensal                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "77",
                    Descricao = "Listagem auxiliar de crédito                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "78",
                    Descricao = "Tarifa cadastro cartela instrução permanente   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "79",
                    Descricao = "Canalização de Crédito                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "80",
                    Descricao = "Cadastro de Mensagem Fixa                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "81",
                    Descricao = "Tarifa reapresentação automática título        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "82",
                    Descricao = "Tarifa registro título déb. Automático         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "83",
                    Descricao = "Tarifa Rateio de Crédito                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "84",
                    Descricao = "Emissão papeleta sem valor                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "85",
                    Descricao = "Sem uso                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "86",
                    Descricao = "Cadastro de reembolso de diferença             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "87",
                    Descricao = "Relatório fluxo de pagto                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "88",
                    Descricao = "Emissão Extrato mov. Carteira                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "89",
                    Descricao = "Mensagem campo local de pagto                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "90",
                    Descricao = "Cadastro Concessionária serv. Publ.            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "91",
                    Descricao = "Classif. Extrato Conta Corrente                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "92",
                    Descricao = "Contabilidade especial                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "93",
                    Descricao = "Realimentação pagto                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "94",
                    Descricao = "Repasse de Créditos                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "96",
                    Descricao = "Tarifa reg. Pagto outras mídias                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "97",
                    Descricao = "Tarifa Reg/Pagto – Net Empresa                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "98",
                    Descricao = "Tarifa título pago vencido                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "99",
                    Descricao = "TR Tít. Baixado por decurso prazo              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "100",
                    Descricao = "Arquivo Retorno Antecipado                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "101",
                    Descricao = "Arq retorno Hora/Hora                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "102",
                    Descricao = "TR. Agendamento Déb Aut                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "105",
                    Descricao = "TR. Agendamento rat. Crédito                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "106",
                    Descricao = "TR Emissão aviso rateio                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "107",
                    Descricao = "Extrato de protesto                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            }));
            // Occurrence "29" carries the payer's response to the billing, through two motives
            // that are opposite answers. "78" says the payer disputes the billing and "95" says
            // the payer accepts it. Both map to NaoAlterar, like the occurrence, so the table
            // gives the same status for a dispute and an acceptance. Only the motive code and
            // description tell them apart.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "29",
                Descricao = "Ocorrências do Pagador                   ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The two descriptions are padded to equal length. The "78" text is exactly 40
                    // characters. The "95" text, "Pagador aceita/reconhece o faturamento", has 38
                    // characters plus 2 trailing spaces, making 40. Number "78" also appears under
                    // "28" with a fee meaning, but within this list each code is unique.
                    Codigo = "78",
                    Descricao = "Pagador alega que faturamento e indevido",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "95",
                    Descricao = "Pagador aceita/reconhece o faturamento  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            }));
            // Occurrence "30" reports that a change of other title data was rejected. The
            // rejections "03", "27" and "32" map to Rejeitado, but this occurrence and every one
            // of its motives map to NaoAlterar. The table assigns no rejected status here; the
            // motive only names the field the bank refused. Examples are "29" (discount greater
            // than or equal to the title value), "58" (invalid fine date) and "88" (payer e-mail
            // not read within 5 days).
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "30",
                Descricao = "Alteração de Outros Dados Rejeitados           ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // Many motive numbers here also appear under "32" with close wording, such as
                    // "01", "04", "08", "16", "29", "48" and "85". Each list holds its own objects
                    // with its own status, so the same number maps to NaoAlterar here and to
                    // Rejeitado there. The first description ends in eight tab characters; the
                    // rest are space-padded to differing widths.
                    Codigo = "01",
                    Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "04",
                    Descricao = "Código de ocorrência não permitido para a carteira     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "05",
                    Descricao = "Código da ocorrência não numérico                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "08",
                    Descricao = "Nosso número inválido                                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Característica da cobrança incompatível                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "16",
                    Descricao = "Data de vencimento inválido                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "17",
                    Descricao = "Data de vencimento anterior a data de emissão          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "18",
                    Descricao = "Vencimento fora do prazo de operação                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "24",
                    Descricao = "Data de emissão Inválida                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "26",
                    Descricao = "Código de juros de mora inválido                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "27",
                    Descricao = "Valor/taxa de juros de mora inválido                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "28",
                    Descricao = "Código de desconto inválido                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "29",
                    Descricao = "Valor do desconto maior/igual ao valor do Título       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "30",
                    Descricao = "Desconto a conceder não confere                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "31",
                    Descricao = "Concessão de desconto já existente ( Desconto anterior ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "32",
                    Descricao = "Valor do IOF inválido                                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "33",
                    Descricao = "Valor do abatimento inválido                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "34",
                    Descricao = "Valor do abatimento maior/igual ao valor do Título     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "38",
                    Descricao = "Prazo para protesto inválido                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "39",
                    Descricao = "Pedido de protesto não permitido para o Título         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "40",
                    Descricao = "Título com ordem de protesto emitido                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "42",
                    Descricao = "Código para baixa/devolução inválido                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "46",
                    Descricao = "Tipo/número de inscrição do pagador inválidos          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "48",
                    Descricao = "Cep Inválido                                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "53",
                    Descricao = "Tipo/Número de inscrição do pagador/avalista inválidos ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "54",
                    Descricao = "Pagadorr/avalista não informado                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "57",
                    Descricao = "Código da multa inválido                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "58",
                    Descricao = "Data da multa inválida                                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "60",
                    Descricao = "Movimento para Título não cadastrado                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "79",
                    Descricao = "Data de Juros de mora Inválida                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "80",
                    Descricao = "Data do desconto inválida                              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "85",
                    Descricao = "Título com Pagamento Vinculado.                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "88",
                    Descricao = "E-mail Pagador não lido no prazo 5 dias                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "91",
                    Descricao = "E-mail pagador não recebido                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            }));
            // Occurrence "32" reports that an instruction was rejected and maps to Rejeitado, as
            // does every motive in its list. With thirty-seven entries it is the second-longest
            // motive list in the table. It runs from bank and record-code errors ("01", "02")
            // through amounts, dates and payer data to "94", a seized title whose instruction the
            // agency did not release.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "32",
                Descricao = "Instrução Rejeitada                            ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // Motives "36" (rebate already exists) and "41" (cancellation or stay
                    // requested for a title without a protest instruction) have these meanings
                    // only in this list. Under "28" the same numbers name fees. The first
                    // description ends in eleven tab characters, and the others are space-padded.
                    Codigo = "01",
                    Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "02",
                    Descricao = "Código do registro detalhe inválido                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "04",
                    Descricao = "Código de ocorrência não permitido para a carteira                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "05",
                    Descricao = "Código de ocorrência não numérico                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "07",
                    Descricao = "Agência/Conta/dígito inválidos                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "08",
                    Descricao = "Nosso número inválido                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "10",
                    Descricao = "Carteira inválida                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "15",
                    Descricao = "Características da cobrança incompatíveis                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "16",
                    Descricao = "Data de vencimento inválida                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "17",
                    Descricao = "Data de vencimento anterior a data de emissão                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "18",
                    Descricao = "Vencimento fora do prazo de operação                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "20",
                    Descricao = "Valor do título inválido                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "21",
                    Descricao = "Espécie do Título inválida                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "22",
                    Descricao = "Espécie não permitida para a carteira                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "24",
                    Descricao = "Data de emissão inválida                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "28",
                    Descricao = "Código de desconto inválido                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "29",
                    Descricao = "Valor do desconto maior/igual ao valor do Título                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "30",
                    Descricao = "Desconto a conceder não confere                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "31",
                    Descricao = "Concessão de desconto - Já existe desconto anterior                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "33",
                    Descricao = "Valor do abatimento inválido                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "34",
                    Descricao = "Valor do abatimento maior/igual ao valor do Título                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "36",
                    Descricao = "Concessão abatimento - Já existe abatimento anterior               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "38",
                    Descricao = "Prazo para protesto inválido                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "39",
                    Descricao = "Pedido de protesto não permitido para o Título                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "40",
                    Descricao = "Título com ordem de protesto emitido                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "41",
                    Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "42",
                    Descricao = "Código para baixa/devolução inválido                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "45",
                    Descricao = "Nome do Pagador não informado                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "46",
                    Descricao = "Tipo/número de inscrição do Pagador inválidos                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "47",
                    Descricao = "Endereço do Pagador não informado                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "48",
                    Descricao = "CEP Inválido                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "50",
                    Descricao = "CEP referente a um Banco correspondente                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "53",
                    Descricao = "Tipo de inscrição do pagador avalista inválidos                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "60",
                    Descricao = "Movimento para Título não cadastrado                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "85",
                    Descricao = "Título com pagamento vinculado                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "86",
                    Descricao = "Seu número inválido                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "94",
                    Descricao = "Título Penhorado – Instrução Não Liberada pela Agência             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            }));
            // Occurrence "33" confirms a request to change other data. It pairs with "30", the
            // rejection of such a request, and both map to NaoAlterar, so acceptance and rejection
            // of a data change reach the same status here.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "33",
                Descricao = "Confirmação Pedido Alteração Outros Dados      ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "34" reports the title withdrawn from the notary office and kept in the
            // portfolio. It maps to NaoAlterar and has no motives.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "34",
                Descricao = "Retirado de Cartório e Manutenção Carteira     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Occurrence "35" reports that an automatic debit was unscheduled. Its four motives,
            // "81" to "84", say whether the attempts ran out or the payer cancelled, and whether
            // the title was then written off or left pending. Even the motives whose text says
            // baixado ("81" and "84") map to NaoAlterar, as the occurrence does. So this table
            // never assigns Baixado through an unscheduling.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "35",
                Descricao = "Desagendamento do débito automático            ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            }.With(t => t.Motivos = new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo()
                {
                    // The whole list is the four consecutive codes "81" to "84". The first
                    // description ends in nine tab characters and the other three are padded with
                    // spaces.
                    Codigo = "81",
                    Descricao = "Tentativas esgotadas, baixado\t\t\t\t\t\t\t\t\t",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "82",
                    Descricao = "Tentativas esgotadas, pendente                                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "83",
                    Descricao = "Cancelado pelo Pagador e Mantido Pendente, conforme negociação ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancariaMotivo()
                {
                    Codigo = "84",
                    Descricao = "Cancelado pelo pagador e baixado, conforme negociação          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            }));
            // Occurrences "40" and "55" are the only entries whose descriptions end in "(Novo)".
            // Both map to NaoAlterar with no motives. A payment reversal, "40", therefore keeps
            // NaoAlterar here rather than any status of its own.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "40",
                Descricao = "Estorno de pagamento (Novo)                     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Occurrence "55", a judicial stay, maps to NaoAlterar. Together with "20" (stay
            // instruction confirmed), the table has no status specific to stays.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "55",
                Descricao = "Sustado judicial (Novo)                         ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Occurrences "68" and "69" concern the data of a credit split (rateio): "68" adjusts
            // it and "69" cancels it. Both keep NaoAlterar and have no motives. "69" is the
            // highest occurrence code in the table, so no code above it has an entry.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "68",
                Descricao = "Acerto dos dados do rateio de Crédito          ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Cancelling the split data, "69", is the last entry appended, and the table is
            // complete once this Add runs.
            arquivo.Add(new OcorrenciaBancaria()
            {
                Codigo = "69",
                Descricao = "Cancelamento dos dados do rateio               ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Returns the list with every entry built above. The #endregion directive after the
            // return only closes the editor region and produces no code, so nothing after the
            // return runs.
            return arquivo;
            #endregion Retorno
        }
    }
}
