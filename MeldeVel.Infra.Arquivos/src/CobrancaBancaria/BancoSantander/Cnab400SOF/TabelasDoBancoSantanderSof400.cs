/*
 * Provides the fixed code tables that one bank's 400-column slip layout needs. These are the
 * return occurrence codes, each with the slip status it applies and, for rejections, a nested list
 * of motives, plus dictionaries for document-type names, printed document-type abbreviations and
 * remittance instruction descriptions. Every method overrides a member of TabelasDoBanco, so a
 * caller holding the base type gets these tables. Each call builds new collections from literals,
 * with no shared state and no required order between calls. Resolving a returned code means
 * finding its occurrence by the two-character Codigo and then, if a motive code is present,
 * searching only that occurrence's Motivos.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using static MeldeVel.Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum;
using Ocorrencias = MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF
{
    /// <summary>
    /// Lookup tables for this bank's 400-column slip layout. Every code is a two-character string,
    /// so a value read from the file must keep its leading zero ("05", not "5") to be found. Each
    /// method builds its collections fresh on every call, so a caller that changes a returned list
    /// or dictionary affects only its own copy.
    /// </summary>
    public class TabelasDoBancoSantanderSof400 : TabelasDoBanco
    {

        /// <summary>
        /// Returns every return occurrence code this layout knows, each mapped to the slip status
        /// to apply. StatusTitulo holds the enum as an int through To&lt;int&gt;(), so the enum's
        /// numeric values must stay stable for stored statuses to keep their meaning.
        /// </summary>
        public override List<Ocorrencias.OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is built on each call. Nothing here caches it, so a caller doing repeated
            // lookups may want to keep its own copy.
            List<Ocorrencias.OcorrenciaBancaria> ocorrencias = new List<Ocorrencias.OcorrenciaBancaria>();

            // Descriptions are padded with spaces to a common width. Any comparison against them
            // must trim first or use the same padding.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "01",
                Descricao = "Confirma Entrada Título na CIP                             ",
                StatusTitulo = Confirmado.To<int>()
            });

            // Codes "01" and "02" both resolve to Confirmado. Once the status is applied, a caller
            // cannot tell a confirmation of entry into the CIP from a plain entry confirmation;
            // only Codigo or Descricao keeps that difference. Neither entry assigns Motivos, so
            // any motive lookup under them must handle whatever default OcorrenciaBancaria gives
            // that property. The same holds for every occurrence in this list except "03", "15"
            // and "16", the only ones built with a Motivos list.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                         ",
                StatusTitulo = Confirmado.To<int>()
            });

            // Only the rejection codes carry Motivos. Motive codes reuse the same two-character
            // space as the occurrence codes and repeat across parents with different text, so a
            // motive must always be looked up inside its parent occurrence, never in a flat table.
            // For example, "05" here is an invalid due date, while under "15" it is a write-off
            // request for a slip already settled.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                          ",
                StatusTitulo = Rejeitado.To<int>(),
                Motivos = new List<Ocorrencias.OcorrenciaBancariaMotivo>
                {
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       // Every motive under an entry rejection keeps the parent's Rejeitado
                       // status, so for this code the motive changes only the reason shown, not
                       // the status.
                       Codigo = "03",
                       Descricao = "CEP inválido – Não temos cobrador – Cobrador não Localizado                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "04",
                       Descricao = "Sigla do Estado inválida                                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "05",
                       Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "06",
                       Descricao = "Código do Banco inválido                                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "08",
                       Descricao = "Nome do sacado não informado                                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "10",
                       Descricao = "Logradouro não informado                                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "14",
                       Descricao = "Registro em duplicidade                                                                                              ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "19",
                       Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "20",
                       Descricao = "Valor de IOF não numérico                                                                                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "21",
                       Descricao = "Movimento para título não cadastrado no sistema                                                                      ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "22",
                       Descricao = "Valor de desconto + abatimento maior que o valor do título                                                           ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "25",
                       Descricao = "CNPJ ou CPF do sacado inválido (aceito com restrições)                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "26",
                       Descricao = "Espécie de documento inválida                                                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "27",
                       Descricao = "Data de emissão do título inválida                                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "28",
                       Descricao = "Seu número não informado                                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "29",
                       Descricao = "CEP é igual a espaço ou zeros; ou não numérico                                                                       ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "30",
                       Descricao = "Valor do título não numérico ou inválido                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "36",
                       Descricao = "Valor de permanência (mora) não numérico                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "37",
                       Descricao = "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "38",
                       Descricao = "Valor de desconto/abatimento não numérico ou inválido                                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "39",
                       Descricao = "Valor de abatimento não numérico                                                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "42",
                       Descricao = "Título já existente em nossos registros. Nosso número não aceito                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "43",
                       Descricao = "Título enviado em duplicidade nesse movimento                                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "44",
                       Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "46",
                       Descricao = "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "51",
                       Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "52",
                       Descricao = "Sacador/Avalista não informado                                                                                       ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "53",
                       Descricao = "Prazo de vencimento do título excede ao da contratação                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "54",
                       Descricao = "Banco informado não é nosso correspondente 140-142                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "55",
                       Descricao = "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "56",
                       Descricao = "Nosso número no correspondente não foi informado                                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "57",
                       Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "pr",
                       Descricao = "testo ou prazo para protesto inválido.                                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "58",
                       Descricao = "Entradas Rejeitadas – Reprovado no Represamento para Análise                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "60",
                       Descricao = "CNPJ/CPF do sacado inválido – título recusado                                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "87",
                       Descricao = "Excede Prazo máximo entre emissão e vencimento                                                                       ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AA",
                       Descricao = "Serviço de cobrança inválido                                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AB",
                       Descricao = "Serviço de 0 ou 5 e banco cobrador <> zeros                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AE",
                       Descricao = "Título não possui abatimento                                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AG",
                       Descricao = "Movto não permitido para título À Vista/Contra Apresentação                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AH",
                       Descricao = "Cancelamento de Valores Inválidos                                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AI",
                       Descricao = "Nossa carteira inválida                                                                                              ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AJ",
                       Descricao = "Modalidade com bancos correspondentes inválida                                                                       ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AK",
                       Descricao = "Título pertence a outro cliente                                                                                      ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AL",
                       Descricao = "Sacado impedido de entrar nesta cobrança                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AT",
                       Descricao = "Valor Pago Inválido                                                                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AU",
                       Descricao = "Data da ocorrência inválida                                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AV",
                       Descricao = "Valor da tarifa de cobrança inválida                                                                                 ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AX",
                       Descricao = "Título em pagamento parcial                                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "AY",
                       Descricao = "Título em Aberto e Vencido para acatar protestol                                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BA",
                       Descricao = "Banco Correspondente Recebedor não é o Cobrador Atual                                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BB",
                       Descricao = "Título deve estar em cartório para baixar                                                                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BC",
                       Descricao = "Análise gerencial-sacado inválido p/operação crédito                                                                 ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BD",
                       Descricao = "Análise gerencial-sacado inadimplente                                                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BE",
                       Descricao = "Análise gerencial-sacado difere do exigido                                                                           ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BF",
                       Descricao = "Análise gerencial-vencto excede vencto da operação de crédito                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BG",
                       Descricao = "Análise gerencial-sacado com baixa liquidez                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "BH",
                       Descricao = "Análise gerencial-sacado excede concentração                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CC",
                       Descricao = "Valor de iof incompatível com a espécie documento                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CD",
                       Descricao = "Efetivação de protesto sem agenda válida                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CE",
                       Descricao = "Título não aceito - pessoa física                                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CF",
                       Descricao = "Excede prazo máximo da entrada ao vencimento                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CG",
                       Descricao = "Título não aceito – por análise gerencial                                                                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CH",
                       Descricao = "Título em espera – em análise pelo banco                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CJ",
                       Descricao = "Análise gerencial-vencto do titulo abaixo przcurto                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CK",
                       Descricao = "Análise gerencial-vencto do titulo abaixo przlongo                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "CS",
                       Descricao = "Título rejeitado pela checagem de duplicatas                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DA",
                       Descricao = "Análise gerencial – Entrada de Título Descontado com limite cancelado                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DB",
                       Descricao = "Análise gerencial – Entrada de Título Descontado com limite vencido                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DC",
                       Descricao = "Análise gerencial - cedente com limite cancelado                                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DD",
                       Descricao = "Análise gerencial – cedente é sacado e teve seu limite cancelado                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DE",
                       Descricao = "Análise gerencial - apontamento no Serasa                                                                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DG",
                       Descricao = "Endereço sacador/avalista não informado                                                                              ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DH",
                       Descricao = "Cep do sacador/avalista não informado                                                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DI",
                       Descricao = "Cidade do sacador/avalista não informado                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DJ",
                       Descricao = "Estado do sacador/avalista inválido ou n informado                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DM",
                       Descricao = "Cliente sem Código de Flash cadastrado no cobrador                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DN",
                       Descricao = "Título Descontado com Prazo ZERO – Recusado                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DP",
                       Descricao = "Data de Referência menor que a Data de Emissão do Título                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "DT",
                       Descricao = "Nosso Número do Correspondente não deve ser informado                                                                ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "EB",
                       Descricao = "HSBC não aceita endereço de sacado com mais de 38 caracteres                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "G1",
                       Descricao = "Endereço do sacador incompleto ( lei 12.039)                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "G2",
                       Descricao = "Sacador impedido de movimentar                                                                                       ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "G3",
                       Descricao = "Concentração de cep não permitida                                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "G4",
                       Descricao = "Valor do título não permitido                                                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HA",
                       Descricao = "Serviço e Modalidade Incompatíveis                                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HB",
                       Descricao = "Inconsistências entre Registros Título e Sacador                                                                     ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HC",
                       Descricao = "Ocorrência não disponível                                                                                            ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HD",
                       Descricao = "Título com Aceite                                                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HF",
                       Descricao = "Baixa Liquidez do Sacado                                                                                             ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HG",
                       Descricao = "Sacado Informou que não paga Boletos                                                                                 ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HH",
                       Descricao = "Sacado não confirmou a Nota Fiscal                                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HI",
                       Descricao = "Checagem Prévia não Efetuada                                                                                         ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HJ",
                       Descricao = "Sacado desconhece compra e Nota Fiscal                                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HK",
                       Descricao = "Compra e Nota Fiscal canceladas pelo sacado                                                                          ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HL",
                       Descricao = "Concentração além do permitido pela área de Crédito                                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HM",
                       Descricao = "Vencimento acima do permitido pelo área de Crédito                                                                   ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "HN",
                       Descricao = "Excede o prazo limite da operação                                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "IX",
                       Descricao = "Título de Cartão de Crédito não aceita instruções                                                                    ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "JB",
                       Descricao = "Título de Cartão de Crédito inválido para o Produto                                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "JC",
                       Descricao = "Produto somente para Cartão de Crédito                                                                               ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "JH",
                       Descricao = "CB Direta com operação de Desconto Automático                                                                        ",
                       StatusTitulo = Rejeitado.To<int>()
                   },
                   new Ocorrencias.OcorrenciaBancariaMotivo
                   {
                       Codigo = "JI",
                       Descricao = "Espécie de Documento incompatível para produto de Cartão de Crédito                                                  ",
                       StatusTitulo = Rejeitado.To<int>()
                   }
            }
            });

            // NaoAlterar marks occurrences that report an event without moving the slip to a new
            // status. Changing one of these to a real status would start overwriting the slip's
            // current state whenever the bank sends that notice.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "Campo Livre Alterado                                       ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // Settlement codes 06, 08 and 09 move the slip to Baixado.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal                                          ",
                StatusTitulo = Baixado.To<int>()
            });

            // Settlement at the notary gets the same Baixado status as normal settlement under
            // "06", so the status alone does not record where the slip was paid. The list has no
            // entry for "07", nor for "04", "11", "17", "18", "21" and the other gaps between the
            // listed codes. Looking up one of those finds nothing in this table, and the caller
            // has to decide what to do with an unmatched code. Adding such a code means choosing
            // its StatusTitulo with care, since only "06", "08" and "09" set Baixado here.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "Liquidação em Cartório                                     ",
                StatusTitulo = Baixado.To<int>()
            });

            // Automatic write-off also maps to Baixado, although its description names no payment.
            // The status therefore marks the slip as closed both when it was paid ("06", "08") and
            // when the bank wrote it off on its own ("09"). A caller that must tell paid slips
            // from unpaid ones has to keep the occurrence code as well. Within this table these
            // three codes are the only way a slip reaches Baixado: the write-off notices "10" and
            // "43" use NaoAlterar, and the motive "05" under "15" also leaves the status as it is.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa Automática                                           ",
                StatusTitulo = Baixado.To<int>()
            });

            // Code 10 reports a write-off that follows a settlement. The slip should already be
            // Baixado from the settlement notice, so this code leaves the status as it is.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa por ter sido liquidado                               ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // Unlike the NaoAlterar notices, confirming a rebate sets Confirmado, so applying this
            // code writes Confirmado over whatever status the slip had when the notice arrived.
            // The matching remittance instruction is "04" in ObterAcoesDaRemessa (Concessão de
            // abatimento), which shows that request and answer use different numbers. Code "04"
            // has no entry in this list, and "12" in the remittance table means an automatic
            // transfer of ownership. Each code must therefore be looked up in the table for the
            // direction of the file it came from.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Confirma Abatimento                                        ",
                StatusTitulo = Confirmado.To<int>()
            });

            // Cancelling a rebate maps to Confirmado, just like granting one under "12". The
            // status therefore says only that the bank acted on a rebate request, not whether a
            // rebate is now in force; that is known only from which of the two codes was applied
            // last. The request behind this answer is remittance instruction "05" (Cancelamento de
            // abatimento), while "05" in this list is the unrelated Campo Livre Alterado notice
            // with NaoAlterar. Neither "12" nor "13" carries motives.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                       ",
                StatusTitulo = Confirmado.To<int>()
            });

            // A changed due date is reported without touching the status, and the new date itself
            // is not held in this table. Here is a worked case of the shared code space. Looking
            // up "14" in the top-level list gives Vencimento Alterado with NaoAlterar. Looking up
            // "14" in the Motivos of "03" or "16" gives Registro em duplicidade with Rejeitado. A
            // search over all motives that skipped matching the parent first would report a
            // duplicate record for what is only a date change, and would mark the slip Rejeitado.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                        ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // A rejected write-off normally marks the slip Rejeitado, but one motive below
            // overrides that. The status therefore has to be taken from the matching motive when
            // one is present, and from the parent only when no motive matches.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Baixa Rejeitada                                            ",
                StatusTitulo = Rejeitado.To<int>(),
                Motivos = new List<Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        // A write-off asked for a slip already written off or settled leaves the
                        // status unchanged. Marking it Rejeitado would undo a settlement that was
                        // already recorded.
                        Codigo = "05",
                        Descricao = "Solicitação de baixa para título já baixado ou liquidado                                                             ",
                        StatusTitulo = NaoAlterar.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "06",
                        Descricao = "Solicitação de baixa para título não registrado no sistema                                                           ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "08",
                        Descricao = "Solicitação de baixa para título em float                                                                            ",
                        StatusTitulo = Rejeitado.To<int>()
                    }
                }
            });

            // Instruction rejections use their own motive list. Several codes match the
            // entry-rejection list, but the text differs (for example "20" and "21"), so the two
            // lists must not be merged.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "Instrução Rejeitada                                        ",
                StatusTitulo = Rejeitado.To<int>(),
                Motivos = new List<Ocorrencias.OcorrenciaBancariaMotivo>
                {
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        // All motives under this code keep Rejeitado, the same status as the
                        // parent.
                        Codigo = "04",
                        Descricao = "Data de vencimento não numérica ou inválida                                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "05",
                        Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                                  ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "14",
                        Descricao = "Registro em duplicidade                                                                                              ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "19",
                        Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "20",
                        Descricao = "Campo livre não informado                                                                                            ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "21",
                        Descricao = "Título não registrado no sistema                                                                                     ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "22",
                        Descricao = "Título baixado ou liquidado                                                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "26",
                        Descricao = "Espécie de documento inválida                                                                                        ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "27",
                        Descricao = "Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                         ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "28",
                        Descricao = "Título tem instrução de cartório ativa                                                                               ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "29",
                        Descricao = "Título não tem instrução de carteira ativa                                                                           ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "30",
                        Descricao = "Existe instrução de não protestar, ativa para o título                                                               ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "36",
                        Descricao = "Valor de permanência (mora) não numérico                                                                             ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "37",
                        Descricao = "Título Descontado – Instrução não permitida para a carteira                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "38",
                        Descricao = "Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa                        ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "39",
                        Descricao = "Título em cartório                                                                                                   ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "40",
                        Descricao = "Instrução recusada – Reprovado no Represamento para Análise                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "44",
                        Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                               ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "51",
                        Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                   ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "53",
                        Descricao = "Prazo de vencimento do título excede ao da contratação                                                               ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "57",
                        Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido.   ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AA",
                        Descricao = "Serviço de cobrança inválido                                                                                         ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AE",
                        Descricao = "Título não possui abatimento                                                                                         ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AG",
                        Descricao = "Movimento não permitido – Título à vista ou contra apresentação                                                      ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AH",
                        Descricao = "Cancelamento de valores inválidos                                                                                    ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AI",
                        Descricao = "Nossa carteira inválida                                                                                              ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AK",
                        Descricao = "Título pertence a outro cliente                                                                                      ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AU",
                        Descricao = "Data da ocorrência inválida                                                                                          ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "AY",
                        Descricao = "Título deve estar em aberto e vencido para acatar protesto                                                           ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "CB",
                        Descricao = "Título possui protesto efetivado/a efetivar hoje                                                                     ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "CT",
                        Descricao = "Título já baixado                                                                                                    ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "CW",
                        Descricao = "Título já transferido                                                                                                ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "DO",
                        Descricao = "Título em Prejuízo                                                                                                   ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "JK",
                        Descricao = "Produto não permite alteração de valor de título                                                                     ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "JQ",
                        Descricao = "Título em Correspondente – Não alterar Valor                                                                         ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "JS",
                        Descricao = "Título possui Descontos/Abto/Mora/Multa                                                                              ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "JT",
                        Descricao = "Título possui Agenda de Protesto/Devolução                                                                           ",
                        StatusTitulo = Rejeitado.To<int>()
                    },
                    new Ocorrencias.OcorrenciaBancariaMotivo
                    {
                        Codigo = "99",
                        Descricao = "Ocorrência desconhecida na remessa\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                        StatusTitulo = Rejeitado.To<int>()
                    }
                }
            });

            // Protest and stop-order receipts, and the order not to protest (code 24), count as
            // Confirmado.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                StatusTitulo = Confirmado.To<int>()
            });

            // Confirming a stop-order request gives Confirmado, the same status as confirming the
            // protest order under "19". On the remittance side, a stop order is requested with
            // instruction "18" in ObterAcoesDaRemessa and a protest with "09". Yet "09" in this
            // list is Baixa Automática with Baixado. Feeding a remittance code into this list
            // would set the wrong status without any error, because both tables use the same
            // two-character format. Code "18" has no entry here, so a stray "18" finds no match at
            // all.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                StatusTitulo = Confirmado.To<int>()
            });

            // A changed Seu número answers remittance instruction "08" (Alteração seu número) and
            // only reports the new reference, so the current status is kept. Under "03", motive
            // "28" (Seu número não informado) rejects an entry because that reference is missing.
            // A problem with this field therefore counts as Rejeitado on entry, while a successful
            // change counts as NaoAlterar. Code "22" also appears as a motive under "03" and "16",
            // with different texts and Rejeitado.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = "Seu número alterado                                        ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // Sending the slip to the notary is reported without changing the status, so the slip
            // keeps its status until a later notice moves it. The notary-related codes in this
            // table behave differently from each other: "08" (Liquidação em Cartório) sets
            // Baixado, while "43" (Baixado por ter sido protestado) uses NaoAlterar. A slip that
            // is sent to the notary and then written off after protest therefore never reaches
            // Baixado through these codes alone. A caller tracking protested slips has to look at
            // the codes, not just the status.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = "Título enviado para cartório                               ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // The order not to protest is requested with remittance instruction "98" in
            // ObterAcoesDaRemessa, and the bank's receipt comes back as "24" with Confirmado. In
            // this list "98" is instead a monthly fee notice with NaoAlterar, and in
            // ObterSiglaEspeciesDeDocumentos it is the document abbreviation "ND". The same two
            // characters carry three unrelated meanings across the four tables. Each lookup
            // therefore has to go to the table for the field the code was read from.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Confirma recebimento de ordem de não protestar             ",
                StatusTitulo = Confirmado.To<int>()
            });

            // The fee and charge notices (28, 40 and 96–99) report debits only, so they never
            // change the slip's status.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // This fee notice names settlement in its text, yet it uses NaoAlterar and does not
            // set Baixado; only "06", "08" and "09" do that. Because it leaves the status alone,
            // the result is the same whichever comes first, this notice or the settlement notice:
            // the slip ends as Baixado either way. Code "40" is also a motive under "16"
            // (Instrução recusada), where it carries Rejeitado. This is another case where the
            // parent occurrence decides which meaning applies.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "40",
                Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // A write-off caused by a protest uses NaoAlterar, unlike the settlement codes that
            // set Baixado. Together with "23", a protested slip keeps its earlier status through
            // both the sending to the notary and this write-off notice. Changing this entry to
            // Baixado would give protested slips the same final status as the settled and
            // automatically written-off slips of "06", "08" and "09". Reports that count closed
            // slips by status would then include them.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "43",
                Descricao = "Baixado por ter sido protestado                            ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // The monthly fee notices "96" to "99" have descriptions that name charges for the
            // previous month, and none of them moves the status. Each kind of fee has its own
            // code: general instructions ("96"), write-offs ("97"), entries ("98") and protest or
            // stop-order instructions ("99"). None of the four carries motives, so any motive code
            // read next to them has nothing to resolve against in this table.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "96",
                Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // The write-off fee shares its code with the document-type tables. "97" is also the
            // key for the abbreviation "CH" in ObterSiglaEspeciesDeDocumentos, though it has no
            // name in ObterEspeciesDeDocumentos. A code read from the document-type field must be
            // looked up there, not here. Otherwise it would resolve to this fee notice and leave
            // the status unchanged without any failure.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "97",
                Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // Entry fees appear under two codes: "40" for the entry fee debited at settlement and
            // "98" for entries of the previous month. Both use NaoAlterar, so the status logic
            // treats them the same. A caller collecting charges has to read both codes to see
            // every entry fee.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "98",
                Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                StatusTitulo = NaoAlterar.To<int>()
            });

            // This last description has no trailing spaces, and the "99" motive under "16" pads
            // its description with tab characters rather than spaces. string.Trim() with no
            // arguments removes both, because tabs count as white space, while TrimEnd(' ') would
            // leave the tabs in place. Top-level "99" is a fee notice with NaoAlterar, whereas
            // motive "99" under "16" reports an unknown remittance occurrence with Rejeitado.
            // Confusing the two levels would turn that rejection into a notice that changes
            // nothing.
            ocorrencias.Add(new Ocorrencias.OcorrenciaBancaria
            {
                Codigo = "99",
                Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                StatusTitulo = NaoAlterar.To<int>()
            });
            // Occurrence codes are unique within the list, but the list is not sorted by code.
            // Callers should search it rather than index into it by position.
            return ocorrencias;
        }

        /// <summary>
        /// Maps each document-type code to its name, with the abbreviation at the front of the name
        /// where one exists. The names are padded to a common width except for "01", so trim before
        /// displaying or comparing them.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
            => new Dictionary<string, string>
            {
                { "01", "Duplicata " },
                { "02", "DM Duplicata Mercantil        " },
                { "04", "DS Duplicata de Serviço       " },
                { "07", "LC Letra de Câmbio            " },
                { "12", "NP Nota Promissória           " },
                { "13", "NPR Nota Promissória Rural    " },
                { "17", "RC Recibo                     " },
                { "18", "FAT Fatura                    " },
                { "20", "AP Apólice de Seguro          " },
                { "25", "Cédula de Produto Rural       " },
                { "31", "BCC – Boleto Cartão de Crédito" },
                { "32", "BDP – Boleto de Proposta      " }
            };
        /// <summary>
        /// Maps each document-type code to the abbreviation printed on the slip. This key set
        /// differs from the one in ObterEspeciesDeDocumentos: "30", "97" and "98" appear only here,
        /// while "18" and "25" appear only there. A code therefore may resolve in one table and not
        /// in the other. Two keys ("07" and "30") share the abbreviation "LC", so an abbreviation
        /// cannot be turned back into a single code.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
            => new Dictionary<string, string>
            {
                { "01", "DP" },
                { "02", "DM" },
                { "04", "DS" },
                { "07", "LC" },
                { "30", "LC" },
                { "12", "NP" },
                { "13", "NR" },
                { "17", "RC" },
                { "20", "AP" },
                { "31", "BCC" },
                { "32", "BDP" },
                { "97", "CH" },
                { "98", "ND" }
            };

        /// <summary>
        /// Maps each remittance instruction code to its description. Keys must stay unique, because
        /// a repeated key in a collection initializer throws when the dictionary is built. Lookups
        /// are by key, so the order in which entries are listed does not matter.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
            => new Dictionary<string, string>
            {
                { "01", "Entrada de boleto                                                      " },
                { "02", "Pedido de baixa                                                        " },
                { "04", "Concessão de abatimento                                                " },
                { "05", "Cancelamento de abatimento                                             " },
                { "06", "Alteração de vencimento                                                " },
                { "07", "Alteração da identificação do boleto na empresa (Controle Participante)" },
                { "08", "Alteração seu número                                                   " },
                { "09", "Pedido de Protesto                                                     " },
                { "18", "Pedido de Sustação de Protesto                                         " },
                { "10", "Concessão de Desconto                                                  " },
                { "11", "Cancelamento de desconto                                               " },
                { "12", "Transferência de Titularidade automática                               " },
                { "15", "Transferência da carteira Simples para a carteira Cessão**             " },
                { "16", "Baixa de Cessão por Descaracterização***                               " },
                { "17", "Baixa de Cessão por Pagamento***                                       " },
                { "31", "Alteração de outros dados*                                             " },
                { "47", "Alteração do Valor Nominal do boleto                                   " },
                { "48", "Alteração do Valor Mínimo ou Percentual Mínimo                         " },
                { "49", "Alteração do Valor Máximo ou Percentual Máximo                         " },
                { "98", "Não Protestar (Antes de iniciar o ciclo de protesto )                  " }
            };


    }

}
