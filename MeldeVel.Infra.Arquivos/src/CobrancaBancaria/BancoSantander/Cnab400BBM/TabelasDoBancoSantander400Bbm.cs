/*
 * Supplies bank-specific lookup tables for a CNAB 400 collection layout by overriding the
 * TabelasDoBanco members. OcorrenciaBancarias builds the occurrence codes that can appear in a
 * return file, and pairs each with a description and a boleto status stored as an int. Three
 * occurrences (03, 15 and 16) also carry nested reason lists with their own statuses. The other
 * three members return string-keyed dictionaries: document species names, their abbreviations, and
 * the remittance action codes. Every member builds a fresh collection on each call and keeps no
 * state in fields, so the members can be called in any order.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM
{
    /// <summary>
    /// The class has no fields and no constructor logic. All of its content is literal data rebuilt
    /// inside the overriding members. A caller that edits a returned list or dictionary changes
    /// only its own copy, not what the next call returns.
    /// </summary>
    public class TabelasDoBancoSantander400Bbm : TabelasDoBanco
    {
        /// <summary>
        /// Returns 25 top-level occurrences. Their statuses split into 7 Confirmado, 3 Baixado, 3
        /// Rejeitado and 12 NaoAlterar. Only the three Rejeitado occurrences (03, 15, 16) set
        /// Motivos; the other entries leave that property at whatever default OcorrenciaBancaria
        /// gives it. A status is decided per code, not per wording: 06 (Liquidação Normal) maps to
        /// Baixado, but 10 (Baixa por ter sido liquidado) maps to NaoAlterar.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Entries are listed in ascending order of their two-character code. The list is held
            // in a local and returned unchanged, so the order written here is the order a caller
            // enumerates. Adding an occurrence means adding an object initializer with Codigo,
            // Descricao and StatusTitulo. Motivos is added only when the code needs reason
            // details.
            var retornoDeOcorrenciaBancarias = new List<OcorrenciaBancaria>
            {
                new()
                {
                    // Codes are strings, so the leading zero is part of the value and "01" is not
                    // the same string as "1". The descriptions keep trailing spaces as written.
                    // Any exact text comparison against Descricao has to include that padding, or
                    // trim both sides. StatusTitulo stores the enum through the To<int> extension
                    // rather than as the enum type itself.
                    Codigo = "01",
                    Descricao = "Confirma Entrada Título na CIP                             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "02",
                    Descricao = "Entrada Confirmada                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "03",
                    Descricao = "Entrada Rejeitada                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new()
                        {
                            // Reason codes are scoped to their parent occurrence, not global. "20"
                            // here means a non-numeric IOF value, while "20" under occurrence 16
                            // means the free field was not filled in. To read a reason correctly,
                            // first select the occurrence (03), then look up the reason code
                            // inside its Motivos. Reason codes mix digits and letters ("03", "AA",
                            // "G1"), so they must be handled as text. Every reason in this list
                            // maps to Rejeitado, the same as its parent.
                            Codigo = "03",
                            Descricao =
                                "CEP inválido – Não temos cobrador – Cobrador não Localizado                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "04",
                            Descricao =
                                "Sigla do Estado inválida                                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "05",
                            Descricao =
                                "Data de Vencimento inválida ou fora do prazo mínimo                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "06",
                            Descricao =
                                "Código do Banco inválido                                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "08",
                            Descricao =
                                "Nome do sacado não informado                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "10",
                            Descricao =
                                "Logradouro não informado                                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "14",
                            Descricao =
                                "Registro em duplicidade                                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "19",
                            Descricao =
                                "Data de desconto inválida ou maior que a data de vencimento                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "20",
                            Descricao =
                                "Valor de IOF não numérico                                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "21",
                            Descricao =
                                "Movimento para título não cadastrado no sistema                                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "22",
                            Descricao =
                                "Valor de desconto + abatimento maior que o valor do título                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "25",
                            Descricao =
                                "CNPJ ou CPF do sacado inválido (aceito com restrições)                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "26",
                            Descricao =
                                "Espécie de documento inválida                                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "27",
                            Descricao =
                                "Data de emissão do título inválida                                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "28",
                            Descricao =
                                "Seu número não informado                                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "29",
                            Descricao =
                                "CEP é igual a espaço ou zeros; ou não numérico                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "30",
                            Descricao =
                                "Valor do título não numérico ou inválido                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "36",
                            Descricao =
                                "Valor de permanência (mora) não numérico                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "37",
                            Descricao =
                                "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "38",
                            Descricao =
                                "Valor de desconto/abatimento não numérico ou inválido                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "39",
                            Descricao =
                                "Valor de abatimento não numérico                                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "42",
                            Descricao =
                                "Título já existente em nossos registros. Nosso número não aceito                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "43",
                            Descricao =
                                "Título enviado em duplicidade nesse movimento                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "44",
                            Descricao =
                                "Título zerado ou em branco; ou não numérico na remessa                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "46",
                            Descricao =
                                "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "51",
                            Descricao =
                                "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "52",
                            Descricao =
                                "Sacador/Avalista não informado                                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "53",
                            Descricao =
                                "Prazo de vencimento do título excede ao da contratação                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "54",
                            Descricao =
                                "Banco informado não é nosso correspondente 140-142                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "55",
                            Descricao =
                                "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "56",
                            Descricao =
                                "Nosso número no correspondente não foi informado                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "57",
                            Descricao =
                                "Remessa contendo duas instruções incompatíveis – não protestar e dias de                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "pr",
                            Descricao =
                                "testo ou prazo para protesto inválido.                                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "58",
                            Descricao =
                                "Entradas Rejeitadas – Reprovado no Represamento para Análise                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "60",
                            Descricao =
                                "CNPJ/CPF do sacado inválido – título recusado                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "87",
                            Descricao =
                                "Excede Prazo máximo entre emissão e vencimento                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AA",
                            Descricao =
                                "Serviço de cobrança inválido                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AB",
                            Descricao =
                                "Serviço de 0 ou 5 e banco cobrador <> zeros                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AE",
                            Descricao =
                                "Título não possui abatimento                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AG",
                            Descricao =
                                "Movto não permitido para título À Vista/Contra Apresentação                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AH",
                            Descricao =
                                "Cancelamento de Valores Inválidos                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AI",
                            Descricao =
                                "Nossa carteira inválida                                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AJ",
                            Descricao =
                                "Modalidade com bancos correspondentes inválida                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AK",
                            Descricao =
                                "Título pertence a outro cliente                                                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AL",
                            Descricao =
                                "Sacado impedido de entrar nesta cobrança                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AT",
                            Descricao =
                                "Valor Pago Inválido                                                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AU",
                            Descricao =
                                "Data da ocorrência inválida                                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AV",
                            Descricao =
                                "Valor da tarifa de cobrança inválida                                                                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AX",
                            Descricao =
                                "Título em pagamento parcial                                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AY",
                            Descricao =
                                "Título em Aberto e Vencido para acatar protestol                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BA",
                            Descricao =
                                "Banco Correspondente Recebedor não é o Cobrador Atual                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BB",
                            Descricao =
                                "Título deve estar em cartório para baixar                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BC",
                            Descricao =
                                "Análise gerencial-sacado inválido p/operação crédito                                                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BD",
                            Descricao =
                                "Análise gerencial-sacado inadimplente                                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BE",
                            Descricao =
                                "Análise gerencial-sacado difere do exigido                                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BF",
                            Descricao =
                                "Análise gerencial-vencto excede vencto da operação de crédito                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BG",
                            Descricao =
                                "Análise gerencial-sacado com baixa liquidez                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "BH",
                            Descricao =
                                "Análise gerencial-sacado excede concentração                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CC",
                            Descricao =
                                "Valor de iof incompatível com a espécie documento                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CD",
                            Descricao =
                                "Efetivação de protesto sem agenda válida                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CE",
                            Descricao =
                                "Título não aceito - pessoa física                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CF",
                            Descricao =
                                "Excede prazo máximo da entrada ao vencimento                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CG",
                            Descricao =
                                "Título não aceito – por análise gerencial                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CH",
                            Descricao =
                                "Título em espera – em análise pelo banco                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CJ",
                            Descricao =
                                "Análise gerencial-vencto do titulo abaixo przcurto                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CK",
                            Descricao =
                                "Análise gerencial-vencto do titulo abaixo przlongo                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CS",
                            Descricao =
                                "Título rejeitado pela checagem de duplicatas                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DA",
                            Descricao =
                                "Análise gerencial – Entrada de Título Descontado com limite cancelado                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DB",
                            Descricao =
                                "Análise gerencial – Entrada de Título Descontado com limite vencido                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DC",
                            Descricao =
                                "Análise gerencial - cedente com limite cancelado                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DD",
                            Descricao =
                                "Análise gerencial – cedente é sacado e teve seu limite cancelado                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DE",
                            Descricao =
                                "Análise gerencial - apontamento no Serasa                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DG",
                            Descricao =
                                "Endereço sacador/avalista não informado                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DH",
                            Descricao =
                                "Cep do sacador/avalista não informado                                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DI",
                            Descricao =
                                "Cidade do sacador/avalista não informado                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DJ",
                            Descricao =
                                "Estado do sacador/avalista inválido ou n informado                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DM",
                            Descricao =
                                "Cliente sem Código de Flash cadastrado no cobrador                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DN",
                            Descricao =
                                "Título Descontado com Prazo ZERO – Recusado                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DP",
                            Descricao =
                                "Data de Referência menor que a Data de Emissão do Título                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DT",
                            Descricao =
                                "Nosso Número do Correspondente não deve ser informado                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "EB",
                            Descricao =
                                "HSBC não aceita endereço de sacado com mais de 38 caracteres                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "G1",
                            Descricao =
                                "Endereço do sacador incompleto ( lei 12.039)                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "G2",
                            Descricao =
                                "Sacador impedido de movimentar                                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "G3",
                            Descricao =
                                "Concentração de cep não permitida                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "G4",
                            Descricao =
                                "Valor do título não permitido                                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HA",
                            Descricao =
                                "Serviço e Modalidade Incompatíveis                                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HB",
                            Descricao =
                                "Inconsistências entre Registros Título e Sacador                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HC",
                            Descricao =
                                "Ocorrência não disponível                                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HD",
                            Descricao =
                                "Título com Aceite                                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HF",
                            Descricao =
                                "Baixa Liquidez do Sacado                                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HG",
                            Descricao =
                                "Sacado Informou que não paga Boletos                                                                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HH",
                            Descricao =
                                "Sacado não confirmou a Nota Fiscal                                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HI",
                            Descricao =
                                "Checagem Prévia não Efetuada                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HJ",
                            Descricao =
                                "Sacado desconhece compra e Nota Fiscal                                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HK",
                            Descricao =
                                "Compra e Nota Fiscal canceladas pelo sacado                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HL",
                            Descricao =
                                "Concentração além do permitido pela área de Crédito                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HM",
                            Descricao =
                                "Vencimento acima do permitido pelo área de Crédito                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "HN",
                            Descricao =
                                "Excede o prazo limite da operação                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "IX",
                            Descricao =
                                "Título de Cartão de Crédito não aceita instruções                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JB",
                            Descricao =
                                "Título de Cartão de Crédito inválido para o Produto                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JC",
                            Descricao =
                                "Produto somente para Cartão de Crédito                                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JH",
                            Descricao =
                                "CB Direta com operação de Desconto Automático                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JI",
                            Descricao =
                                "Espécie de Documento incompatível para produto de Cartão de Crédito                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new()
                {
                    Codigo = "05",
                    Descricao = "Campo Livre Alterado                                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "06",
                    Descricao = "Liquidação Normal                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "08",
                    Descricao = "Liquidação em Cartório                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "09",
                    Descricao = "Baixa Automática                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "10",
                    Descricao = "Baixa por ter sido liquidado                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "12",
                    Descricao = "Confirma Abatimento                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "13",
                    Descricao = "Abatimento Cancelado                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "14",
                    Descricao = "Vencimento Alterado                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "15",
                    Descricao = "Baixa Rejeitada                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new()
                        {
                            // The status of a reason can differ from its parent's. Occurrence 15
                            // is Rejeitado, but reason 05 (baixa requested for a title already
                            // written off or settled) carries NaoAlterar. Reasons 06 and 08 stay
                            // Rejeitado. Code that applies a status should therefore use the
                            // reason's StatusTitulo when a matching reason is found, not just the
                            // occurrence's.
                            Codigo = "05",
                            Descricao =
                                "Solicitação de baixa para título já baixado ou liquidado                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                        },
                        new()
                        {
                            Codigo = "06",
                            Descricao =
                                "Solicitação de baixa para título não registrado no sistema                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "08",
                            Descricao =
                                "Solicitação de baixa para título em float                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new()
                {
                    Codigo = "16",
                    Descricao = "Instrução Rejeitada                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new()
                        {
                            // Occurrence 16 reuses several reason codes and texts from occurrence
                            // 03. Examples are 05, 14, 19, 26 and 36, with the same descriptions.
                            // Other shared codes have different texts: 21 reads "Título não
                            // registrado no sistema" here but refers to a movement for an
                            // unregistered title under 03. All reasons in this list carry
                            // Rejeitado.
                            Codigo = "04",
                            Descricao =
                                "Data de vencimento não numérica ou inválida                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "05",
                            Descricao =
                                "Data de Vencimento inválida ou fora do prazo mínimo                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "14",
                            Descricao =
                                "Registro em duplicidade                                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "19",
                            Descricao =
                                "Data de desconto inválida ou maior que a data de vencimento                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "20",
                            Descricao =
                                "Campo livre não informado                                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "21",
                            Descricao =
                                "Título não registrado no sistema                                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "22",
                            Descricao =
                                "Título baixado ou liquidado                                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "26",
                            Descricao =
                                "Espécie de documento inválida                                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "27",
                            Descricao =
                                "Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "28",
                            Descricao =
                                "Título tem instrução de cartório ativa                                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "29",
                            Descricao =
                                "Título não tem instrução de carteira ativa                                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "30",
                            Descricao =
                                "Existe instrução de não protestar, ativa para o título                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "36",
                            Descricao =
                                "Valor de permanência (mora) não numérico                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "37",
                            Descricao =
                                "Título Descontado – Instrução não permitida para a carteira                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "38",
                            Descricao =
                                "Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "39",
                            Descricao =
                                "Título em cartório                                                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "40",
                            Descricao =
                                "Instrução recusada – Reprovado no Represamento para Análise                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "44",
                            Descricao =
                                "Título zerado ou em branco; ou não numérico na remessa                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "51",
                            Descricao =
                                "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "53",
                            Descricao =
                                "Prazo de vencimento do título excede ao da contratação                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "57",
                            Descricao =
                                "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido.   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AA",
                            Descricao =
                                "Serviço de cobrança inválido                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AE",
                            Descricao =
                                "Título não possui abatimento                                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AG",
                            Descricao =
                                "Movimento não permitido – Título à vista ou contra apresentação                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AH",
                            Descricao =
                                "Cancelamento de valores inválidos                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AI",
                            Descricao =
                                "Nossa carteira inválida                                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AK",
                            Descricao =
                                "Título pertence a outro cliente                                                                                      ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AU",
                            Descricao =
                                "Data da ocorrência inválida                                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "AY",
                            Descricao =
                                "Título deve estar em aberto e vencido para acatar protesto                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CB",
                            Descricao =
                                "Título possui protesto efetivado/a efetivar hoje                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CT",
                            Descricao =
                                "Título já baixado                                                                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "CW",
                            Descricao =
                                "Título já transferido                                                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "DO",
                            Descricao =
                                "Título em Prejuízo                                                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JK",
                            Descricao =
                                "Produto não permite alteração de valor de título                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JQ",
                            Descricao =
                                "Título em Correspondente – Não alterar Valor                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JS",
                            Descricao =
                                "Título possui Descontos/Abto/Mora/Multa                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "JT",
                            Descricao =
                                "Título possui Agenda de Protesto/Devolução                                                                           ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new()
                        {
                            Codigo = "99",
                            Descricao =
                                "Ocorrência desconhecida na remessa\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new()
                {
                    Codigo = "19",
                    Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "20",
                    Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "22",
                    Descricao = "Seu número alterado                                        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "23",
                    Descricao = "Título enviado para cartório                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "24",
                    Descricao = "Confirma recebimento de ordem de não protestar             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "28",
                    Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "40",
                    Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "43",
                    Descricao = "Baixado por ter sido protestado                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "96",
                    Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "97",
                    Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "98",
                    Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "99",
                    Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            };
            // A new list is allocated on every call. Callers that look up codes many times may
            // want to hold on to one result instead of calling this repeatedly. Holding one result
            // is equivalent, since nothing in the method varies between calls.
            return retornoDeOcorrenciaBancarias;
        }

        /// <summary>
        /// Maps species codes to names. Keys must match exactly, including the leading zero. With
        /// the dictionary indexer, a missing key such as "03" throws KeyNotFoundException, while
        /// TryGetValue returns false. The values carry trailing spaces of different lengths. The
        /// key set ("01", "02", "05", "12", "99") is the same as in ObterSiglaEspeciesDeDocumentos,
        /// so one code resolves in both: "12" gives "Duplicata de Servico" here and "DS" there.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos() =>
            new()
            {
                ["01"] = "Duplicata                 ",
                ["02"] = "Nota Promissória            ",
                ["05"] = "Recibo                        ",
                ["12"] = "Duplicata de Servico            ",
                ["99"] = "Outros                            "
            };

        /// <summary>
        /// Shares its keys with ObterEspeciesDeDocumentos, so adding a species means adding the
        /// same key to both dictionaries to keep the two lookups aligned. The abbreviations carry
        /// no padding. Most are two letters, but "99" maps to the three-letter "OUT", so code must
        /// not assume a fixed abbreviation width.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() =>
            new()
            {
                ["01"] = "DP",
                ["02"] = "NP",
                ["05"] = "RC",
                ["12"] = "DS",
                ["99"] = "OUT"
            };

        /// <summary>
        /// Maps remittance action codes to uppercase labels. Each label starts with a space and is
        /// right-padded. The keys are not contiguous: "01", "02", then "04" through "09", then
        /// "18", "47", "48" and "49". A lookup for "03" or "10" finds nothing, so callers should
        /// use TryGetValue or check the key first.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa() =>
            new()
            {
                ["01"] = " ENTRADA DE TÍTULO                                    ",
                ["02"] = " BAIXA DE TÍTULO                                      ",
                ["04"] = " CONCESSÃO DE ABATIMENTO                              ",
                ["05"] = " CANCELAMENTO ABATIMENTO                              ",
                ["06"] = " ALTERAÇÃO DE VENCIMENTO                              ",
                ["07"] = " ALT. NÚMERO CONTROLE DO PARTICIPANTE                 ",
                ["08"] = " ALTERAÇÃO DO SEU NÚMERO                              ",
                ["09"] = " PROTESTAR                                            ",
                ["18"] = " SUSTAR PROTESTO (APÓS INÍCIO DO CICLO DE PROTESTO)   ",
                ["47"] = " ALTERAÇÃO DO VALOR NOMINAL DO BOLETO                 ",
                ["48"] = " ALTERAÇÃO DO VALOR MÍNIMO/PERCENTUAL                 ",
                ["49"] = " ALTERAÇÃO DO VALOR MÁXIMO/PERCENTUAL                 "
            };
    }
}
