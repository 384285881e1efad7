/*
 * Supplies the fixed lookup tables for the BancoFibra Cnab400 layout by overriding four table
 * methods of TabelasDoBanco. OcorrenciaBancarias builds the list of return occurrence codes. Each
 * occurrence has a description and a StatusTitulo taken from StatusDeBoletoEnum, and the rejection
 * codes 03, 15 and 16 also carry a nested list of reason codes. The other three methods return
 * dictionaries keyed by two-digit strings: document species names, their abbreviations, and the
 * movement codes used in files sent to the bank. Every method builds new objects on each call and
 * keeps no state, so the methods can be called in any order, and a caller that changes a returned
 * collection changes only its own instance.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400
{
    /// <summary>
    /// Declares no fields of its own and consists only of overrides, so the same instance can
    /// answer any number of lookups, and each answer is a newly built collection. Codes are kept as
    /// strings rather than numbers because the reason tables mix two-digit numerals with letter
    /// pairs such as "AA", "G1" or "ZQ". Leading zeros matter when matching: "05" and "5" are
    /// different keys. Descriptions are stored exactly as written, with whatever trailing spaces or
    /// tab characters they carry; nothing in this class trims or normalises them.
    /// </summary>
    public class TabelasDoBancoFibraCob400 : TabelasDoBanco
    {
        #region 2. Ocorrências

        //Ocorrências do sacado
        //05 Campo Livre Alterado
        //06 Liquidação Normal
        //08 Liquidação em Cartório
        //09 Baixa Automática
        //10 Baixa por ter sido liquidado
        //12 Confirma Abatimento
        //13 Abatimento Cancelado
        //14 Vencimento Alterado
        //15 Baixa Rejeitada
        //16 Instrução Rejeitada
        //19 Confirma Recebimento de Ordem de Protesto
        //20 Confirma Recebimento de Ordem de Sustação
        //22 Seu nº alterado
        //23 Título enviado para cartório
        //24 Confirma recebimento de ordem de não protestar
        //28 Débito de tarifas/custas
        //40 Tarifa de Entrada (debitada na Liquidação)
        //43 Baixado por ter sido protestado
        //96 Tarifa Sobre Instruções – Mês anterior
        //97 Tarifa Sobre Baixas – Mês Anterior
        //98 Tarifa Sobre Entradas – Mês Anterior
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list is filled in ascending order of Codigo, from "01" up to "99", and each
            // top-level code is added exactly once, 25 occurrences in all. A search by Codigo
            // therefore finds at most one entry. List keeps insertion order and nothing here sorts
            // it, so the caller sees the entries in exactly this sequence. Codes that are never
            // added, such as "04", "07" or "11", have no entry at all.
            var ocorrencias = new List<OcorrenciaBancaria>();

            // Each StatusTitulo in this method is produced the same way: the StatusDeBoletoEnum
            // member is cast to int, and that integer is passed through the To<int> extension
            // before being stored. Codes 01 and 02 both map to Confirmado, so StatusTitulo alone
            // cannot tell them apart; only Codigo and Descricao do. This description ends in a run
            // of tab characters, whereas most entries here are padded with spaces, so its stored
            // length differs from its neighbours.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "01",
                Descricao = "Confirma Entrada Título na CIP\t\t\t\t\t\t\t\t",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // Like 01, this entry sets no Motivos, so there is no reason list to search for it.
            // Its description is right-padded with spaces. A caller that compares Descricao
            // against plain text such as "Entrada Confirmada" must trim first, because the stored
            // string is longer than the visible words.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                         ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // This is one of three occurrences mapped to Rejeitado, together with 15 and 16, and
            // each of the three carries its own Motivos list. Reason codes are only meaningful
            // inside the list of their parent occurrence. For example, "20" here reads "Valor de
            // IOF não numérico", while under occurrence 16 it reads "Campo livre não informado";
            // "04", "37", "38" and "JK" also differ between the two lists. A caller must therefore
            // pick the occurrence by Codigo first and only then search that occurrence's Motivos.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                          ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Within this list the reason codes rise in ordinal string order, first
                        // the numerals from "03" to "87" and then the letter pairs from "AA" to
                        // "ZU", where "EB" sorts before "G1" and "G4" sorts before "HA". No code
                        // repeats, so a search by Codigo returns at most one reason. Every reason
                        // in the list carries StatusTitulo Rejeitado, including "CH", whose text
                        // describes a title held for analysis by the bank, so a reason never
                        // changes the status the parent occurrence already sets. The first
                        // description ends in tab characters, while the others are space-padded.
                        Codigo = "03",
                        Descricao = "CEP inválido – Não temos cobrador – Cobrador não Localizado\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Sigla do Estado inválida                                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao = "Código do Banco inválido                                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nome do sacado não informado                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Logradouro não informado                                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Registro em duplicidade                                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor de IOF não numérico                                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Movimento para título não cadastrado no sistema                                                                    ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Valor de desconto + abatimento maior que o valor do título                                                         ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "25",
                        Descricao = "CNPJ ou CPF do sacado inválido (aceito com restrições)                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Espécie de documento inválida                                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Data de emissão do título inválida                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Seu número não informado                                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "CEP é igual a espaço ou zeros; ou não numérico                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Valor do título não numérico ou inválido                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Valor de permanência (mora) não numérico                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao = "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Valor de desconto/abatimento não numérico ou inválido                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Valor de abatimento não numérico                                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Título já existente em nossos registros. Nosso número não aceito                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "43",
                        Descricao = "Título enviado em duplicidade nesse movimento                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "52",
                        Descricao = "Sacador/Avalista não informado                                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Prazo de vencimento do título excede ao da contratação                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Banco informado não é nosso correspondente 140-142                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "55",
                        Descricao = "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "56",
                        Descricao = "Nosso número no correspondente não foi informado                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Entradas Rejeitadas – Reprovado no Represamento para Análise                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "CNPJ/CPF do sacado inválido – título recusado                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Excede Prazo máximo entre emissão e vencimento                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AA",
                        Descricao = "Serviço de cobrança inválido                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AB",
                        Descricao = "Serviço de 0 ou 5 e banco cobrador <> zeros                                                                    ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AE",
                        Descricao = "Título não possui abatimento                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AI",
                        Descricao = "Nossa carteira inválida                                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AJ",
                        Descricao = "Modalidade com bancos correspondentes inválida                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AL",
                        Descricao = "Sacado impedido de entrar nesta cobrança                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AU",
                        Descricao = "Data da ocorrência inválida                                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AV",
                        Descricao = "Valor da tarifa de cobrança inválida                                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AX",
                        Descricao = "Título em pagamento parcial                                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BC",
                        Descricao = "Análise gerencial-sacado inválido p/operação crédito                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BD",
                        Descricao = "Análise gerencial-sacado inadimplente                                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BE",
                        Descricao = "Análise gerencial-sacado difere do exigido                                                                         ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BF",
                        Descricao = "Análise gerencial-vencto excede vencto da operação de crédito                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BG",
                        Descricao = "Análise gerencial-sacado com baixa liquidez                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BH",
                        Descricao = "Análise gerencial-sacado excede concentração                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CC",
                        Descricao = "Valor de iof incompatível com a espécie documento                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CD",
                        Descricao = "Efetivação de protesto sem agenda válida                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CE",
                        Descricao = "Título não aceito - pessoa física                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CF",
                        Descricao = "Excede prazo máximo da entrada ao vencimento                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CG",
                        Descricao = "Título não aceito – por análise gerencial                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CH",
                        Descricao = "Título em espera – em análise pelo banco                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CJ",
                        Descricao = "Análise gerencial-vencto do titulo abaixo przcurto                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CK",
                        Descricao = "Análise gerencial-vencto do titulo abaixo przlongo                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CS",
                        Descricao = "Título rejeitado pela checagem de duplicatas                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DA",
                        Descricao = "Análise gerencial – Entrada de Título Descontado com limite cancelado                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DB",
                        Descricao = "Análise gerencial – Entrada de Título Descontado com limite vencido                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DC",
                        Descricao = "Análise gerencial - cedente com limite cancelado                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DD",
                        Descricao = "Análise gerencial – cedente é sacado e teve seu limite cancelado                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DE",
                        Descricao = "Análise gerencial - apontamento no Serasa                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DG",
                        Descricao = "Endereço sacador/avalista não informado                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DH",
                        Descricao = "Cep do sacador/avalista não informado                                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DI",
                        Descricao = "Cidade do sacador/avalista não informado                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DJ",
                        Descricao = "Estado do sacador/avalista inválido ou n informado                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DM",
                        Descricao = "Cliente sem Código de Flash cadastrado no cobrador                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DN",
                        Descricao = "Título Descontado com Prazo ZERO – Recusado                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DP",
                        Descricao = "Data de Referência menor que a Data de Emissão do Título                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DT",
                        Descricao = "Nosso Número do Correspondente não deve ser informado                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "EB",
                        Descricao = "HSBC não aceita endereço de sacado com mais de 38 caracteres                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G1",
                        Descricao = "Endereço do sacador incompleto ( lei 12.039)                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G2",
                        Descricao = "Sacador impedido de movimentar                                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G3",
                        Descricao = "Concentração de cep não permitida                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G4",
                        Descricao = "Valor do título não permitido                                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HA",
                        Descricao = "Serviço e Modalidade Incompatíveis                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HB",
                        Descricao = "Inconsistências entre Registros Título e Sacador                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HC",
                        Descricao = "Ocorrência não disponível                                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HD",
                        Descricao = "Título com Aceite                                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HF",
                        Descricao = "Baixa Liquidez do Sacado                                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HG",
                        Descricao = "Sacado Informou que não paga Boletos                                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HH",
                        Descricao = "Sacado não confirmou a Nota Fiscal                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HI",
                        Descricao = "Checagem Prévia não Efetuada                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HJ",
                        Descricao = "Sacado desconhece compra e Nota Fiscal                                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HK",
                        Descricao = "Compra e Nota Fiscal canceladas pelo sacado                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HL",
                        Descricao = "Concentração além do permitido pela área de Crédito                                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HM",
                        Descricao = "Vencimento acima do permitido pelo área de Crédito                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HN",
                        Descricao = "Excede o prazo limite da operação                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "IX",
                        Descricao = "Título de Cartão de Crédito não aceita instruções                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JB",
                        Descricao = "Título de Cartão de Crédito inválido para o Produto                                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JC",
                        Descricao = "Produto somente para Cartão de Crédito                                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JH",
                        Descricao = "CB Direta com operação de Desconto Automático                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JI",
                        Descricao = "Espécie de Documento incompatível para produto de Cartão de Crédito                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JK",
                        Descricao = "Produto não permite alterar Valor e Vencimento                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JQ",
                        Descricao = "Título em Correspondente – Alteração não permitida                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JS",
                        Descricao = "Título possui Desc/Abatim/Mora/Multa                                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JT",
                        Descricao = "Título possui Agenda                                                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "KC",
                        Descricao = "Título já Sustado                                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "KD",
                        Descricao = "Serviço de Cobrança não permitido para carteira                                                                    ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "KE",
                        Descricao = "Título possui caracteres não permitidos.                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "KF",
                        Descricao = "Operação fechada para novas entradas                                                                               ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "KG",
                        Descricao = "Nosso número bancos duplicado.                                                                                     ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "ZQ",
                        Descricao = "Sem informação da Nota Fiscal Eletrônica                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "ZR",
                        Descricao = "Chave de Acesso NF Rejeitada                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "ZS",
                        Descricao = "Chave de Acesso NF Duplicada                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "ZT",
                        Descricao = "Quantidade NF excede a quantidade permitida (30)                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "ZU",
                        Descricao = "Chave de Acesso NF inválida                                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    }
                }
            });

            // Campo Livre Alterado is grouped under NaoAlterar, and it is the first of nine
            // occurrences with that value: 05, 22, 28, 40, 43, 96, 97, 98 and 99. Its code, "05",
            // is also a reason code under 03, 15 and 16, but those live in separate nested lists,
            // so a top-level search never meets them. It sets no Motivos.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "Campo Livre Alterado                                       ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // Normal settlement is the only occurrence mapped to Baixado. Settlement in a registry
            // office (08) maps to BaixaEmCartorio instead, and the write-offs 09 and 10 map to
            // Cancelado. A caller that treats only Baixado as a paid state would count 06, but not
            // 08 or 10. Note also that "06" here is a return code, whereas "06" in
            // ObterAcoesDaRemessa is the outgoing movement for a due-date change; the two tables
            // use separate code spaces.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal                                          ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>(),
            });

            // Shares BaixaEmCartorio with 23, "Título enviado para cartório", so the status alone
            // cannot separate a title settled in the registry office from one that was only sent
            // there; only Codigo does. Those two codes are the only BaixaEmCartorio entries in the
            // list. The description is space-padded like the surrounding entries.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "Liquidação em Cartório                                     ",
                StatusTitulo = ((int)StatusDeBoletoEnum.BaixaEmCartorio).To<int>(),
            });

            // Automatic write-off maps to Cancelado, the same value as 10. These two are the only
            // Cancelado entries. A caller mapping Cancelado back to a single code cannot recover
            // which of the two arrived, because StatusTitulo holds only the status.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa Automática                                           ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>(),
            });

            // Although the description says the title was written off because it was settled, the
            // status stored is Cancelado, as for 09, and not Baixado, as for 06. Code "10" also
            // appears as a reason under 03 ("Logradouro não informado"), but only in that nested
            // list, so the two never collide in a top-level lookup.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa por ter sido liquidado                               ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>(),
            });

            // The rebate confirmation, its cancellation (13) and the due-date change (14) all map
            // to Confirmado, the same value as the entry confirmations 01 and 02. Eight
            // occurrences share Confirmado in all: 01, 02, 12, 13, 14, 19, 20 and 24. The grant of
            // a rebate is sent to the bank as movement "04" in ObterAcoesDaRemessa, while its
            // confirmation arrives here as "12".
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Confirma Abatimento                                        ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // Even though the rebate is cancelled, the status stored is Confirmado and not
            // Cancelado. In this list Cancelado is used only for the write-offs 09 and 10, so a
            // status check on Cancelado will not pick up this occurrence. Only Codigo "13"
            // distinguishes a cancelled rebate from a confirmed one (12), since both carry the
            // same StatusTitulo.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                       ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // A due-date change is sent as movement "06" (see ObterAcoesDaRemessa) and comes back
            // as occurrence "14", while occurrence "06" means normal settlement. A caller must not
            // reuse an outgoing movement code as a key into this list. The entry maps to
            // Confirmado and sets no Motivos.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                        ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // Rejection of a write-off request, the second of the three occurrences with a Motivos
            // list, and mapped to Rejeitado. Its three reasons reuse codes found under 03 and 16
            // with other meanings. For example, "05" here means a write-off requested for a title
            // already written off or settled, while under 03 and 16 "05" means an invalid or
            // too-early due date. Likewise "06" here is a title not registered in the system,
            // while under 03 it is an invalid bank code.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Baixa Rejeitada                                            ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // The reason codes run 05, 06 and 08, with no 07, so any other reason code
                        // finds nothing in this list. As in the other reason lists, each entry
                        // carries Rejeitado. The first description ends in a tab character, while
                        // the other two are space-padded, so their lengths differ.
                        Codigo = "05",
                        Descricao = "Solicitação de baixa para título já baixado ou liquidado\t",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao = "Solicitação de baixa para título não registrado no sistema ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Solicitação de baixa para título em float                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    }
                },
            });

            // Rejection of an instruction, the third and last occurrence with a Motivos list,
            // mapped to Rejeitado. Its reasons run through the numerals "04" to "57" and the
            // letter pairs "AA" to "JT", and then end with "99". Because "99" sorts before the
            // letters in ordinal order, this list is not in strict ascending order, so it must be
            // searched linearly rather than by binary search. The reason "99", unknown occurrence
            // in the file sent, is separate from the top-level occurrence "99" below, which is a
            // tariff.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "Instrução Rejeitada                                        ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo
                    {
                        // Under 03 the code "04" reads "Sigla do Estado inválida", but here it is
                        // a non-numeric or invalid due date, which again shows that reason codes
                        // depend on their parent occurrence. Other pairs that differ between the
                        // two lists are "20", "37", "38" and "JK". This first description ends in
                        // a long run of tab characters, while the entries after it are
                        // space-padded. Every reason in this list carries Rejeitado.
                        Codigo = "04",
                        Descricao = "Data de vencimento não numérica ou inválida\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                                ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Registro em duplicidade                                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Campo livre não informado                                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Título não registrado no sistema                                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Título baixado ou liquidado                                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Espécie de documento inválida                                                                                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Título tem instrução de cartório ativa                                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Título não tem instrução de carteira ativa                                                                         ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Existe instrução de não protestar, ativa para o título                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Valor de permanência (mora) não numérico                                                                           ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao = "Título Descontado – Instrução não permitida para a carteira                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa                      ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Título em cartório                                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Instrução recusada – Reprovado no Represamento para Análise                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Prazo de vencimento do título excede ao da contratação                                                             ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido. ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AA",
                        Descricao = "Serviço de cobrança inválido                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AE",
                        Descricao = "Título não possui abatimento                                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AG",
                        Descricao = "Movimento não permitido – Título à vista ou contra apresentação                                                    ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AH",
                        Descricao = "Cancelamento de valores inválidos                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AI",
                        Descricao = "Nossa carteira inválida                                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AK",
                        Descricao = "Título pertence a outro cliente                                                                                    ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AU",
                        Descricao = "Data da ocorrência inválida                                                                                        ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AY",
                        Descricao = "Título deve estar em aberto e vencido para acatar protesto                                                         ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BA",
                        Descricao = "Banco Correspondente Recebedor não é o Cobrador Atual                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BB",
                        Descricao = "Título deve estar em cartório para baixar                                                                          ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CB",
                        Descricao = "Título possui protesto efetivado/a efetivar hoje                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CT",
                        Descricao = "Título já baixado                                                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CW",
                        Descricao = "Título já transferido                                                                                              ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DO",
                        Descricao = "Título em Prejuízo                                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "IX",
                        Descricao = "Título de Cartão de Crédito não aceita instruções                                                                  ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JK",
                        Descricao = "Produto não permite alteração de valor de título                                                                   ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JQ",
                        Descricao = "Título em Correspondente – Não alterar Valor                                                                       ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JS",
                        Descricao = "Título possui Descontos/Abto/Mora/Multa                                                                            ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "JT",
                        Descricao = "Título possui Agenda de Protesto/Devolução                                                                         ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "99",
                        Descricao = "Ocorrência desconhecida na remessa                                                                                 ",
                        StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
                    }
                },
            });


            // Acknowledgement of a protest order, mapped to Confirmado rather than
            // BaixaEmCartorio. Among the return codes in this list, only 08 and 23 move a title to
            // BaixaEmCartorio. The protest request itself goes out as movement "09", or "03" for
            // the bankruptcy variant, in ObterAcoesDaRemessa, and both arrive back here under this
            // different number, "19".
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // Acknowledgement of a stop order, also mapped to Confirmado. The matching outgoing
            // movement in ObterAcoesDaRemessa is "18", "Sustar protesto e baixar Título". Code
            // "20" is also a reason under 03 and 16 with two different meanings, but only inside
            // those nested lists.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // The caller's own reference number being changed is reported without a status change,
            // since the entry maps to NaoAlterar. The reason "28", "Seu número não informado",
            // under occurrence 03 is a separate code in a separate list and is not related to this
            // entry by any lookup here.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = "Seu número alterado                                        ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // Maps to BaixaEmCartorio, the same value as 08. After this occurrence, a status check
            // alone treats a title sent to the registry office and one settled there alike; only
            // Codigo "23" versus "08" separates them.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = "Título enviado para cartório                               ",
                StatusTitulo = ((int)StatusDeBoletoEnum.BaixaEmCartorio).To<int>(),
            });

            // Acknowledgement of an order not to protest, mapped to Confirmado; it is the last of
            // the eight Confirmado occurrences. The instruction it answers is not among the
            // movement codes returned by ObterAcoesDaRemessa, so the only outgoing protest-related
            // movements listed there are "03", "09" and "18".
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Confirma recebimento de ordem de não protestar             ",
                StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>(),
            });

            // From here on, every occurrence except 43 is a tariff or cost report: 28, 40, 96, 97,
            // 98 and 99. All of these map to NaoAlterar, so a fee report never moves a title to
            // another status. This description mentions correspondents, wording that does not
            // appear in the tariff entries after it.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // The entry tariff, debited at settlement, is grouped under NaoAlterar like the other
            // fee codes. Code "40" also exists as a reason under occurrence 16, meaning an
            // instruction refused at the analysis hold, but only inside that nested list, so the
            // two never collide in a top-level lookup.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "40",
                Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // A title written off because it was protested maps to NaoAlterar, not to Baixado (as
            // 06 does) or Cancelado (as 09 and 10 do). A caller that closes titles only on those
            // statuses will not close one on this occurrence. Code "43" is also a reason under 03,
            // "Título enviado em duplicidade nesse movimento", which is only found in that nested
            // list.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "43",
                Descricao = "Baixado por ter sido protestado                            ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // The first of four monthly tariff summaries, 96 to 99, each mapped to NaoAlterar and
            // carrying no Motivos. These codes refer to the previous month's charges, as their
            // descriptions state, and none of them names a single title's new state.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "96",
                Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // The previous month's tariff on write-offs, mapped to NaoAlterar. Like the other
            // summary codes, it sets no Motivos, so a reason lookup for it finds no reason list to
            // search.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "97",
                Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // The previous month's tariff on entries, mapped to NaoAlterar. The entry tariff
            // charged at settlement is a different code, "40", which also maps to NaoAlterar, so
            // the two can be told apart only by Codigo.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "98",
                Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // The last and highest code in the list. Its description is the only occurrence text
            // with no trailing spaces or tabs, because the words themselves fill it. Code "99"
            // also appears as the final reason under occurrence 16, meaning an unknown occurrence
            // in the file sent; that reason is reached only through 16's Motivos, never through
            // this entry.
            ocorrencias.Add(new OcorrenciaBancaria
            {
                Codigo = "99",
                Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
            });

            // Returns the list itself, not a read-only wrapper. Because it was created in this
            // call, additions or removals made by a caller stay with that caller, and the next
            // call builds the full list again. A code not present, such as "04" or "07", has no
            // entry, so the caller must handle a failed search itself rather than expect a default
            // occurrence.
            return ocorrencias;
        }

        #endregion
        #region 4. Código da espécie do título

        //Espécies documentos
        //01 – Duplicata Mercantil
        //02 – Nota Promissória
        //03 – Cheque
        //04 – Letra de Câmbio
        //05 – Recibo
        //08 – Apólice de Seguro
        //12 – Duplicata de Serviços
        //31 – Cartãode Crédito
        //99 – Outros
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Maps a two-digit species code to its name. The same nine keys, 01, 02, 03, 04, 05,
            // 08, 12, 31 and 99, appear in ObterSiglaEspeciesDeDocumentos, so a code found in one
            // dictionary is found in the other. The values are padded to different widths:
            // "Duplicata Mercantil" has no trailing space, while "Nota Promissória  " has two.
            // Reading a missing key such as "06" through the indexer throws KeyNotFoundException,
            // whereas TryGetValue returns false. The initializer calls Add, which would throw
            // ArgumentException on a repeated key; the keys here are distinct.
            return new Dictionary<string, string>
            {
                {"01", "Duplicata Mercantil" },
                {"02", "Nota Promissória  " },
                {"03", "Cheque              " },
                {"04", "Letra de Câmbio     " },
                {"05", "Recibo              " },
                {"08", "Apólice de Seguro   " },
                {"12", "Duplicata de Serviço" },
                {"31", "Cartão de Crédito   " },
                {"99", "Outros              " }
            };
        }
        /// <summary>
        /// Returns the short abbreviation for each species code, with the same keys as
        /// ObterEspeciesDeDocumentos; for example, "12" gives "DS" here and "Duplicata de Serviço"
        /// there. Unlike the names, these values carry no padding. All are two letters except "OUT"
        /// for "99", so a caller writing them into a fixed-width field must allow for three
        /// characters.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // A new dictionary is built on each call. The keys are strings with a leading zero, so
            // a caller holding the numeric species 1 must format it as "01" before the lookup;
            // otherwise ContainsKey returns false and the indexer throws. Key "31" maps to "CC".
            return new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
                {"03", "CH"},
                {"04", "LC"},
                {"05", "RC"},
                {"08", "AP"},
                {"12", "DS"},
                {"31", "CC"},
                {"99", "OUT"}
            };
        }

        #endregion

        #region 2.7. Código de movimento enviado ao Banco


        //01 – Remessa
        //02 – Pedido de baixa
        //03 – Pedido de Protesto Falimentar
        //04 – Concessão de abatimento
        //06 – Alteração de vencimento
        //09 – Pedido de protesto
        //18 – Sustar protesto e baixar Título

        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Maps the movement codes written into files sent to the bank to their names: seven
            // codes, 01, 02, 03, 04, 06, 09 and 18, with no "05", "07" or "08". These numbers
            // share a range with the return occurrences but not their meaning: "02" here is a
            // write-off request, while "02" in OcorrenciaBancarias is a confirmed entry, and "06"
            // here is a due-date change, while occurrence "06" is normal settlement. The values
            // are right-padded with spaces, so they must be trimmed before comparing them with
            // plain text. The trailing comma after the last pair is allowed in a C# collection
            // initializer.
            return new Dictionary<string, string>
            {
                {"01", "Remessa                                 "},
                {"02", "Pedido de baixa                         "},
                {"03", "Pedido de Protesto Falimentar           "},
                {"04", "Concessão de abatimento                 "},
                {"06", "Alteração de vencimento                 "},
                {"09", "Pedido de protesto                      "},
                {"18", "Sustar protesto e baixar Título         "},
            };
        }

        #endregion
    }
}
