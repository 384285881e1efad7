/*
 * Builds the table of return-file occurrence codes for this bank, each with a padded description,
 * an integer title status and, for nine of the sixteen codes, a nested list of reason codes
 * carrying their own status. The single override assembles everything in one pass and appends
 * entries in ascending code order, from "02" through "30". It shares no state between calls: every
 * call allocates new objects, and the caller owns what it gets back. A reason code is meaningful
 * only beside its occurrence code, because the same two digits carry different descriptions and
 * statuses under different occurrences.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400
{
    public partial class TabelasDoBancoGuanabaraCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Fills the base class's occurrence table for this bank by appending sixteen
        /// OcorrenciaBancaria objects in ascending code order and returning the list. It takes no
        /// input and reads no fields, so the result depends only on the literals below and on what
        /// the To&lt;Int32&gt; extension returns for each enum value cast to int. At occurrence
        /// level the status split is seven Confirmado (02, 04, 12, 14, 19, 20, 21), five Rejeitado
        /// (03, 13, 15, 26, 30), two Baixado (06, 17) and two Cancelado (09, 10). Status is written
        /// separately at both levels, so the two levels do not have to agree.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list is created on every call and never cached, so it holds no state between
            // calls. A caller may sort, filter or add to the returned list without affecting any
            // later call. The list starts empty and grows as each Add runs. The order of the Add
            // calls below is the order callers see, so any code that reads entries by position
            // rather than by Codigo depends on that sequence.
            List<OcorrenciaBancaria> retorno = new List<OcorrenciaBancaria>();

            // Occurrence "02" carries Confirmado at its own level, while every one of its 52
            // reason entries carries Rejeitado, including reason "00". A caller that takes status
            // from the occurrence gets Confirmado for a "02" record. A caller that takes it from
            // the matched reason gets Rejeitado for the same record. Which value ends up applied
            // to a title depends on how the consumer of this table reads it. That is why each
            // StatusTitulo here has to be kept deliberately at both levels when edited.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                          ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // The reason list has 52 entries, from "00" to "90", in ascending order
                        // with gaps: 06, 11, 12 and 14, for example, are absent, so a lookup for
                        // them finds nothing. Every Descricao in this list is padded with trailing
                        // spaces to 66 characters, the length of the longest entry, "Pedido
                        // cancelamento/sustação para Título sem instrução de protesto". For
                        // example, "CEP Inválido" is 12 characters followed by 54 spaces. The
                        // spaces are part of the string, so an exact comparison against unpadded
                        // text fails unless one side is trimmed.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao = "Código do registro detalhe inválido                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao = "Código da ocorrência inválida                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Código de ocorrência não permitida para a carteira                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Código de ocorrência não numérico                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao = "Agência/Conta/Digito Inválido                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nosso número inválido                                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Nosso número duplicado                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Carteira inválida                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Identificação da emissão do bloqueto inválida                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Características da cobrança incompatíveis                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao = "Data de vencimento inválida                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao = "Vencimento fora do prazo de operação                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor do título inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Espécie do Título inválida                                        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Espécie não permitida para a carteira                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao = "Data de emissão inválida                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Código de juros de mora inválido                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Valor/taxa de juros de mora inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Código de desconto inválido                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Desconto a conceder não confere                                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao = "Concessão de desconto já existente (Desconto anterior)            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao = "Valor do IOF inválido 33    Valor do abatimento inválido          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao = "Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Prazo para protesto inválido                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Título com ordem de protesto emitido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Código para baixa/devolução inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Agência Cedente não prevista                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao = "Nome do Sacado não informado                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao = "Endereço do Sacado não informado                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao = "CEP Inválido                                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao = "CEP referente a um Banco correspondente                           ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Sacador/avalista não informado                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Código da multa inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Data da multa inválida                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "Movimento para Título não cadastrado                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao = "Entrada para Título já cadastrado                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "79",
                        Descricao = "Data de Juros de mora inválida                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao = "Data do desconto inválida                                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao = "Seu número inválido                                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Determinação da Gerencia Operacional                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "88",
                        Descricao = "Título para teste                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "89",
                        Descricao = "Liquidez do sacado Inferior ao mínimo permitido pelo Banco        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao = "Concentração do Sacado acima do máximo permitido pelo Banco       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    }
                },
            });

            // Occurrence "03" is Rejeitado at occurrence level, and its 52 reasons are all
            // Rejeitado as well, so a caller gets the same status for "03" whichever level it
            // reads. The occurrence description is padded to 60 characters, like every
            // occurrence-level Descricao in this method. "Entrada Rejeitada" is 17 characters plus
            // 43 spaces.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                           ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This reason list repeats the 52 codes, descriptions and statuses of the
                        // list under "02", but it is a separate List built from new objects.
                        // Changing one list at run time leaves the others untouched. The same
                        // content appears five times, under 02, 03, 15, 26 and 30. A change to a
                        // reason description or status in source has to be repeated in each block
                        // that should see it, or the occurrences will drift apart.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao = "Código do registro detalhe inválido                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao = "Código da ocorrência inválida                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Código de ocorrência não permitida para a carteira                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Código de ocorrência não numérico                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao = "Agência/Conta/Digito Inválido                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nosso número inválido                                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Nosso número duplicado                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Carteira inválida                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Identificação da emissão do bloqueto inválida                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Características da cobrança incompatíveis                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao = "Data de vencimento inválida                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao = "Vencimento fora do prazo de operação                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor do título inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Espécie do Título inválida                                        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Espécie não permitida para a carteira                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao = "Data de emissão inválida                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Código de juros de mora inválido                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Valor/taxa de juros de mora inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Código de desconto inválido                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Desconto a conceder não confere                                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao = "Concessão de desconto já existente (Desconto anterior)            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao = "Valor do IOF inválido 33    Valor do abatimento inválido          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao = "Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Prazo para protesto inválido                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Título com ordem de protesto emitido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Código para baixa/devolução inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Agência Cedente não prevista                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao = "Nome do Sacado não informado                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao = "Endereço do Sacado não informado                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao = "CEP Inválido                                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao = "CEP referente a um Banco correspondente                           ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Sacador/avalista não informado                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Código da multa inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Data da multa inválida                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "Movimento para Título não cadastrado                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao = "Entrada para Título já cadastrado                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "79",
                        Descricao = "Data de Juros de mora inválida                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao = "Data do desconto inválida                                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao = "Seu número inválido                                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Determinação da Gerencia Operacional                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "88",
                        Descricao = "Título para teste                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "89",
                        Descricao = "Liquidez do sacado Inferior ao mínimo permitido pelo Banco        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao = "Concentração do Sacado acima do máximo permitido pelo Banco       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    }
                }
            });

            // Motivos is not assigned in this initializer, so it keeps whatever value
            // OcorrenciaBancaria's own declaration gives it. No reason code is defined for "04" in
            // this table. The same holds for 12, 13, 14, 19, 20 and 21: the seven occurrences
            // without a reason list each carry their status only at occurrence level.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "04",
                Descricao = "Alteração de Dados                                          ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>()) //Alteração concluída
            });

            // Occurrence "06" is Baixado at occurrence level, but both of its reasons are
            // Cancelado. A caller reading the occurrence status gets Baixado, and one reading the
            // matched reason gets Cancelado. This is one of the cases where the two levels hold
            // different enum values, so both must be kept deliberately when edited. The same
            // pairing appears under "17".
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal                                           ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Baixado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // These two reasons are padded to 36 characters, the length of "Liquidado
                        // Correspondente em Dinheiro", so "Liquidado Correspondente em Cheque"
                        // gets two trailing spaces. Reason "36" here means a cheque settlement.
                        // Under "02", "03", "15", "26" and "30", reason "36" instead describes an
                        // existing rebate and carries Rejeitado. A lookup must therefore match the
                        // occurrence code first and only then the reason code.
                        Codigo = "35",
                        Descricao = "Liquidado Correspondente em Dinheiro",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Liquidado Correspondente em Cheque  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    }
                }
            });

            // Occurrence "09" and all seven of its reasons carry Cancelado, so a caller reading
            // either level gets the same status. Its reason list has the same seven codes and
            // texts as the list under "10", but it is built from separate objects.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa Simples                                               ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // The seven reasons here are padded to 43 characters, the length of
                        // "Título Baixado pelo Banco por decurso Prazo". So "Título Protestado" is
                        // 17 characters followed by 26 spaces. Reason codes "09" and "10" share
                        // digits with occurrence codes 09 and 10 but are a separate set of values.
                        // A reason "10" found under this occurrence means "Baixa Comandada pelo
                        // cliente", not the occurrence "Baixa Confirmada".
                        Codigo = "00",
                        Descricao = "Ocorrência Aceita                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Baixado Conforme Instruções da Agência     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Baixa Comandada pelo cliente               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Título Baixado pelo Banco por decurso Prazo",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Título Protestado                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Título excluído                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Título Baixado Transferido Carteira        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    }
                }
            });

            // Occurrence "10" mirrors "09": Cancelado at occurrence level and a new list of the
            // same seven Cancelado reasons. The two lists are distinct instances, so editing
            // reasons for one occurrence in source does not change the other.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa Confirmada                                            ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This list holds the same codes as under "09" (00, 09, 10, 13, 14, 15 and
                        // 17), in ascending order and padded to 43 characters. A reason code
                        // outside this set, such as "16", finds no match under this occurrence.
                        Codigo = "00",
                        Descricao = "Ocorrência Aceita                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Baixado Conforme Instruções da Agência     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Baixa Comandada pelo cliente               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Título Baixado pelo Banco por decurso Prazo",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Título Protestado                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Título excluído                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Título Baixado Transferido Carteira        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    }
                }
            });

            // Occurrence "12" is Confirmado and has no reason list, so its status comes only from
            // this level.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                                        ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>())
            });

            // Occurrence "13" is Rejeitado at occurrence level and has no reason list. Any caller
            // handling it gets only this status and this padded description.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                        ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
            });

            // Occurrence "14" is Confirmado with no reason list, matching the pattern of "04" and
            // "12" for changes that are reported without reasons.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                         ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>())
            });

            // Occurrence "15" is Rejeitado and carries the full 52-entry rejection reason list
            // again. Both levels agree on Rejeitado here, unlike "02".
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Baixas Rejeitadas                                           ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is the third copy of the 52-entry reason list, with the same codes,
                        // 66-character padded descriptions and Rejeitado status as under "02" and
                        // "03". Adding or removing a code in one copy leaves the other four copies
                        // unchanged.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao = "Código do registro detalhe inválido                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao = "Código da ocorrência inválida                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Código de ocorrência não permitida para a carteira                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Código de ocorrência não numérico                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao = "Agência/Conta/Digito Inválido                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nosso número inválido                                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Nosso número duplicado                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Carteira inválida                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Identificação da emissão do bloqueto inválida                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Características da cobrança incompatíveis                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao = "Data de vencimento inválida                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao = "Vencimento fora do prazo de operação                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor do título inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Espécie do Título inválida                                        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Espécie não permitida para a carteira                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao = "Data de emissão inválida                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Código de juros de mora inválido                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Valor/taxa de juros de mora inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Código de desconto inválido                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Desconto a conceder não confere                                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao = "Concessão de desconto já existente (Desconto anterior)            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao = "Valor do IOF inválido 33    Valor do abatimento inválido          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao = "Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Prazo para protesto inválido                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Título com ordem de protesto emitido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Código para baixa/devolução inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Agência Cedente não prevista                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao = "Nome do Sacado não informado                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao = "Endereço do Sacado não informado                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao = "CEP Inválido                                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao = "CEP referente a um Banco correspondente                           ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Sacador/avalista não informado                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Código da multa inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Data da multa inválida                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "Movimento para Título não cadastrado                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao = "Entrada para Título já cadastrado                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "79",
                        Descricao = "Data de Juros de mora inválida                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao = "Data do desconto inválida                                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao = "Seu número inválido                                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Determinação da Gerencia Operacional                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "88",
                        Descricao = "Título para teste                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "89",
                        Descricao = "Liquidez do sacado Inferior ao mínimo permitido pelo Banco        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao = "Concentração do Sacado acima do máximo permitido pelo Banco       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    }
                }
            });

            // Occurrence "17" repeats the structure of "06": Baixado at occurrence level with two
            // Cancelado reasons, "35" and "36". The reason objects are new instances, not shared
            // with "06".
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "17",
                Descricao = "Liquidação de título não registrado                         ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Baixado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // These reasons have the same texts as under "06", padded to 36
                        // characters. Reason "36" again means a cheque settlement only within this
                        // occurrence and "06".
                        Codigo = "35",
                        Descricao = "Liquidado Correspondente em Dinheiro",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Liquidado Correspondente em Cheque  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Cancelado).To<Int32>())
                    }
                }
            });

            // Occurrences "19", "20" and "21" are consecutive, and each is Confirmado with no
            // reason list. Their descriptions are padded to 60 characters. "Confirmação
            // Recebimento de Instrução de Sustação de Protesto" under "20" fills all 60 characters
            // with no trailing spaces.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirmação Recebimento de Instrução de Protesto            ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>())
            });

            // Occurrence "20" has no reason list, so only its Confirmado status and its
            // 60-character description are available to callers.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirmação Recebimento de Instrução de Sustação de Protesto",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>())
            });

            // Occurrence "21" is the last Confirmado entry. It also has no reason list and carries
            // its status only at occurrence level.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "21",
                Descricao = "Confirma Recebimento de Instrução de Não Protestar          ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Confirmado).To<Int32>())
            });

            // Occurrence "26" is Rejeitado and carries the fourth copy of the 52-entry rejection
            // reason list, all Rejeitado.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "26",
                Descricao = "Instruções Rejeitadas                                       ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is the fourth separate instance of the rejection reasons, identical
                        // in codes, padding and status to the copies under 02, 03 and 15. A caller
                        // that finds reason "88" under occurrence "26" gets "Título para teste"
                        // with Rejeitado.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao = "Código do registro detalhe inválido                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao = "Código da ocorrência inválida                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Código de ocorrência não permitida para a carteira                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Código de ocorrência não numérico                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao = "Agência/Conta/Digito Inválido                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nosso número inválido                                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Nosso número duplicado                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Carteira inválida                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Identificação da emissão do bloqueto inválida                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Características da cobrança incompatíveis                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao = "Data de vencimento inválida                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao = "Vencimento fora do prazo de operação                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor do título inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Espécie do Título inválida                                        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Espécie não permitida para a carteira                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao = "Data de emissão inválida                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Código de juros de mora inválido                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Valor/taxa de juros de mora inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Código de desconto inválido                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Desconto a conceder não confere                                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao = "Concessão de desconto já existente (Desconto anterior)            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao = "Valor do IOF inválido 33    Valor do abatimento inválido          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao = "Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Prazo para protesto inválido                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Título com ordem de protesto emitido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Código para baixa/devolução inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Agência Cedente não prevista                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao = "Nome do Sacado não informado                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao = "Endereço do Sacado não informado                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao = "CEP Inválido                                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao = "CEP referente a um Banco correspondente                           ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Sacador/avalista não informado                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Código da multa inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Data da multa inválida                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "Movimento para Título não cadastrado                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao = "Entrada para Título já cadastrado                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "79",
                        Descricao = "Data de Juros de mora inválida                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao = "Data do desconto inválida                                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao = "Seu número inválido                                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Determinação da Gerencia Operacional                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "88",
                        Descricao = "Título para teste                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "89",
                        Descricao = "Liquidez do sacado Inferior ao mínimo permitido pelo Banco        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao = "Concentração do Sacado acima do máximo permitido pelo Banco       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    }
                }
            });

            // Occurrence "30" is the final entry and has the highest code in the table. It is
            // Rejeitado at occurrence level with the fifth copy of the 52 rejection reasons.
            retorno.Add(new OcorrenciaBancaria
            {
                Codigo = "30",
                Descricao = "Alteração de outros Dados Rejeitados                        ",
                StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>()),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // This is the last of the five identical rejection reason lists. Each call
                        // to this method builds 52 × 5 = 260 of these reason objects, plus 2 + 7 +
                        // 7 + 2 = 18 under occurrences 06, 09, 10 and 17, for 278 reasons in all.
                        Codigo = "00",
                        Descricao = "Ocorrência aceita                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "01",
                        Descricao = "Código do Banco inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "02",
                        Descricao = "Código do registro detalhe inválido                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "03",
                        Descricao = "Código da ocorrência inválida                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Código de ocorrência não permitida para a carteira                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Código de ocorrência não numérico                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "07",
                        Descricao = "Agência/Conta/Digito Inválido                                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nosso número inválido                                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "09",
                        Descricao = "Nosso número duplicado                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Carteira inválida                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "13",
                        Descricao = "Identificação da emissão do bloqueto inválida                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "15",
                        Descricao = "Características da cobrança incompatíveis                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "16",
                        Descricao = "Data de vencimento inválida                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "17",
                        Descricao = "Data de vencimento anterior a data de emissão                     ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "18",
                        Descricao = "Vencimento fora do prazo de operação                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor do título inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Espécie do Título inválida                                        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Espécie não permitida para a carteira                             ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "24",
                        Descricao = "Data de emissão inválida                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Código de juros de mora inválido                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Valor/taxa de juros de mora inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Código de desconto inválido                                       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Valor do desconto maior/igual ao valor do Título                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Desconto a conceder não confere                                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "31",
                        Descricao = "Concessão de desconto já existente (Desconto anterior)            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "32",
                        Descricao = "Valor do IOF inválido 33    Valor do abatimento inválido          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "34",
                        Descricao = "Valor do abatimento maior/igual ao valor do Título                ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Concessão abatimento - Já existe abatimento anterior              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Prazo para protesto inválido                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Pedido de protesto não permitido para o Título                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Título com ordem de protesto emitido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "41",
                        Descricao = "Pedido cancelamento/sustação para Título sem instrução de protesto",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Código para baixa/devolução inválido                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Agência Cedente não prevista                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "45",
                        Descricao = "Nome do Sacado não informado                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Tipo/número de inscrição do Sacado inválidos                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "47",
                        Descricao = "Endereço do Sacado não informado                                  ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "48",
                        Descricao = "CEP Inválido                                                      ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "50",
                        Descricao = "CEP referente a um Banco correspondente                           ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Tipo de inscrição do sacador avalista inválidos                   ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Sacador/avalista não informado                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Código da multa inválido                                          ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Data da multa inválida                                            ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "Movimento para Título não cadastrado                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "63",
                        Descricao = "Entrada para Título já cadastrado                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "79",
                        Descricao = "Data de Juros de mora inválida                                    ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "80",
                        Descricao = "Data do desconto inválida                                         ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "86",
                        Descricao = "Seu número inválido                                               ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Determinação da Gerencia Operacional                              ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "88",
                        Descricao = "Título para teste                                                 ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "89",
                        Descricao = "Liquidez do sacado Inferior ao mínimo permitido pelo Banco        ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "90",
                        Descricao = "Concentração do Sacado acima do máximo permitido pelo Banco       ",
                        StatusTitulo = (((int)StatusDeBoletoEnum.Rejeitado).To<Int32>())
                    }
                }
            });

            // Returns the new list of sixteen occurrences, with 16 occurrence objects and 278
            // reason objects built during this call. Nothing is kept afterwards, so repeated calls
            // repeat all of this allocation. A caller that looks codes up often can hold on to one
            // returned list instead of calling again.
            return retorno;
        }
    }
}
