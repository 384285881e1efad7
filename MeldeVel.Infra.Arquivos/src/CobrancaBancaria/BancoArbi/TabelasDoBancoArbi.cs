/*
 * Supplies one collection bank's lookup tables: the return-file occurrence codes, each with a
 * description and the title status value recorded for it, plus document species names, species
 * abbreviations and the action codes used in outgoing remittance records. Each override builds a
 * brand-new collection on every call, so nothing is shared between calls or instances, and a
 * caller may change a returned table without affecting later calls. Only occurrences 03, 15 and 16
 * carry nested reason lists, and a reason code has meaning only inside its parent occurrence. The
 * species name table and the species abbreviation table use the same key set, so any key found in
 * one also resolves in the other.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi
{
    /// <summary>
    /// Derives from TabelasDoBanco and overrides four of its table methods. The class declares no
    /// fields, so every instance produces identical tables and any number of instances can coexist
    /// without coordination. Adding a table means overriding another base member here; changing an
    /// existing table means editing the literals inside the matching method, since no data is
    /// loaded from outside the class.
    /// </summary>
    public class TabelasDoBancoArbi : TabelasDoBanco
    {
        /// <summary>
        /// Builds the occurrence table with one Add call per top-level code and returns it. The
        /// method only assembles data; finding an entry by Codigo is left to the caller. Top-level
        /// entries are added in ascending code order, so a linear search for "15" matches the
        /// eleventh entry. Every call allocates all entries again, including the long nested reason
        /// lists. A caller that scans many return lines therefore does less work by holding one
        /// result than by calling this method once per line.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {

            // A List keeps entries in the order they are added and accepts duplicate codes.
            // Nothing here rejects a second entry with a Codigo that is already present. With a
            // first-match lookup such as Find or FirstOrDefault, the earlier entry would win and
            // the later one would never be reached. Any new code must therefore be checked against
            // the existing entries before it is added.
            var list = new List<OcorrenciaBancaria>();
            // Code 02 gets no Motivos assignment, so reading Motivos on it yields whatever default
            // OcorrenciaBancaria gives that property, not a list built here. Its Confirmado status
            // is shared with the alteration and order-receipt confirmations further down (05, 12,
            // 13, 14, 19, 20, 22, 23 and 24). The description keeps its trailing whitespace, which
            // here is tab characters, exactly as written, so any trimming has to happen where the
            // text is consumed.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada\t\t\t\t\t\t\t\t\t\t\t",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Code 03 is the first of the three occurrences that carry both a Rejeitado status and
            // a reason list, and its list is the longest of the three. Every reason inside it also
            // carries Rejeitado, so the title status is the same whichever reason a return line
            // names; the reason only refines the description. To resolve a reason, find the
            // occurrence by Codigo first and then search its Motivos. For example, "05" here is an
            // invalid or too-early due date, but under 15 it is a write-off request for a title
            // already written off or settled.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                          ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo> {
                new OcorrenciaBancariaMotivo
                    {
                        // Reason codes range from purely numeric ones such as "03" and "87" to
                        // letter pairs such as "AA", "G1" and "HN". They cannot be parsed as
                        // integers, and any padding or comparison must treat them as two-character
                        // strings. In this list the numeric codes come first in ascending order,
                        // followed by the letter codes in ascending order. Reason "03" coincides
                        // with its parent occurrence code "03", which is another reason lookups
                        // must stay scoped to the parent. Most descriptions here are space-padded
                        // to one common width, and that padding is part of the stored value.
                        Codigo = "03",
                        Descricao = "CEP inválido – Não temos cobrador – Cobrador não Localizado\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "04",
                        Descricao = "Sigla do Estado inválida                                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao = "Código do Banco inválido                                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Nome do sacado não informado                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "10",
                        Descricao = "Logradouro não informado                                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Registro em duplicidade                                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Valor de IOF não numérico                                                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Movimento para título não cadastrado no sistema                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Valor de desconto + abatimento maior que o valor do título                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "25",
                        Descricao = "CNPJ ou CPF do sacado inválido (aceito com restrições)                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Espécie de documento inválida                                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Data de emissão do título inválida                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Seu número não informado                                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "CEP é igual a espaço ou zeros; ou não numérico                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Valor do título não numérico ou inválido                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Valor de permanência (mora) não numérico                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao = "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Valor de desconto/abatimento não numérico ou inválido                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Valor de abatimento não numérico                                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "42",
                        Descricao = "Título já existente em nossos registros. Nosso número não aceito                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "43",
                        Descricao = "Título enviado em duplicidade nesse movimento                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "46",
                        Descricao = "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "52",
                        Descricao = "Sacador/Avalista não informado                                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Prazo de vencimento do título excede ao da contratação                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "54",
                        Descricao = "Banco informado não é nosso correspondente 140-142                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "55",
                        Descricao = "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "56",
                        Descricao = "Nosso número no correspondente não foi informado                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "58",
                        Descricao = "Entradas Rejeitadas – Reprovado no Represamento para Análise                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "60",
                        Descricao = "CNPJ/CPF do sacado inválido – título recusado                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "87",
                        Descricao = "Excede Prazo máximo entre emissão e vencimento                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AA",
                        Descricao = "Serviço de cobrança inválido                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AB",
                        Descricao = "Serviço de '0' ou '5' e banco cobrador <> zeros                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AE",
                        Descricao = "Título não possui abatimento                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AI",
                        Descricao = "Nossa carteira inválida                                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AJ",
                        Descricao = "Modalidade com bancos correspondentes inválida                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AL",
                        Descricao = "Sacado impedido de entrar nesta cobrança                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AU",
                        Descricao = "Data da ocorrência inválida                                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AV",
                        Descricao = "Valor da tarifa de cobrança inválida                                                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AX",
                        Descricao = "Título em pagamento parcial                                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BC",
                        Descricao = "Análise gerencial-sacado inválido p/operação crédito                                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BD",
                        Descricao = "Análise gerencial-sacado inadimplente                                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BE",
                        Descricao = "Análise gerencial-sacado difere do exigido                                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BF",
                        Descricao = "Análise gerencial-vencto excede vencto da operação de crédito                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BG",
                        Descricao = "Análise gerencial-sacado com baixa liquidez                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "BH",
                        Descricao = "Análise gerencial-sacado excede concentração                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CC",
                        Descricao = "Valor de iof incompatível com a espécie documento                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CD",
                        Descricao = "Efetivação de protesto sem agenda válida                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CE",
                        Descricao = "Título não aceito - pessoa física                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CF",
                        Descricao = "Excede prazo máximo da entrada ao vencimento                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CG",
                        Descricao = "Título não aceito – por análise gerencial                                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CH",
                        Descricao = "Título em espera – em análise pelo banco                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CJ",
                        Descricao = "Análise gerencial-vencto do titulo abaixo przcurto                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CK",
                        Descricao = "Análise gerencial-vencto do titulo abaixo przlongo                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CS",
                        Descricao = "Título rejeitado pela checagem de duplicatas                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DA",
                        Descricao = "Análise gerencial – Entrada de Título Descontado com limite cancelado                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DB",
                        Descricao = "Análise gerencial – Entrada de Título Descontado com limite vencido                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DC",
                        Descricao = "Análise gerencial - cedente com limite cancelado                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DD",
                        Descricao = "Análise gerencial – cedente é sacado e teve seu limite cancelado                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DE",
                        Descricao = "Análise gerencial - apontamento no Serasa                                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DG",
                        Descricao = "Endereço sacador/avalista não informado                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DH",
                        Descricao = "Cep do sacador/avalista não informado                                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DI",
                        Descricao = "Cidade do sacador/avalista não informado                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DJ",
                        Descricao = "Estado do sacador/avalista inválido ou n informado                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DM",
                        Descricao = "Cliente sem Código de Flash cadastrado no cobrador                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DN",
                        Descricao = "Título Descontado com Prazo ZERO – Recusado                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DP",
                        Descricao = "Data de Referência menor que a Data de Emissão do Título                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DT",
                        Descricao = "Nosso Número do Correspondente não deve ser informado                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "EB",
                        Descricao = "HSBC não aceita endereço de sacado com mais de 38 caracteres                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G1",
                        Descricao = "Endereço do sacador incompleto ( lei 12.039)                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G2",
                        Descricao = "Sacador impedido de movimentar                                                                                   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G3",
                        Descricao = "Concentração de cep não permitida                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "G4",
                        Descricao = "Valor do título não permitido                                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HA",
                        Descricao = "Serviço e Modalidade Incompatíveis                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HB",
                        Descricao = "Inconsistências entre Registros Título e Sacador                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HC",
                        Descricao = "Ocorrência não disponível                                                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HD",
                        Descricao = "Título com Aceite                                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HF",
                        Descricao = "Baixa Liquidez do Sacado                                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HG",
                        Descricao = "Sacado Informou que não paga Boletos                                                                             ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HH",
                        Descricao = "Sacado não confirmou a Nota Fiscal                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HI",
                        Descricao = "Checagem Prévia não Efetuada                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HJ",
                        Descricao = "Sacado desconhece compra e Nota Fiscal                                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HK",
                        Descricao = "Compra e Nota Fiscal canceladas pelo sacado                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HL",
                        Descricao = "Concentração além do permitido pela área de Crédito                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HM",
                        Descricao = "Vencimento acima do permitido pelo área de Crédito                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "HN",
                        Descricao = "Excede o prazo limite da operação                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                }
            });

            // Occurrence 05 carries the same status value as 02 and has no reason list. The
            // top-level table has no entry for 01, 04, 07 or 11, or for most codes between 24 and
            // 96. A return line carrying one of those codes matches nothing in this list. The
            // caller must handle a missing entry rather than assume every code a bank sends
            // appears here.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "Campo Livre Alterado                                       ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 06 is one of three codes that map to Baixado; 09 and 10 are the other
            // two. For example, a return line with 06, 09 or 10 yields the same StatusTitulo
            // value, and only the description distinguishes a normal settlement from an automatic
            // or post-settlement write-off. Settlement at a notary's office is kept apart under 08
            // with its own status value.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal                                          ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });

            // Occurrence 08 is the only entry in the whole table that assigns BaixaEmCartorio.
            // That status is therefore reached through this one code, not through 23 (title sent
            // to the notary), which stays Confirmado, and not through 43 (written off after
            // protest), which uses Cancelado. Changing the status here changes the result for
            // every return line reporting settlement at a notary's office.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "Liquidação em Cartório                                     ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
            });

            // Occurrence 09 shares Baixado with 06 and 10. Like those two, it defines no reasons,
            // so its Motivos is left at the type's default. A return line with 09 resolves to a
            // final write-off status in the same way as a normal settlement.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa Automática                                           ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });

            // Occurrence 10 is the last of the three Baixado codes. Together with 06 and 09, it is
            // one of the only three entries whose status is Baixado. Keeping these three aligned
            // matters if the Baixado value is ever split or renamed, because each of them assigns
            // it separately.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa por ter sido liquidado                               ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });

            // Occurrence 12 confirms a discount, and its status is Confirmado, as for 02. No
            // reason list is defined, since only the rejection occurrences 03, 15 and 16 carry
            // one. A return line with code 12 resolves to the same StatusTitulo value as an
            // accepted entry.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Confirma Abatimento                                        ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Although its description reports a cancellation, occurrence 13 assigns Confirmado,
            // the same value as 12. It does not use Cancelado; that value appears only on
            // occurrence 43. Anyone mapping cancellation-like descriptions to statuses should
            // follow the values set here rather than the wording of the descriptions.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                       ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 14 reports a changed due date and assigns Confirmado. Its description is
            // padded with spaces to the same width as the other top-level descriptions. That width
            // differs from the wider padding used in the nested reason lists.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                        ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 15 is the second entry with a reason list, and the list is short: exactly
            // three reasons, all Rejeitado. As with 03 and 16, the parent status and every reason
            // status are the same value. A caller that reads StatusTitulo from the parent
            // therefore gets the same answer as one that reads it from the matched reason.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Baixa Rejeitada                                            ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo> {
                    new OcorrenciaBancariaMotivo
                    {
                        // These reason codes reuse numbers that mean something else under 03.
                        // Under 03, "05" is an invalid due date, "06" an invalid bank code and
                        // "08" a missing payer name. Here the same three codes describe a
                        // write-off request for a title already written off, one not registered,
                        // and one in float. A search across all reason lists for "06" would find
                        // the 03 entry first and return the wrong text for a rejected write-off.
                        Codigo = "05",
                        Descricao = "Solicitação de baixa para título já baixado ou liquidado\t\t",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao = "Solicitação de baixa para título não registrado no sistema   ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                            new OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Solicitação de baixa para título em float                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    }
                }
            });

            // Occurrence 16 is the third and last entry with a reason list, and its status is
            // Rejeitado. Its reasons again overlap in code with those under 03. Some share both
            // code and text, such as "05", "14", "19", "26" and "AA". Others share only the code,
            // such as "20", "21", "22" and "37", so meaning depends on the parent.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "Instrução Rejeitada                                        ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo> {
                    new OcorrenciaBancariaMotivo
                    {
                        // This list is not sorted throughout: "99" comes last, after "DO". Lookups
                        // should therefore scan it linearly rather than use a binary search. For
                        // example, reason "20" here means the free field was not provided, while
                        // under 03 it means a non-numeric tax amount. Reason "99" here also
                        // differs from top-level occurrence "99", which is a fee entry.
                        Codigo = "04",
                        Descricao = "Data de vencimento não numérica ou inválida\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                              ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Registro em duplicidade                                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Campo livre não informado                                                                                        ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Título não registrado no sistema                                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Título baixado ou liquidado                                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Espécie de documento inválida                                                                                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Título tem instrução de cartório ativa                                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Título não tem instrução de carteira ativa                                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Existe instrução de não protestar, ativa para o título                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Valor de permanência (mora) não numérico                                                                         ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao = "Título Descontado – Instrução não permitida para a carteira                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa                    ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Título em cartório                                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Instrução recusada – Reprovado no Represamento para Análise                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Prazo de vencimento do título excede ao da contratação                                                           ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AA",
                        Descricao = "Serviço de cobrança inválido                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AE",
                        Descricao = "Título não possui abatimento                                                                                     ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AG",
                        Descricao = "Movimento não permitido – Título à vista ou contra apresentação                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AH",
                        Descricao = "Cancelamento de valores inválidos                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AI",
                        Descricao = "Nossa carteira inválida                                                                                          ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AK",
                        Descricao = "Título pertence a outro cliente                                                                                  ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AU",
                        Descricao = "Data da ocorrência inválida                                                                                      ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "AY",
                        Descricao = "Título deve estar em aberto e vencido para acatar protesto                                                       ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CB",
                        Descricao = "Título possui protesto efetivado/a efetivar hoje                                                                 ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CT",
                        Descricao = "Título já baixado                                                                                                ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "CW",
                        Descricao = "Título já transferido                                                                                            ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "DO",
                        Descricao = "Título em Prejuízo                                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    },
                    new OcorrenciaBancariaMotivo
                    {
                        Codigo = "99",
                        Descricao = "Ocorrência desconhecida na remessa                                                                               ",
                        StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                    }
                }
            });

            // Occurrence 19 confirms receipt of a protest order and assigns Confirmado. It defines
            // no reasons. The protest flow is split across 19, 20, 23 and 24, which are all
            // Confirmado, and 43, which is Cancelado. Only 08 records settlement at the notary's
            // office.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 20 confirms receipt of a stay order. Like 19, it assigns Confirmado, so a
            // return line reporting either the protest order or its stay yields the same
            // StatusTitulo value. Only the code and description tell them apart.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 22 reports a changed client reference number and assigns Confirmado.
            // There is no entry for 21, so a return line with 21 finds no match. Such a line falls
            // through to whatever the caller does when the lookup comes back empty.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = "Seu número alterado                                        ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 23 reports that the title was sent to the notary's office, yet it keeps
            // Confirmado rather than BaixaEmCartorio. Sending the title and settling it there are
            // separate codes with separate statuses. BaixaEmCartorio is reached only through 08.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = "Título enviado para cartório                               ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 24 confirms an order not to protest and assigns Confirmado. It is the
            // last Confirmado entry. Every top-level code after it maps to either NaoAlterar or
            // Cancelado.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Confirma recebimento de ordem de não protestar             ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Occurrence 28 is the first of six fee-related entries, with 40, 96, 97, 98 and 99,
            // and all six assign NaoAlterar. A return line carrying only a fee therefore resolves
            // to that value instead of a settlement or rejection status, even though it refers to
            // a title.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Occurrence 40 records an entry fee charged at settlement and uses NaoAlterar like
            // the other fee codes. It does not share the Baixado status of 06, 09 and 10. The
            // settlement event itself arrives under its own code, and this entry only reports the
            // fee.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "40",
                Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Occurrence 43, written off because the title was protested, is the only entry in the
            // table assigned Cancelado. Writing off through protest therefore yields a different
            // status value from the ordinary write-offs 06, 09 and 10 (Baixado) and from
            // settlement at the notary's office, 08 (BaixaEmCartorio).
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "43",
                Descricao = "Baixado por ter sido protestado                            ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            // Occurrences 96 through 99 report monthly fee totals for the previous month, split by
            // instructions, write-offs, entries and protest instructions. All four assign
            // NaoAlterar. The codes from 44 to 95 have no entries here.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "96",
                Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Occurrence 97 reports the previous month's fee on write-offs. It assigns NaoAlterar,
            // not Baixado, because it reports a charge rather than a write-off event.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "97",
                Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Occurrence 98 reports the previous month's fee on entries. It assigns NaoAlterar
            // like the other monthly fee codes.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "98",
                Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Occurrence 99 is the last entry added. Its description fills the full column width,
            // so it has no trailing padding. This top-level "99" is unrelated to reason "99" under
            // occurrence 16, which is one more case where a code's meaning depends on where it is
            // looked up.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "99",
                Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Returns the list built during this call. No reference is kept in the instance, so
            // the caller owns the result and can sort, filter or extend it without affecting any
            // other caller.
            return list;
        }

        /// <summary>
        /// Maps each document species code to its full name. This table and
        /// ObterSiglaEspeciesDeDocumentos use the same eight keys, so a code validated against one
        /// resolves in the other. Reading a missing key such as "06" through the indexer throws
        /// KeyNotFoundException, so callers handling codes from outside should use TryGetValue or
        /// ContainsKey.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair. A repeated key would throw
            // ArgumentException every time the method runs, not at build time. Keys jump from 05
            // to 08, then 12, then 99, and codes in the gaps are absent. Some names end in tab
            // characters and others in spaces, and that whitespace is part of the returned value.
            return new Dictionary<string, string>()
            {
                { "01",	            "Duplicata\t\t\t  " },
                { "02",	            "Nota Promissória    " },
                { "03",	            "Cheque              " },
                { "04",	            "Letra de Câmbio     " },
                { "05",	            "Recibo              " },
                { "08",	            "Apólice de Seguro   " },
                { "12",	            "Duplicata de Serviço" },
                { "99",	            "Outros              " }
            };
        }

        /// <summary>
        /// Maps the same species codes as ObterEspeciesDeDocumentos to short abbreviations. A new
        /// key added to one of the two tables without the other would break the rule that a code
        /// found in one table resolves in both.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // For example, "12" resolves to "Duplicata de Serviço" in the name table and to "DS"
            // here. Most abbreviations are two letters, but "99" maps to "DIV", which has three.
            // Any fixed-width field receiving these values must allow at least three characters.
            return new Dictionary<string, string>()
            {
                { "01",	            "DM" },
                { "02",	            "NP" },
                { "03",	            "CH" },
                { "04",	            "LC" },
                { "05",	            "RC" },
                { "08",	            "AP" },
                { "12",	            "DS" },
                { "99",	            "DIV" }
            };
        }
        /// <summary>
        /// Maps each remittance action code to its description. It builds a new dictionary on every
        /// call, like the other tables. Because the keys are strings, "1" and "01" are different
        /// keys, and only the zero-padded form is present.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The keys run 01, 02 and then 04 through 10; there is no "03". Reading "03" through
            // the indexer throws KeyNotFoundException. For example, "09" yields "Protestar" with
            // trailing padding. The first value ends in tab characters, while the others are
            // space-padded to the width of the longest, "Cancelamento de Abatimento".
            return new Dictionary<string, string>()
            {
                { "01",	            "Remessa\t\t\t\t\t" },
                { "02",	            "Pedido de Baixa           " },
                { "04",	            "Concessão de Abatimento   " },
                { "05",	            "Cancelamento de Abatimento" },
                { "06",	            "Alteração de Vencimento   " },
                { "07",	            "Alteração de Campo Livre  " },
                { "08",	            "Alteração de Seu Número   " },
                { "09",	            "Protestar                 " },
                { "10",	            "Pedido de Não Protestar   " }
            };
        }

        /// <summary>
        /// The constructor body is empty, so construction only runs the base class's parameterless
        /// constructor. No table is built or cached at this point; each table is produced only when
        /// its method is called.
        /// </summary>
        public TabelasDoBancoArbi()
        {
        }
    }
}
