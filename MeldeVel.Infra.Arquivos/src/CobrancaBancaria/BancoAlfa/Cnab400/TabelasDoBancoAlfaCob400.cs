/*
 * Supplies fixed lookup tables for one bank's collection files, as overrides of the base
 * TabelasDoBanco. OcorrenciaBancarias builds the list of return-file occurrences, where each code
 * gets a description and a slip status stored as an int, and some codes also get a nested list of
 * motives with their own statuses. ObterEspeciesDeDocumentos and ObterSiglaEspeciesDeDocumentos
 * both map the same document-kind keys, one to a padded full name and one to a short sigla, so a
 * key can be looked up in both. ObterAcoesDaRemessa maps outgoing remittance instruction codes to
 * labels. Each method builds a new collection on every call and shares no state with the others.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa.Cnab400
{
    /// <summary>
    /// Holds no fields, so every table is rebuilt from literals on each call and changing one entry
    /// here needs no other step. The tables are plain data: nothing in the class checks that codes
    /// are unique, numeric or two characters long. Each code is written as a two-digit string such
    /// as "02", not an integer, so any lookup key must keep the leading zero. A caller that asks
    /// for "2" finds nothing, because only "02" is a key. New entries should keep that same
    /// two-digit form.
    /// </summary>
    public class TabelasDoBancoAlfaCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Returns 29 occurrences in ascending code order, from "02" up to "69", with gaps such as
        /// "04", "05", "08" and "25" left out. Each entry's StatusTitulo comes from a
        /// StatusDeBoletoEnum value passed through ConvertExtentions.To&lt;int&gt;, so the list
        /// stores an int rather than the enum. Only nine occurrences get a Motivos list: "02",
        /// "03", "09", "10", "15", "17", "27", "30" and "32". The rest set no Motivos in their
        /// initializer. Descriptions are trailing-space padded, and three of them also hold real
        /// tab characters, so the stored text is not trimmed.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A fresh list is made on each call, so a caller that adds, removes or reorders
            // entries changes only its own copy and never a later result. Entries appear in the
            // order of the Add calls below, which follows ascending code. Nothing here stops the
            // same Codigo from being added twice, so a new block must use a code not already
            // present. If a code were added twice, a search by code would depend on how the caller
            // picks among equal entries.
            List<OcorrenciaBancaria> ocorrenciasBancarias = new List<OcorrenciaBancaria>();

            // àncora codOcorrencia = "02"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = @"Entrada Confirmada                                                  ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Confirmado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Under occurrence "02" (Confirmado), motive "00" is the only motive that
                        // also maps to Confirmado. All 23 other motives here map to Rejeitado, so
                        // one occurrence code can carry either status depending on its motive. For
                        // example, "02" with motive "00" gives Confirmado, while "02" with motive
                        // "17" (due date before issue date) gives Rejeitado. The description on
                        // this first motive is a regular string, not a verbatim one, so its \t is
                        // a real tab within the padding. The same holds for motive "01" below,
                        // which holds two tabs.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita\t                                                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Confirmado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco Inválido\t\t                                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = @"Data de vencimento anterior a data de emissão                                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = @"Espécie do Título inválido                                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao =  @"Data da emissão inválida                                                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao =  @"Prazo para protesto inválido                                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao =  @"Pedido para protesto não permitido para título                               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "43",
                        Descricao =  @"Prazo para baixa e devolução inválido                                        ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao =  @"Nome do Sacado inválido                                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao =  @"Tipo/num. de inscrição do Sacado inválidos                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao =  @"Endereço do Sacado não informado                                             ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao =  @"CEP irregular                                                                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao =  @"CEP referente a Banco correspondente                                         ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao =  @"Nº de inscrição do Sacador/avalista inválidos  (CPF/CGC)                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao =  @"Sacador/avalista não informado                                               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "67",
                        Descricao =  @"Débito automático agendado                                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "68",
                        Descricao =  @"Débito não agendado – erro no dados de remessa                               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "69",
                        Descricao =  @"Débito não agendado – Sacado não consta no cadastro de autorizante           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "70",
                        Descricao =  @"Débito não agendado – Cedente não autorizado pelo Sacado                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "71",
                        Descricao =  @"Débito não agendado – Cedente não participa da modalidade de déb. Automático ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "72",
                        Descricao =  @"Débito não agendado – Código de moeda diferente de R$                        ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "73",
                        Descricao =  @"Débito não agendado – Data de vencimento inválida                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "75",
                        Descricao =  @"Débito não agendado – Tipo do número de inscrição do sacado debitado inválido",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao =  @"Seu número do documento inválido                                             ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    }
                }
            });
            // àncora codOcorrencia = "03"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = @"Entrada Rejeitada (verificar motivo posição (319 a  320)            ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // The 27 motives of occurrence "03" start at "02", because this list has
                        // no "00" or "01" entry. Many codes repeat from the "02" list, such as
                        // "21", "24", "38" and "50", but each list has its own objects and its own
                        // wording. For example, "21" reads "inválida" here and "inválido" under
                        // "02", so editing one list never changes the other. Code "74" appears
                        // only in this list. Every motive here maps to Rejeitado, which matches
                        // the parent occurrence's status, so no motive in this list changes the
                        // outcome.
                        Codigo = "02",
                        Descricao =  @"Código do registro detalhe inválido                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao =  @"Código da ocorrência inválida                                         ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao =  @"Código de ocorrência não permitida para a carteira                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao =  @"Código de ocorrência não numérico                                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao =  @"Agência/conta/Digito - |Inválido                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao =  @"Nosso número inválido                                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao =  @"Nosso número duplicado                                                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao =  @"Carteira inválida                                                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao =  @"Data de vencimento inválida                                           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao =  @"Vencimento fora do prazo de operação                                  ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao =  @"Valor do Título inválido                                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao =  @"Espécie do Título inválida                                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao =  @"Espécie não permitida para a carteira                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao =  @"Data de emissão inválida                                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao =  @"Prazo para protesto inválido                                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao =  @"Agência Cedente não prevista                                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao =  @"CEP irregular - Banco Correspondente                                  ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao =  @"Entrada para Título já cadastrado                                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "65",
                        Descricao =  @"Título rejeitado na operação - Cevar.                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "68",
                        Descricao =  @"Débito não agendado – erro nos dados de remessa                       ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "69",
                        Descricao =  @"Débito não agendado – Sacado não consta no cadastro de autorizante    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "70",
                        Descricao =  @"Débito não agendado – Cedente não autorizado pelo Sacado              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "71",
                        Descricao =  @"Débito não agendado – Cedente não participa do débito Automático      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "72",
                        Descricao =  @"Débito não agendado – Código de moeda diferente de R$                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "73",
                        Descricao =  @"Débito não agendado – Data de vencimento inválida                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "74",
                        Descricao =  @"Débito não agendado – Conforme seu pedido, Título não registrado      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "75",
                        Descricao =  @"Débito não agendado – Tipo de número de inscrição do debitado inválido",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    }
                }
            });
            // àncora codOcorrencia = "06"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = @"Liquidação normal                                                   ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)
            });
            // àncora codOcorrencia = "07"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "07",
                Descricao = @"Liquidação por conta (pagamento parcial)                            ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)
            });
            // àncora codOcorrencia = "09"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = @"Baixado Automaticamente via Arquivo                                 ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Occurrence "09" carries a single motive, "10", and its status is
                        // Cancelado, the same as the parent's. The parent's status and this
                        // motive's status therefore agree. Unlike most descriptions, this text has
                        // no trailing padding, so descriptions in the table are not all the same
                        // width. Code "10" also exists as a separate occurrence just below. The
                        // two are unrelated values: one sits in a motive list and the other is a
                        // top-level Codigo.
                        Codigo = "10",
                        Descricao =  @"Baixa comandada pelo cliente",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    }
                }
            });
            // àncora codOcorrencia = "10"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = @"Baixado conforme instruções da Agência                              ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // All five motives of occurrence "10" map to Cancelado, including "14"
                        // (protested) and "20" (moved to discount), so the motive changes only the
                        // descriptive text and never the status. Their descriptions are padded to
                        // the length of "Título Baixado pelo Banco por decurso Prazo", which is
                        // the widest text in this list. A new motive that keeps that alignment
                        // needs the same padding. The codes here are not a continuous sequence,
                        // since they jump from "00" to "14".
                        Codigo = "00",
                        Descricao =  @"Baixa Comandada                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao =  @"Título Protestado                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Título excluído                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao =  @"Título Baixado pelo Banco por decurso Prazo",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao =  @"Título Baixado e transferido para desconto ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Cancelado)
                    }
                }
            });
            // àncora codOcorrencia = "11"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "11",
                Descricao = @"Em Ser – Arquivo de títulos pendentes (sem motivo)                  ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "12"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = @"Abatimento Concedido                                                ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)
            });
            // àncora codOcorrencia = "13"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = @"Abatimento Cancelado                                                ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "14"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = @"Vencimento Alterado                                                 ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Confirmado)
            });
            // àncora codOcorrencia = "15"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = @"Liquidação em Cartório                                              ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.BaixaEmCartorio),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Occurrence "15" maps itself and both of its motives, "00" (cash) and
                        // "15" (cheque), to BaixaEmCartorio. The same two motive codes with the
                        // same texts appear again under occurrence "17". There they map to Baixado
                        // instead, so the status for a pair like ("15", "00") differs from ("17",
                        // "00"). A motive must always be read together with its parent occurrence.
                        // Motive "15" here also shares its digits with the parent code, but the
                        // two are separate fields.
                        Codigo = "00",
                        Descricao =  @"Título pago com dinheiro",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.BaixaEmCartorio)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Título pago com cheque",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.BaixaEmCartorio)
                    }
                }
            });
            // àncora codOcorrencia = "16"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "Título Pago em Cheque – Vinculado\t                                 ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "17"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "17",
                Descricao = @"Liquidação após baixa ou Título não registrado (sem motivo)         ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This mirrors the motive list of occurrence "15", but every status is
                        // Baixado to match the parent "17". For example, ("17", "15") yields
                        // Baixado with the text "Título pago com cheque", whereas ("15", "15")
                        // yields BaixaEmCartorio with the same text. Changing the wording of one
                        // list does not affect the other, because each occurrence builds its own
                        // new objects.
                        Codigo = "00",
                        Descricao =  @"Título pago com dinheiro",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Título pago com cheque",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado)
                    }
                }
            });
            // àncora codOcorrencia = "18"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "18",
                Descricao = @"Acerto de Depositária (sem motivo)                                  ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "19"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = @"Confirmação Recebimento Instrução de Protesto                       ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "20"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = @"Confirmação Recebimento Instrução Sustação de Protesto (sem motivo) ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "21"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "21",
                Descricao = @"Acerto do Controle do Participante (sem motivo)                     ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "22"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = @"Título Com Pagamento Cancelado                                      ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "23"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = @"Entrada do Título em Cartório (sem motivo)                          ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "24"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = @"Entrada rejeitada por CEP Irregular                                 ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "27"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "27",
                Descricao = @"Baixa Rejeitada                                                     ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Occurrence "27" has ten motives, all of them Rejeitado like the parent.
                        // Here motive "15" means "Carteira/Agência/Conta/nosso número inválidos",
                        // while under occurrences "15" and "17" the same code means payment by
                        // cheque. Under "30" it means incompatible collection features. This is a
                        // worked case showing that motive codes mean nothing without their
                        // occurrence. Descriptions are padded to the width of the longest entry,
                        // "77".
                        Codigo = "04",
                        Descricao =  @"Código de ocorrência não permitido para a carteira       ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao =  @"Agência/Conta/dígito inválidos                           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao =  @"Nosso número inválido                                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao =  @"Carteira inválida                                        ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Carteira/Agência/Conta/nosso número inválidos            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao =  @"Título com ordem de protesto emitido                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao =  @"Código para baixa/devolução via Telebradesco inválido    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao =  @"Movimento para Título não cadastrado                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "77",
                        Descricao =  @"Transferência para desconto não permitido para a carteira",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "85",
                        Descricao =  @"Título com pagamento vinculado                           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    }
                }
            });
            // àncora codOcorrencia = "28"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = @"Débito de tarifas/custas                                            ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)
            });
            // àncora codOcorrencia = "30"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "30",
                Descricao = @"Alteração de Outros Dados Rejeitados                                ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Occurrence "30" has twenty motives, all of them Rejeitado. Several texts
                        // are close matches to those under "32", such as "29", "34" and "40", yet
                        // they are separate literals with slightly different wording. Take "31",
                        // which reads "Concessão de desconto já existente ( Desconto anterior )"
                        // here but "Concessão de desconto - Já existe desconto anterior" under
                        // "32". Any text change meant for both occurrences has to be made in both
                        // lists.
                        Codigo = "01",
                        Descricao =  @"Código do Banco inválido                                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao =  @"Código de ocorrência não permitido para a carteira      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao =  @"Código da ocorrência não numérico                       ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao =  @"Nosso número inválido                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Característica da cobrança incompatível                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao =  @"Data de vencimento inválido                             ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao =  @"Data de vencimento anterior a data de emissão           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao =  @"Vencimento fora do prazo de operação                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao =  @"Data de emissão Inválida                                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao =  @"Valor do desconto maior/igual ao valor do Título        ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao =  @"Desconto a conceder não confere                         ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao =  @"Concessão de desconto já existente ( Desconto anterior )",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao =  @"Valor do abatimento inválido                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao =  @"Valor do abatimento maior/igual ao valor do Título      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao =  @"Prazo para protesto inválido                            ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao =  @"Pedido de protesto não permitido para o Título          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao =  @"Título com ordem de protesto emitido                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao =  @"Código para baixa/devolução inválido                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao =  @"Movimento para Título não cadastrado                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "85",
                        Descricao =  @"Título com Pagamento Vinculado                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    }
                }
            });
            // àncora codOcorrencia = "32"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "32",
                Descricao = @"Instrução Rejeitada (verificar motivo posição 319 a 320)            ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Occurrence "32" carries the largest motive list, with 37 motives from
                        // "01" to "86". Every one is Rejeitado, as is the parent, so the motive
                        // here only refines the description. Codes "28", "36" and "41" appear only
                        // in this list, while others such as "45" say "não informado" here but
                        // "inválido" under "02". The parent description points to positions 319 to
                        // 320 of the record for the motive value. Descriptions are padded to the
                        // width of motive "41", the longest text.
                        Codigo = "01",
                        Descricao =  @"Código do Banco inválido                                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao =  @"Código do registro detalhe inválido                               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao =  @"Código de ocorrência não permitido para a carteira                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao =  @"Código de ocorrência não numérico                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao =  @"Agência/Conta/dígito inválidos                                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao =  @"Nosso número inválido                                             ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao =  @"Carteira inválida                                                 ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao =  @"Características da cobrança incompatíveis                         ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao =  @"Data de vencimento inválida                                       ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao =  @"Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao =  @"Vencimento fora do prazo de operação                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao =  @"alor do título inválido                                           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao =  @"Espécie do Título inválida                                        ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao =  @"Espécie não permitida para a carteira                             ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao =  @"Data de emissão inválida                                          ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao =  @"Código de desconto via Telebradesco inválido                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao =  @"Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao =  @"Desconto a conceder não confere                                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao =  @"Concessão de desconto - Já existe desconto anterior               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "33",
                        Descricao =  @"Valor do abatimento inválido                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao =  @"Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao =  @"Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao =  @"Prazo para protesto inválido                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao =  @"Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao =  @"Título com ordem de protesto emitido                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao =  @"Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao =  @"Código para baixa/devolução inválido                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao =  @"Nome do Sacado não informado                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao =  @"Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao =  @"Endereço do Sacado não informado                                  ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao =  @"CEP Inválido                                                      ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao =  @"CEP referente a um Banco correspondente                           ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao =  @"Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao =  @"Movimento para Título não cadastrado                              ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "77",
                        Descricao =  @"Transferência para desconto não permitido para a carteira         ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "85",
                        Descricao =  @"Título com pagamento vinculado                                    ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao =  @"Seu número inválido                                               ",
                        StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
                    }
                }
            });
            // àncora codOcorrencia = "33"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "33",
                Descricao = @"Confirmação Pedido Alteração Outros Dados                           ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar)
            });
            // àncora codOcorrencia = "34"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "34",
                Descricao = @"Retirado de Cartório e Manutenção Carteira                          ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "35"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "35",
                Descricao = @"Desagendamento do débito automático                                 ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "68"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "68",
                Descricao = @"Acerto dos dados do rateio de Crédito                               ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });
            // àncora codOcorrencia = "69"
            ocorrenciasBancarias.Add(new OcorrenciaBancaria
            {
                Codigo = "69",
                Descricao = @"Cancelamento dos dados do rateio                                    ",
                StatusTitulo = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado)
            });

            // Occurrences "12", "28" and "33" map to NaoAlterar, so a granted rebate, a fee debit
            // or a confirmed change of other data leaves the slip status untouched. Codes "13",
            // "19" and similar acknowledgements are mapped to Rejeitado in this table.
            return ocorrenciasBancarias;
        }

        /// <summary>
        /// Returns a new dictionary with six document kinds, "01" to "05" and "99", that maps each
        /// key to a full name. The names are right-padded to the length of "Duplicata Mercantil",
        /// 19 characters, so "Recibo" becomes "Recibo" plus 13 spaces. The keys are exactly those
        /// of ObterSiglaEspeciesDeDocumentos, so "02" pairs "Nota Promissória   " with "NP". A key
        /// outside these six is absent, so an indexer lookup throws KeyNotFoundException while
        /// TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Segunda Posição = Descrição para exibir
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata Mercantil" },//                  Alpha– 15 posições Duplicata Mercantil
                { "02", "Nota Promissória   " }, //                 Alpha– 15 posições Nota Promissória
                { "03", "Recibo             " }, //           Alpha– 15 posições Recibo
                { "04", "Nota de Seguro     " }, //                 Alpha– 15 posições Nota de Seguro
                { "05", "Cheque             " }, //                Alpha– 15 posições Cheque
                { "99", "Outros             " }, //         "99"     Alpha– 15 posições Outros
            };
        }

        /// <summary>
        /// Uses the same six keys as ObterEspeciesDeDocumentos but returns short siglas with no
        /// padding. Most are two letters, but "99" maps to the three-letter "OUT", so callers
        /// should not assume a fixed width. A new document kind added to one of the two
        /// dictionaries should be added to the other under the same key, or a lookup by that key
        /// will succeed in one and fail in the other. Each call returns a new instance, so a caller
        /// can change its copy without affecting later calls.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Segunda Posição = Sigla para exibir
            return new Dictionary<string, string>()
            {
                { "01", "DM"  },//                  Alpha– 15 posições Duplicata Mercantil
                { "02", "NP"  }, //                 Alpha– 15 posições Nota Promissória
                { "03", "RC"  },//               Alpha– 15 posições Recibo
                { "04", "NS" },//               Alpha– 15 posições Nota de Seguro
                { "05", "CH"  },//                Alpha– 15 posições Cheque
                { "99", "OUT" }//         "99"   Alpha– 15 posições Outros
            };
        }

        /// <summary>
        /// Returns twelve remittance instruction codes with labels padded to the width of the
        /// longest, "Sustar Protesto e Manter em Carteira.". These codes belong to a separate space
        /// from the occurrence codes in OcorrenciaBancarias. For example, "02" here means Pedido de
        /// Baixa, while occurrence "02" means Entrada Confirmada, and "06" here is a due-date
        /// change while occurrence "06" is a normal settlement. Codes such as "03" and "11" to "17"
        /// have no entry. A lookup for them finds no key, so the indexer throws and TryGetValue
        /// returns false.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Primeira Posição = Codigo da Ocorrencia
            // Segunda Posição = Descrição para exibir
            return new Dictionary<string, string>()
            {
                {"01", @"Entrada de Títulos                   "},
                {"02", @"Pedido de Baixa                      "},
                {"04", @"Concessão de Abatimento              "},
                {"05", @"Cancelamento de Abatimento           "},
                {"06", @"Alteração de Vencimento              "},
                {"07", @"Alteração do Campo Especial          "},
                {"08", @"Alteração do Número do Cedente       "},
                {"09", @"Protestar                            "},
                {"10", @"Não Protestar                        "},
                {"18", @"Sustar Protesto e Baixar Título.     "},
                {"19", @"Sustar Protesto e Manter em Carteira."},
                {"31", @"Alteração de Outros Dados            "}
            };
        }
    }
}
