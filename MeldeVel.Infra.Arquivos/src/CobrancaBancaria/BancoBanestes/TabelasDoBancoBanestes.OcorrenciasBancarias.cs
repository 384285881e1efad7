/*
 * Builds the bank's table of return-file occurrence codes and the status each one implies for a
 * boleto. OcorrenciaBancarias creates a new list on every call and appends one OcorrenciaBancaria
 * per occurrence code, in ascending code order. Each entry pairs a two-character Codigo and a
 * Descricao with a StatusTitulo taken from StatusDeBoletoEnum. Five occurrences (03, 06, 09, 26
 * and 30) also carry a nested Motivos list, where each motive has its own code, description and
 * status. No state is kept between calls, so the table is rebuilt from these literals each time
 * and callers can hold or alter the result without affecting other callers.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes
{
    public partial class TabelasDoBancoBanestes : TabelasDoBanco
    {
        /// <summary>
        /// Overrides the table member that TabelasDoBanco declares, so code working through the
        /// base type gets this bank's codes. The method takes no input and has no branches. It
        /// appends a fixed sequence of literals and returns them, so every call yields the same
        /// codes, descriptions and statuses in the same order. Only these occurrence codes are
        /// defined: 02–09, 11–14, 19–28, 30, 40, 42, 43, 51–53, 98 and 99. A return line carrying
        /// any other code, for example 10, 15 or 41, finds no entry in this list.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list starts empty and grows only through the Add calls below. Nothing sorts or
            // de-duplicates it, so its order is exactly the order in which the entries are written
            // here. That order happens to ascend by Codigo. A new entry placed out of sequence
            // would keep that position, and a caller that walks the list and stops at the first
            // match would see the earlier of any two entries with the same code.
            var ocorrencias = new List<OcorrenciaBancaria>();

            // Occurrence 02 confirms that the bank accepted the title and maps it to Confirmado.
            // It has no Motivos initializer, so its motive list is whatever default
            // OcorrenciaBancaria gives. The status is built the same way everywhere in this table:
            // the enum member is cast to int and passed through the To<int> extension from
            // MeldeVel.Infra.Tipos.Extensoes. StatusTitulo therefore holds that extension's result
            // for the enum's integer value, not the enum member itself.
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "02",
                Descricao = "Confirmação de entrada\t\t\t\t\t\t\t\t\t\t\t\t",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
            });

            // Occurrence 03 reports that the entry was rejected and maps to Rejeitado. It is the
            // first of three rejection occurrences (03, 26 and 30) that carry the same catalogue
            // of motive codes. Every motive in this list is also Rejeitado. Resolving a motive
            // therefore gives the same status as the occurrence alone, and the motive only adds
            // the reason text. For example, occurrence 03 with motive 16 gives Rejeitado and the
            // reason "Data de vencimento inválida".
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada rejeitada",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                       // Motive codes are two-character strings with a leading zero, so this one
                       // equals "01" and not "1". In this list the codes run from 01 up to 86 and
                       // the list ends with 98. Trace: a return line with occurrence 03 and motive
                       // 48 reaches the entry "CEP inválido" with status Rejeitado. A return line
                       // with motive 90 matches nothing here, because no motive between 87 and 97
                       // is written into the list.
                       Codigo = "01",
                       Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "02",
                       Descricao = "Registro detalhe inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "03",
                       Descricao = "Código do Segmento inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "04",
                       Descricao = "Código do movimento não permitido para a carteira                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "05",
                       Descricao = "Código do movimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "06",
                       Descricao = "Tipo/Número de inscrição do Cedente inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "07",
                       Descricao = "Agencia/Conta/Dv Inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "08",
                       Descricao = "Nosso Número inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "09",
                       Descricao = "Nosso Número duplicado                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "10",
                       Descricao = "Carteira inválida                                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "11",
                       Descricao = "Forma de cadastro do titulo inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "12",
                       Descricao = "Tipo de documento inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "13",
                       Descricao = "Identificação da emissão do boleto inválida                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "14",
                       Descricao = "Identificação da distribuição (postagem) do boleto inválida                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "15",
                       Descricao = "Características da cobrança incompatíveis                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "16",
                       Descricao = "Data de vencimento inválida                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "17",
                       Descricao = "Data de vencimento anterior à data de emissão                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "18",
                       Descricao = "Vencimento fora do prazo de operação                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "19",
                       Descricao = "Titulo a cargo de bancos correspondentes com vencimento a XX dias                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "20",
                       Descricao = "Valor do título inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "21",
                       Descricao = "Espécie do título inválida                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "22",
                       Descricao = "Espécie do título não permitida para a carteira                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "23",
                       Descricao = "Aceite inválido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "24",
                       Descricao = "Data de emissão inválida                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "25",
                       Descricao = "Data de emissão posterior à data de entrada                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "26",
                       Descricao = "Código de juros de mora inválido                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "27",
                       Descricao = "Valor/taxa de juros de mora inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "28",
                       Descricao = "Código do desconto inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "29",
                       Descricao = "Valor do desconto maior ou igual ao valor do título                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "30",
                       Descricao = "Desconto a conceder não confere                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "31",
                       Descricao = "Concessão de desconto - Já existe desconto anterior                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "32",
                       Descricao = "Valor de IOF inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "33",
                       Descricao = "Valor do abatimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "34",
                       Descricao = "Valor do abatimento maior ou igual ao valor do título                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "35",
                       Descricao = "Valor a conceder não confere                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "36",
                       Descricao = "Concessão de abatimento - Já existe abatimento anterior                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "37",
                       Descricao = "Código para protesto inválido                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "38",
                       Descricao = "Prazo para protesto inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "39",
                       Descricao = "Pedido de protesto não permitido para o título                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "40",
                       Descricao = "Título com ordem de protesto emitida                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "41",
                       Descricao = "Pedido de cancelamento/sustação para titulo sem instrução de protesto                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "42",
                       Descricao = "Código para baixa/devolução ou instrução inválido                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "43",
                       Descricao = "Prazo para baixa/devolução inválido                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "44",
                       Descricao = "Código da moeda inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "45",
                       Descricao = "Nome do sacado não informado                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "46",
                       Descricao = "Tipo/número de inscrição do sacado inválido                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "47",
                       Descricao = "Endereço do sacado não informado                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "48",
                       Descricao = "CEP inválido                                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "49",
                       Descricao = "CEP sem praça de cobrança (não localizado)                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "50",
                       Descricao = "CEP referente a um Banco Correspondente                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "51",
                       Descricao = "CEP incompativel com a unidade da federação                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "52",
                       Descricao = "Unidade de Federação inválida                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "53",
                       Descricao = "Tipo/Número de inscrição do Sacador/Avalista inválido                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "54",
                       Descricao = "Sacador/Avalista não informado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "55",
                       Descricao = "Noso número no banco correspondente não informado                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "56",
                       Descricao = "Código do banco correspondente não informado                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "57",
                       Descricao = "Código da multa inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "58",
                       Descricao = "Data da multa inválida                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "59",
                       Descricao = "Valor/percentual da multa inválido                                                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "60",
                       Descricao = "Movimento para título não cadastrado                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "61",
                       Descricao = "Alteração da agencia cobradora / Dv Inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "62",
                       Descricao = "Tipo de impressão inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "63",
                       Descricao = "Entrada para título já cadastrado                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "64",
                       Descricao = "Número da linha inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "65",
                       Descricao = "Código do Banco para debito inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "66",
                       Descricao = "Agencia / Conta / DV para debito inválido                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "67",
                       Descricao = "Dados para debito incompativel com a identificação da emissão do boleto                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "68",
                       Descricao = "Debito automatico agendado                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "69",
                       Descricao = "Debito não agendado - Erros nos dados da remessa                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "70",
                       Descricao = "Debito não agendado - Sacado não consta no cadastro de autorizante                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "71",
                       Descricao = "Debito não agendado - Cedente não autorizado pelo sacado                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "72",
                       Descricao = "Debito não agendado - Cedente não participa da modalidae debito automático                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "73",
                       Descricao = "Debito não agendado - Código de moeda diferente de Real(R$)                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "74",
                       Descricao = "Debito não agendado - Data vencimento inválida                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "75",
                       Descricao = "Debito não agendado, conforme seu pedido titulo não registrado                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "76",
                       Descricao = "Debito não agendado, Tipo/num inscrição do debitado, inválido                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "77",
                       Descricao = "Transferência para desconto não permitida para a carteria do titulo                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "78",
                       Descricao = "Data inferior ou igual ao vencimento para debito automático                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "79",
                       Descricao = "Data de juros de mora inválido                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "80",
                       Descricao = "Data do desconto inválida                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "81",
                       Descricao = "Tentativas de debito esgotada - Baixado                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Tentativas de debito esgotada - Pendente                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "83",
                       Descricao = "Limite excedido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "84",
                       Descricao = "Número autorização inexistente                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "85",
                       Descricao = "Titulo com pagamento vinculado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "86",
                       Descricao = "Seu número inválido                                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Sacado eletronico DDA                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "98",
                       Descricao = "Erro na formação do carné                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    }
                }
            });

            // Occurrence 04 confirms that a title entered a carteira by transfer and maps to
            // Confirmado. It has no motive list. Like every other Confirmado occurrence in this
            // table, it is stated only at occurrence level, so nothing finer is attached to it.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "04",
                Descricao = "Transferencia de Carteira - Entrada                                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 05 is the baixa side of a carteira transfer and still maps to Confirmado.
            // It does not map to Baixado or Cancelado. So in this table a transfer out of one
            // carteira does not mark the title as settled or cancelled. Only occurrences 06, 09
            // and 25 move a title to those statuses.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "05",
                Descricao = "Transferencia de Carteira - Baixa                                    ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 06 is the normal settlement and maps to Baixado. It is the only
            // occurrence in the table that uses Baixado, and its eight motives (01–08) all use
            // Baixado as well. The motive therefore records how or where the title was paid, and
            // never changes the resulting status. Trace: occurrence 06 with motive 03 gives
            // Baixado and the reason "No próprio banco".
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "06",
                Descricao = "Liquidação normal                                                     ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                       // These motive codes start again at 01 and are local to occurrence 06. The
                       // same code means something else under another occurrence. Under 06, code
                       // 01 means payment "Por saldo", while under 03 it means an invalid bank
                       // code. Any lookup must first select the occurrence and only then search
                       // its Motivos. Matching a motive code across all occurrences would mix
                       // unrelated meanings.
                       Codigo = "01",
                       Descricao = "Por saldo\t\t\t\t\t\t\t                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "02",
                       Descricao = "Por conta                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "03",
                       Descricao = "No próprio banco                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "04",
                       Descricao = "Compensação eletronica                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "05",
                       Descricao = "Compensação convencional                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "06",
                       Descricao = "Por meio eletronico                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "07",
                       Descricao = "Depois do feriado local                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "08",
                       Descricao = "Em cartorio                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
                    } } });

            // Occurrence 07 confirms receipt of a discount instruction and maps to Confirmado,
            // with no motives. The matching cancellation confirmation (08) follows it and uses the
            // same status. So both granting and removing a discount leave the title in the
            // confirmed state rather than changing it.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "07",
                Descricao = "Confirmação do Recebimento da instrução de desconto                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 08 confirms receipt of a discount cancellation and maps to Confirmado.
            // Like 07, it has no Motivos initializer. Any motive code that arrives with it has no
            // entry to match in this table.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "08",
                Descricao = "Confirmação do Recebimento do cancelamento do desconto               ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 09 is a baixa (write-off) and maps to Cancelado, which sets it apart from
            // settlement under 06, which maps to Baixado. Its six motives (09–14) record who
            // ordered the write-off or why: the bank, the client by file or online, a term running
            // out, or protest. All six use Cancelado, so a lookup of occurrence 09 returns
            // Cancelado whichever motive is present.
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "09",
                Descricao = "Baixa                                                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                       // Under occurrence 09 the motive codes begin at 09 and not at 01. A motive
                       // of 01 to 08 arriving with occurrence 09 finds no match here, even though
                       // those codes exist under 06. Trace: occurrence 09 with motive 11 gives
                       // Cancelado and "Comandada Cliente online". Occurrence 09 with motive 05
                       // matches nothing in this list.
                       Codigo = "09",
                       Descricao = "Comandada Banco                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "10",
                       Descricao = "Comandada Cliente arquivo                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "11",
                       Descricao = "Comandada Cliente online                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "12",
                       Descricao = "Discurso Prazo - Cliente                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "13",
                       Descricao = "Discurso Prazo - Banco                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "14",
                       Descricao = "Protesto                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
                    }
                }
            });

            // Occurrence 11 reports that the title is in carteira and maps to NaoAlterar. By the
            // name of that status, it is meant to leave the title's current status untouched. This
            // is the first of many informational occurrences that use it, and none of them has a
            // motive list.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "11",
                Descricao = "Titulo em carteira                                                   ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 12 confirms receipt of an abatement instruction and maps to Confirmado.
            // Instruction confirmations that concern the title's value or due date (07, 08, 12, 13
            // and 14) use Confirmado. The protest-flow confirmations further down (19–24) use
            // NaoAlterar instead.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "12",
                Descricao = "Confirmação de recebimento de instrução de abatimento                ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 13 confirms the cancellation of an abatement and maps to Confirmado, the
            // same status as the abatement itself under 12. As a result, a caller cannot tell from
            // the status alone whether an abatement was applied or removed. Only the code and its
            // description distinguish the two.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "13",
                Descricao = "Confirmação de recebimento de instrução de cancelamento de abatimento",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 14 confirms receipt of a due-date change and maps to Confirmado, with no
            // motives. After this entry the list jumps from 14 to 19. Return codes 15 through 18
            // have no entry in this table.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "14",
                Descricao = "Confirmação de recebimento de instrução de Alteração de Vencimento   ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>() });

            // Occurrence 19 confirms receipt of a protest instruction and maps to NaoAlterar, not
            // Confirmado. This puts it in a different group from the discount and abatement
            // confirmations above. Entries 19 through 24 form the protest flow, and all of them
            // use NaoAlterar.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "19",
                Descricao = "Confirmação de Recebimento de instrução protesto                      ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 20 confirms an instruction to stop a protest and maps to NaoAlterar.
            // Stopping the protest therefore leaves the title in whatever status it already had,
            // just as issuing the protest instruction under 19 does.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "20",
                Descricao = "Confirmação de instrução para sustar protesto                         ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 21 is a request for a second copy of the protest instruction and maps to
            // NaoAlterar. It has no motive list, and it is informational for the title's status.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "21",
                Descricao = "Solicitação da segunda via de instrução de protesto                   ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 22 records that the cartório issued the second copy of the protest
            // instruction. It maps to NaoAlterar, so producing the copy does not move the title to
            // another status.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "22",
                Descricao = "Segunda via de instrução de protesto emitida pelo cartorio            ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 23 records that the title was sent to the cartório and maps to
            // NaoAlterar. Sending a title for protest therefore does not change its status in this
            // table. In the protest flow, only the later occurrence 25 sets a new status.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "23",
                Descricao = "Remessa em cartório                                                   ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Withdrawal from the cartório keeps the bill in the carteira, so its status is left
            // unchanged like the protest steps before it.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "24",
                Descricao = "Retirada de cartorio e manutenção em carteira                         ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Protested and written off maps to Cancelado, the same status the Baixa event sets.
            // This is the only protest event in the table that changes the bill's status.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "25",
                Descricao = "Protestado e baixado                                                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>() });

            // Occurrence 26 reports that an instruction was rejected and maps to Rejeitado. It
            // carries a motive list written out with the same codes, descriptions and statuses as
            // the one under occurrence 03. Trace: occurrence 26 with motive 38 gives Rejeitado and
            // "Prazo para protesto inválido", the same result the pair 03/38 gives.
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "26",
                Descricao = "Instrução rejeitada",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                       // This motive list is a separate literal and not a shared reference to the
                       // list under 03. Each call builds three independent copies of the rejection
                       // catalogue. Editing a code or description here leaves the copies under 03
                       // and 30 unchanged, so the three stay alike only if each is edited the same
                       // way.
                       Codigo = "01",
                       Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "02",
                       Descricao = "Registro detalhe inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "03",
                       Descricao = "Código do Segmento inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "04",
                       Descricao = "Código do movimento não permitido para a carteira                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "05",
                       Descricao = "Código do movimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "06",
                       Descricao = "Tipo/Número de inscrição do Cedente inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "07",
                       Descricao = "Agencia/Conta/Dv Inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "08",
                       Descricao = "Nosso Número inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "09",
                       Descricao = "Nosso Número duplicado                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "10",
                       Descricao = "Carteira inválida                                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "11",
                       Descricao = "Forma de cadastro do titulo inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "12",
                       Descricao = "Tipo de documento inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "13",
                       Descricao = "Identificação da emissão do boleto inválida                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "14",
                       Descricao = "Identificação da distribuição (postagem) do boleto inválida                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "15",
                       Descricao = "Características da cobrança incompatíveis                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "16",
                       Descricao = "Data de vencimento inválida                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "17",
                       Descricao = "Data de vencimento anterior à data de emissão                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "18",
                       Descricao = "Vencimento fora do prazo de operação                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "19",
                       Descricao = "Titulo a cargo de bancos correspondentes com vencimento a XX dias                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "20",
                       Descricao = "Valor do título inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "21",
                       Descricao = "Espécie do título inválida                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "22",
                       Descricao = "Espécie do título não permitida para a carteira                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "23",
                       Descricao = "Aceite inválido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "24",
                       Descricao = "Data de emissão inválida                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "25",
                       Descricao = "Data de emissão posterior à data de entrada                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "26",
                       Descricao = "Código de juros de mora inválido                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "27",
                       Descricao = "Valor/taxa de juros de mora inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "28",
                       Descricao = "Código do desconto inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "29",
                       Descricao = "Valor do desconto maior ou igual ao valor do título                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "30",
                       Descricao = "Desconto a conceder não confere                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "31",
                       Descricao = "Concessão de desconto - Já existe desconto anterior                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "32",
                       Descricao = "Valor de IOF inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "33",
                       Descricao = "Valor do abatimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "34",
                       Descricao = "Valor do abatimento maior ou igual ao valor do título                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "35",
                       Descricao = "Valor a conceder não confere                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "36",
                       Descricao = "Concessão de abatimento - Já existe abatimento anterior                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "37",
                       Descricao = "Código para protesto inválido                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "38",
                       Descricao = "Prazo para protesto inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "39",
                       Descricao = "Pedido de protesto não permitido para o título                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "40",
                       Descricao = "Título com ordem de protesto emitida                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "41",
                       Descricao = "Pedido de cancelamento/sustação para titulo sem instrução de protesto                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "42",
                       Descricao = "Código para baixa/devolução ou instrução inválido                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "43",
                       Descricao = "Prazo para baixa/devolução inválido                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "44",
                       Descricao = "Código da moeda inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "45",
                       Descricao = "Nome do sacado não informado                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "46",
                       Descricao = "Tipo/número de inscrição do sacado inválido                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "47",
                       Descricao = "Endereço do sacado não informado                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "48",
                       Descricao = "CEP inválido                                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "49",
                       Descricao = "CEP sem praça de cobrança (não localizado)                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "50",
                       Descricao = "CEP referente a um Banco Correspondente                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "51",
                       Descricao = "CEP incompativel com a unidade da federação                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "52",
                       Descricao = "Unidade de Federação inválida                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "53",
                       Descricao = "Tipo/Número de inscrição do Sacador/Avalista inválido                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "54",
                       Descricao = "Sacador/Avalista não informado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "55",
                       Descricao = "Noso número no banco correspondente não informado                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "56",
                       Descricao = "Código do banco correspondente não informado                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "57",
                       Descricao = "Código da multa inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "58",
                       Descricao = "Data da multa inválida                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "59",
                       Descricao = "Valor/percentual da multa inválido                                                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "60",
                       Descricao = "Movimento para título não cadastrado                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "61",
                       Descricao = "Alteração da agencia cobradora / Dv Inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "62",
                       Descricao = "Tipo de impressão inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "63",
                       Descricao = "Entrada para título já cadastrado                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "64",
                       Descricao = "Número da linha inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "65",
                       Descricao = "Código do Banco para debito inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "66",
                       Descricao = "Agencia / Conta / DV para debito inválido                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "67",
                       Descricao = "Dados para debito incompativel com a identificação da emissão do boleto                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "68",
                       Descricao = "Debito automatico agendado                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "69",
                       Descricao = "Debito não agendado - Erros nos dados da remessa                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "70",
                       Descricao = "Debito não agendado - Sacado não consta no cadastro de autorizante                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "71",
                       Descricao = "Debito não agendado - Cedente não autorizado pelo sacado                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "72",
                       Descricao = "Debito não agendado - Cedente não participa da modalidae debito automático                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "73",
                       Descricao = "Debito não agendado - Código de moeda diferente de Real(R$)                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "74",
                       Descricao = "Debito não agendado - Data vencimento inválida                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "75",
                       Descricao = "Debito não agendado, conforme seu pedido titulo não registrado                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "76",
                       Descricao = "Debito não agendado, Tipo/num inscrição do debitado, inválido                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "77",
                       Descricao = "Transferência para desconto não permitida para a carteria do titulo                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "78",
                       Descricao = "Data inferior ou igual ao vencimento para debito automático                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "79",
                       Descricao = "Data de juros de mora inválido                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "80",
                       Descricao = "Data do desconto inválida                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "81",
                       Descricao = "Tentativas de debito esgotada - Baixado                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Tentativas de debito esgotada - Pendente                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "83",
                       Descricao = "Limite excedido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "84",
                       Descricao = "Número autorização inexistente                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "85",
                       Descricao = "Titulo com pagamento vinculado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "86",
                       Descricao = "Seu número inválido                                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Sacado eletronico DDA                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "98",
                       Descricao = "Erro na formação do carné                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    }
                }
            });

            // Occurrence 27 confirms a request to change other data on the title and maps to
            // NaoAlterar. If that change is refused, occurrence 30 carries the refusal and maps to
            // Rejeitado. The accepted and refused outcomes of the same request therefore lead to
            // different statuses.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "27",
                Descricao = "Confirmação do pedido de alteração de outros dados                    ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 28 reports a debit of fees or costs and maps to NaoAlterar, so a charge
            // posted against the title leaves its status as it was. The list then skips code 29. A
            // return line with occurrence 29 finds no entry here.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "28",
                Descricao = "Debito de tarifas / custas                                            ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 30 reports that a change to other data was rejected and maps to
            // Rejeitado. It is the third occurrence with the full rejection motive catalogue,
            // after 03 and 26. A title already registered would be set to Rejeitado by this
            // occurrence, even though only a data change was refused, because the status is given
            // per occurrence without checking the title's previous state.
            ocorrencias.Add(new OcorrenciaBancaria()
            {
                Codigo = "30",
                Descricao = "Alteração de outros dados rejeitada",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                       // Third independent copy of the rejection motive list, matching the copies
                       // under 03 and 26 entry by entry. Every motive here is Rejeitado, as it is
                       // there. Trace: occurrence 30 with motive 45 gives Rejeitado and "Nome do
                       // sacado não informado".
                       Codigo = "01",
                       Descricao = "Código do Banco inválido\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "02",
                       Descricao = "Registro detalhe inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "03",
                       Descricao = "Código do Segmento inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "04",
                       Descricao = "Código do movimento não permitido para a carteira                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "05",
                       Descricao = "Código do movimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "06",
                       Descricao = "Tipo/Número de inscrição do Cedente inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "07",
                       Descricao = "Agencia/Conta/Dv Inválido                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "08",
                       Descricao = "Nosso Número inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "09",
                       Descricao = "Nosso Número duplicado                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "10",
                       Descricao = "Carteira inválida                                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "11",
                       Descricao = "Forma de cadastro do titulo inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "12",
                       Descricao = "Tipo de documento inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "13",
                       Descricao = "Identificação da emissão do boleto inválida                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "14",
                       Descricao = "Identificação da distribuição (postagem) do boleto inválida                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "15",
                       Descricao = "Características da cobrança incompatíveis                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "16",
                       Descricao = "Data de vencimento inválida                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "17",
                       Descricao = "Data de vencimento anterior à data de emissão                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "18",
                       Descricao = "Vencimento fora do prazo de operação                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "19",
                       Descricao = "Titulo a cargo de bancos correspondentes com vencimento a XX dias                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "20",
                       Descricao = "Valor do título inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "21",
                       Descricao = "Espécie do título inválida                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "22",
                       Descricao = "Espécie do título não permitida para a carteira                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "23",
                       Descricao = "Aceite inválido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "24",
                       Descricao = "Data de emissão inválida                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "25",
                       Descricao = "Data de emissão posterior à data de entrada                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "26",
                       Descricao = "Código de juros de mora inválido                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "27",
                       Descricao = "Valor/taxa de juros de mora inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "28",
                       Descricao = "Código do desconto inválido                                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "29",
                       Descricao = "Valor do desconto maior ou igual ao valor do título                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "30",
                       Descricao = "Desconto a conceder não confere                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "31",
                       Descricao = "Concessão de desconto - Já existe desconto anterior                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "32",
                       Descricao = "Valor de IOF inválido                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "33",
                       Descricao = "Valor do abatimento inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "34",
                       Descricao = "Valor do abatimento maior ou igual ao valor do título                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "35",
                       Descricao = "Valor a conceder não confere                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "36",
                       Descricao = "Concessão de abatimento - Já existe abatimento anterior                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "37",
                       Descricao = "Código para protesto inválido                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "38",
                       Descricao = "Prazo para protesto inválido                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "39",
                       Descricao = "Pedido de protesto não permitido para o título                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "40",
                       Descricao = "Título com ordem de protesto emitida                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "41",
                       Descricao = "Pedido de cancelamento/sustação para titulo sem instrução de protesto                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "42",
                       Descricao = "Código para baixa/devolução ou instrução inválido                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "43",
                       Descricao = "Prazo para baixa/devolução inválido                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "44",
                       Descricao = "Código da moeda inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "45",
                       Descricao = "Nome do sacado não informado                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "46",
                       Descricao = "Tipo/número de inscrição do sacado inválido                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "47",
                       Descricao = "Endereço do sacado não informado                                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "48",
                       Descricao = "CEP inválido                                                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "49",
                       Descricao = "CEP sem praça de cobrança (não localizado)                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "50",
                       Descricao = "CEP referente a um Banco Correspondente                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "51",
                       Descricao = "CEP incompativel com a unidade da federação                                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "52",
                       Descricao = "Unidade de Federação inválida                                                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "53",
                       Descricao = "Tipo/Número de inscrição do Sacador/Avalista inválido                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "54",
                       Descricao = "Sacador/Avalista não informado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "55",
                       Descricao = "Noso número no banco correspondente não informado                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "56",
                       Descricao = "Código do banco correspondente não informado                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "57",
                       Descricao = "Código da multa inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "58",
                       Descricao = "Data da multa inválida                                                                                                                             ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "59",
                       Descricao = "Valor/percentual da multa inválido                                                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "60",
                       Descricao = "Movimento para título não cadastrado                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "61",
                       Descricao = "Alteração da agencia cobradora / Dv Inválido                                                                                                       ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "62",
                       Descricao = "Tipo de impressão inválido                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "63",
                       Descricao = "Entrada para título já cadastrado                                                                                                                  ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "64",
                       Descricao = "Número da linha inválido                                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "65",
                       Descricao = "Código do Banco para debito inválido                                                                                                               ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "66",
                       Descricao = "Agencia / Conta / DV para debito inválido                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "67",
                       Descricao = "Dados para debito incompativel com a identificação da emissão do boleto                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "68",
                       Descricao = "Debito automatico agendado                                                                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "69",
                       Descricao = "Debito não agendado - Erros nos dados da remessa                                                                                                   ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "70",
                       Descricao = "Debito não agendado - Sacado não consta no cadastro de autorizante                                                                                 ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "71",
                       Descricao = "Debito não agendado - Cedente não autorizado pelo sacado                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "72",
                       Descricao = "Debito não agendado - Cedente não participa da modalidae debito automático                                                                         ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "73",
                       Descricao = "Debito não agendado - Código de moeda diferente de Real(R$)                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "74",
                       Descricao = "Debito não agendado - Data vencimento inválida                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "75",
                       Descricao = "Debito não agendado, conforme seu pedido titulo não registrado                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "76",
                       Descricao = "Debito não agendado, Tipo/num inscrição do debitado, inválido                                                                                      ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "77",
                       Descricao = "Transferência para desconto não permitida para a carteria do titulo                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "78",
                       Descricao = "Data inferior ou igual ao vencimento para debito automático                                                                                        ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "79",
                       Descricao = "Data de juros de mora inválido                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "80",
                       Descricao = "Data do desconto inválida                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "81",
                       Descricao = "Tentativas de debito esgotada - Baixado                                                                                                            ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Tentativas de debito esgotada - Pendente                                                                                                           ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "83",
                       Descricao = "Limite excedido                                                                                                                                    ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "84",
                       Descricao = "Número autorização inexistente                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "85",
                       Descricao = "Titulo com pagamento vinculado                                                                                                                     ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "86",
                       Descricao = "Seu número inválido                                                                                                                                ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "82",
                       Descricao = "Sacado eletronico DDA                                                                                                                              ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                       Codigo = "98",
                       Descricao = "Erro na formação do carné                                                                                                                          ",
                       StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                    }
                }
            });

            // Occurrence 40 confirms that the cedente changed the title number and maps to
            // NaoAlterar. Between 30 and 40 no occurrence codes are defined, and after this entry
            // the list skips code 41.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "40",
                Descricao = "Confirmação da alteração do número do titulo pelo cendente            ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 42 confirms a change to the sacado's data and maps to NaoAlterar. Like
            // the other data-change confirmations (27 and 43), it only records that the bank
            // accepted the new data.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "42",
                Descricao = "Confirmação de alteração dos dados do sacado                          ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 43 confirms a change to the sacador avalista's data and maps to
            // NaoAlterar. After it the list jumps to 51, so codes 44 through 50 are not defined
            // here.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "43",
                Descricao = "Confirmação de alteração dos dados do sacador avalista                ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 51 reports that the sacado recognised the electronic title and maps to
            // NaoAlterar. The next two entries cover the opposite outcomes and use the same
            // status.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "51",
                Descricao = "Titulo DDA reconhecido pelo sacado                                    ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 52 reports that the sacado did not recognise the electronic title and
            // still maps to NaoAlterar, not Rejeitado. A caller relying only on StatusTitulo would
            // treat recognition (51) and non-recognition (52) alike, and would need the code to
            // tell them apart.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "52",
                Descricao = "Titulo DDA não reconhecido pelo sacado                                ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 53 reports that the electronic title was refused and maps to NaoAlterar.
            // It has no motive list. Between this entry and the next, codes 54 through 97 have no
            // entry.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "53",
                Descricao = "Titulo DDA recusado pelo CIP                                          ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 98 confirms that a protest instruction was processed and maps to
            // NaoAlterar, in line with the protest flow under 19–24. The value 98 also appears as
            // a motive code inside the rejection lists. That is a different level of lookup, so
            // the two meanings do not collide as long as occurrences and motives are searched
            // separately.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "98",
                Descricao = "Instrução de protesto processada                                      ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>() });

            // Occurrence 99 reports that the whole remessa was rejected and maps to Rejeitado.
            // Unlike the other rejection occurrences (03, 26 and 30), it has no Motivos
            // initializer. A motive code sent with it has nothing to match here, and the rejection
            // status comes from the occurrence alone.
            ocorrencias.Add(new OcorrenciaBancaria() { Codigo = "99",
                Descricao = "Remessa Rejeitada                                                     ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>() });

            // The list goes back to the caller without being wrapped or copied. Since it is built
            // new on each call, a caller may add, remove or edit entries in its own copy. Those
            // changes are not seen by any later call, which builds the table again from these
            // literals.
            return ocorrencias;
        }
    }
}
