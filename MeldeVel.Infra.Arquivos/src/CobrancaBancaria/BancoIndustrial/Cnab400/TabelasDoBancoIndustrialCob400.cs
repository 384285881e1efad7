/*
 * Supplies the fixed lookup tables for one bank's CNAB 400 billing files as plain in-memory
 * collections. Return-file occurrence codes map to a description and an integer title status, and
 * three of them carry a nested list of reason codes. Document species map to descriptions and to
 * short abbreviations, and remittance action codes map to descriptions. Every method builds and
 * returns a new collection on each call and reads no fields, so there is no shared state and the
 * calls can run in any order. All codes are two-character strings, so "01" and "1" are different
 * keys.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400
{
    /// <summary>
    /// Overrides the four table methods of TabelasDoBanco, which holds no state of its own here.
    /// Whatever code picks this class for the bank only sees these tables through the base type.
    /// Adding a code means editing the literal collections below. Because every call rebuilds its
    /// collection, a caller may sort, filter or change what it gets back without affecting later
    /// calls. The cost is a new allocation of the whole table on each call, which includes well
    /// over a hundred reason objects for the occurrence list.
    /// </summary>
    public class TabelasDoBancoIndustrialCob400 : TabelasDoBanco
    {
        /// <summary>   Ocorrencia bancarias. </summary>
        /// <returns>   The ocorrencia bancarias. </returns>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Each occurrence holds Codigo, Descricao and StatusTitulo, and three entries also
            // hold Motivos. StatusTitulo stores the enum converted by the To<int>() extension, so
            // it keeps the enum's numeric value and not its name. Codes 01, 02, 12, 13, 14 and 23
            // map to Confirmado, and 03 and 15 map to Rejeitado. Code 06 maps to Baixado, 08 to
            // BaixaEmCartorio, and 09, 10 and 43 to Cancelado. Every other code maps to
            // NaoAlterar. The list has 25 entries, and its codes are not contiguous: for example
            // 04, 07 and 11 are absent.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // Codigo is compared as text, so a value read from a return record must keep
                    // its leading zero to match. For example, "01" finds this entry and "1" finds
                    // nothing. Reason codes inside Motivos mix digits and letters, such as "03",
                    // "AA" and "G1", and they are only unique within their parent. Reason "20"
                    // means a non-numeric IOF value under occurrence 03 but an empty free field
                    // under 16. Likewise "99" is a fee occurrence at the top level but an unknown
                    // remittance occurrence under 16. Lookups must therefore pick the parent
                    // occurrence first. Under 16 the parent status is NaoAlterar while each reason
                    // says Rejeitado. Descriptions keep the trailing spaces written here, and the
                    // padding width differs from entry to entry.
                    Codigo = "01",
                    Descricao = "Confirma Entrada Título na CIP                                    " ,
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "02",
                    Descricao = "Entrada Confirmada                                    " ,
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "03",
                    Descricao = "Entrada Rejeitada                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{ Codigo = "03", Descricao="CEP inválido – Não temos cobrador – Cobrador não Localizado                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "04", Descricao="Sigla do Estado inválida                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "05", Descricao="Data de Vencimento inválida ou fora do prazo mínimo                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "06", Descricao="Código do Banco inválido                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "08", Descricao="Nome do sacado não informado                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "10", Descricao="Logradouro não informado                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "14", Descricao="Registro em duplicidade                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao="Data de desconto inválida ou maior que a data de vencimento                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "20", Descricao="Valor de IOF não numérico                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "21", Descricao="Movimento para título não cadastrado no sistema                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "22", Descricao="Valor de desconto + abatimento maior que o valor do título                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "25", Descricao="CNPJ ou CPF do sacado inválido (aceito com restrições)                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "26", Descricao="Espécie de documento inválida                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "27", Descricao="Data de emissão do título inválida                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "28", Descricao="Seu número não informado                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "29", Descricao="CEP é igual a espaço ou zeros; ou não numérico                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "30", Descricao="Valor do título não numérico ou inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "36", Descricao="Valor de permanência (mora) não numérico                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "37", Descricao="Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "38", Descricao="Valor de desconto/abatimento não numérico ou inválido                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "39", Descricao="Valor de abatimento não numérico                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "42", Descricao="Título já existente em nossos registros. Nosso número não aceito                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "43", Descricao="Título enviado em duplicidade nesse movimento                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "44", Descricao="Título zerado ou em branco; ou não numérico na remessa                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "46", Descricao="Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao="Tipo/Número de Inscrição Sacador/Avalista Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "52", Descricao="Sacador/Avalista não informado                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "53", Descricao="Prazo de vencimento do título excede ao da contratação                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "54", Descricao="Banco informado não é nosso correspondente 140-142                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "55", Descricao="Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "56", Descricao="Nosso número no correspondente não foi informado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "57", Descricao="Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo ...", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "58", Descricao="Entradas Rejeitadas – Reprovado no Represamento para Análise                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "60", Descricao="CNPJ/CPF do sacado inválido – título recusado                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "87", Descricao="Excede Prazo máximo entre emissão e vencimento                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AA", Descricao="Serviço de cobrança inválido                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AB", Descricao="Serviço de 0 ou 5 e banco cobrador <> zeros                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AE", Descricao="Título não possui abatimento                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AI", Descricao="Nossa carteira inválida                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AJ", Descricao="Modalidade com bancos correspondentes inválida                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AL", Descricao="Sacado impedido de entrar nesta cobrança                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AU", Descricao="Data da ocorrência inválida                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AV", Descricao="Valor da tarifa de cobrança inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AX", Descricao="Título em pagamento parcial                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BC", Descricao="Análise gerencial-sacado inválido p/operação crédito                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BD", Descricao="Análise gerencial-sacado inadimplente                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BE", Descricao="Análise gerencial-sacado difere do exigido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BF", Descricao="Análise gerencial-vencto excede vencto da operação de crédito                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BG", Descricao="Análise gerencial-sacado com baixa liquidez                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BH", Descricao="Análise gerencial-sacado excede concentração                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CC", Descricao="Valor de iof incompatível com a espécie documento                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CD", Descricao="Efetivação de protesto sem agenda válida                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CE", Descricao="Título não aceito - pessoa física                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CF", Descricao="Excede prazo máximo da entrada ao vencimento                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CG", Descricao="Título não aceito – por análise gerencial                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CH", Descricao="Título em espera – em análise pelo banco                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CJ", Descricao="Análise gerencial-vencto do titulo abaixo przcurto                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CK", Descricao="Análise gerencial-vencto do titulo abaixo przlongo                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CS", Descricao="Título rejeitado pela checagem de duplicatas                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DA", Descricao="Análise gerencial – Entrada de Título Descontado com limite cancelado", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DB", Descricao="Análise gerencial – Entrada de Título Descontado com limite vencido  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DC", Descricao="Análise gerencial - cedente com limite cancelado                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DD", Descricao="Análise gerencial – cedente é sacado e teve seu limite cancelado     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DE", Descricao="Análise gerencial - apontamento no Serasa                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DG", Descricao="Endereço sacador/avalista não informado                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DH", Descricao="Cep do sacador/avalista não informado                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DI", Descricao="Cidade do sacador/avalista não informado                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DJ", Descricao="Estado do sacador/avalista inválido ou n informado                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DM", Descricao="Cliente sem Código de Flash cadastrado no cobrador                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DN", Descricao="Título Descontado com Prazo ZERO – Recusado                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DP", Descricao="Data de Referência menor que a Data de Emissão do Título             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DT", Descricao="Nosso Número do Correspondente não deve ser informado                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "EB", Descricao="HSBC não aceita endereço de sacado com mais de 38 caracteres         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "G1", Descricao="Endereço do sacador incompleto ( lei 12.039)                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "G2", Descricao="Sacador impedido de movimentar                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "G3", Descricao="Concentração de cep não permitida                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "G4", Descricao="Valor do título não permitido                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HA", Descricao="Serviço e Modalidade Incompatíveis                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HB", Descricao="Inconsistências entre Registros Título e Sacador                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HC", Descricao="Ocorrência não disponível                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HD", Descricao="Título com Aceite                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HF", Descricao="Baixa Liquidez do Sacado                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HG", Descricao="Sacado Informou que não paga Boletos                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HH", Descricao="Sacado não confirmou a Nota Fiscal                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HI", Descricao="Checagem Prévia não Efetuada                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HJ", Descricao="Sacado desconhece compra e Nota Fiscal                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HK", Descricao="Compra e Nota Fiscal canceladas pelo sacado                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HL", Descricao="Concentração além do permitido pela área de Crédito                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HM", Descricao="Vencimento acima do permitido pelo área de Crédito                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "HN", Descricao="Excede o prazo limite da operação                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "IX", Descricao="Título de Cartão de Crédito não aceita instruções                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JB", Descricao="Título de Cartão de Crédito inválido para o Produto                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JC", Descricao="Produto somente para Cartão de Crédito                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JH", Descricao="CB Direta com operação de Desconto Automático                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JI", Descricao="Espécie de Documento incompatível para produto de Cartão de Crédito  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JK", Descricao="Produto não permite alterar Valor e Vencimento                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JQ", Descricao="Título em Correspondente – Alteração não permitida                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JS", Descricao="Título possui Desc/Abatim/Mora/Multa                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JT", Descricao="Título possui Agenda                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "KC", Descricao="Título já Sustado                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "KD", Descricao="Serviço de Cobrança não permitido para carteira                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "KE", Descricao="Título possui caracteres não permitidos.                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "KF", Descricao="Operação fechada para novas entradas                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "KG", Descricao="Nosso número bancos duplicado.                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "ZQ", Descricao="Sem informação da Nota Fiscal Eletrônica                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "ZR", Descricao="Chave de Acesso NF Rejeitada                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "ZS", Descricao="Chave de Acesso NF Duplicada                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "ZT", Descricao="Quantidade NF excede a quantidade permitida (30)                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "ZU", Descricao="Chave de Acesso NF inválida                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao = "Campo Livre Alterado                                     ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao = "Liquidação normal                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "08",
                    Descricao = "Liquidação em Cartório                                ",
                    StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao = "Baixado Automat. via Arquivo                          " ,
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "Baixa por ter sido liquidado                          " ,
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao = "Abatimento Concedido                                  " ,
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "13",
                    Descricao = "Abatimento Cancelado                                  " ,
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "14",
                    Descricao = "Vencimento Alterado                                   " ,
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "15",
                    Descricao = "Baixa Rejeitada                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{ Codigo = "05", Descricao="Solicitação de baixa para título já baixado ou liquidado  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "06", Descricao="Solicitação de baixa para título não registrado no sistema", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "08", Descricao="Solicitação de baixa para título em float                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "16",
                    Descricao = "Título Pago em Cheque – Vinculado                     " ,
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                     Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{ Codigo = "04", Descricao="Data de vencimento não numérica ou inválida                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "05", Descricao="Data de Vencimento inválida ou fora do prazo mínimo                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "14", Descricao="Registro em duplicidade                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao="Data de desconto inválida ou maior que a data de vencimento                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "20", Descricao="Campo livre não informado                                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "21", Descricao="Título não registrado no sistema                                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "22", Descricao="Título baixado ou liquidado                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "26", Descricao="Espécie de documento inválida                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "27", Descricao="Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "28", Descricao="Título tem instrução de cartório ativa                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "29", Descricao="Título não tem instrução de carteira ativa                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "30", Descricao="Existe instrução de não protestar, ativa para o título                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "36", Descricao="Valor de permanência (mora) não numérico                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "37", Descricao="Título Descontado – Instrução não permitida para a carteira                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "38", Descricao="Valor do abatimento não numérico ou maior que a soma do valor do título +permanência + multa                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "39", Descricao="Título em cartório                                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "40", Descricao="Instrução recusada – Reprovado no Represamento para Análise                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "44", Descricao="Título zerado ou em branco; ou não numérico na remessa                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao="Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "53", Descricao="Prazo de vencimento do título excede ao da contratação                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "57", Descricao="Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo para protesto inválido.", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AA", Descricao="Serviço de cobrança inválido                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AE", Descricao="Título não possui abatimento                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AG", Descricao="Movimento não permitido – Título à vista ou contra apresentação                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AH", Descricao="Cancelamento de valores inválidos                                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AI", Descricao="Nossa carteira inválida                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AK", Descricao="Título pertence a outro cliente                                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AU", Descricao="Data da ocorrência inválida                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "AY", Descricao="Título deve estar em aberto e vencido para acatar protesto                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BA", Descricao="Banco Correspondente Recebedor não é o Cobrador Atual                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "BB", Descricao="Título deve estar em cartório para baixar                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CB", Descricao="Título possui protesto efetivado/a efetivar hoje                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CT", Descricao="Título já baixado                                                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "CW", Descricao="Título já transferido                                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "DO", Descricao="Título em Prejuízo                                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "IX", Descricao="Título de Cartão de Crédito não aceita instruções                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JK", Descricao="Produto não permite alteração de valor de título                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JQ", Descricao="Título em Correspondente – Não alterar Valor                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JS", Descricao="Título possui Descontos/Abto/Mora/Multa                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "JT", Descricao="Título possui Agenda de Protesto/Devolução                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                        new OcorrenciaBancariaMotivo{ Codigo = "99", Descricao="Ocorrência desconhecida na remessa                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "19",
                    Descricao = "Confirmação Receb. Inst. de Protesto                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "20",
                    Descricao = "Confirmação Recebimento Instrução Sustação de Protesto" ,
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "22",
                    Descricao = "Seu número alterado                                   ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "23",
                    Descricao = "Entrada do Título em Cartório                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "24",
                    Descricao = "Confirma recebimento de ordem de não protestar        ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "28",
                    Descricao = "Débito de tarifas/custas                              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "40",
                    Descricao = "Tarifa de Entrada (debitada na Liquidação)            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "43",
                    Descricao = "Baixado por ter sido protestado                       ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "96",
                    Descricao = "Tarifa Sobre Instruções – Mês anterior                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "97",
                    Descricao = "Tarifa Sobre Baixas – Mês Anterior                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "98",
                    Descricao = "Tarifa Sobre Entradas – Mês Anterior                  ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "99",
                    Descricao = "Tarifa Sobre Instruções de Protesto/Sustação          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            };
        }


        /// <summary>
        /// Obtém especies de documentos.
        /// </summary>
        /// <returns>   Las dictionary. </returns>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Maps a two-digit species code to its description. The collection initializer calls
            // Add for each pair, so a repeated key would throw ArgumentException when the method
            // runs, not when the code compiles. Any new entry therefore needs a code not used
            // above. There are nine species. Descriptions include trailing spaces, so code that
            // compares or displays them sees the padding unless it trims. The keys are meant to
            // line up with the abbreviation table below, but the two tables do not have the same
            // number of entries.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata            " },
                { "02", "Nota Promissória     " },
                { "03", "Cheque               " },
                { "04", "Letra de Câmbio      " },
                { "05", "Recibo               " },
                { "08", "Apólice de Seguro    " },
                { "12", "Duplicata de Serviço " },
                { "31", "Cartão de Crédito    " },
                { "99", "Outros               " },
            };
        }
             /// <summary>
        /// Obtém siglas das especies de documentos.
        /// </summary>
        /// <returns>   Las dictionary. </returns>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Maps the same species codes to short abbreviations of two or three letters, for
            // example "01" to "DM" and "99" to "OUT". Code "08" has a description in the species
            // table above but no entry here, so this table has eight keys against nine. Reading
            // "08" through the indexer throws KeyNotFoundException, while TryGetValue returns
            // false and leaves the output as null. Code that walks the species table and fetches
            // each abbreviation must handle that gap. As with the other dictionaries, a repeated
            // key would throw ArgumentException when the method runs.
            return new Dictionary<string, string>
            {
                { "01", "DM" },
                { "02", "NP" },
                { "03", "CH" },
                { "04", "LC" },
                { "05", "RC" },                
                { "12", "DS" },
                { "31", "CC" },
                { "99", "OUT" },
            };
        }


        // <summary>   Obtém ações da remessa. </summary>
        // <returns>   The acoes da remessa. </returns>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Maps the two-digit action code written into a remittance record to its description,
            // with nine actions from "01" to "47". These codes are separate from the occurrence
            // codes above, even where the digits match. For example, "09" here asks for a protest,
            // but "09" in the occurrence list reports an automatic write-off with status
            // Cancelado. Most descriptions end in trailing spaces, and the longest one, for "47",
            // has none. A repeated key would throw ArgumentException when the dictionary is built.
            return new Dictionary<string, string>
            {
                { "01", "Remessa                             " },
                { "02", "Pedido de Baixa                     " },
                { "04", "Concessão de Abatimento             " },
                { "05", "Cancelamento de Abatimento          " },
                { "06", "Alteração de Vencimento             " },
                { "09", "Protestar                           " },
                { "10", "Pedido de Não Protestar             " },
                { "18", "Sustar Protesto                     " },
                { "47", "Alteração do Valor Nominal do título" }
            };
        }
    }
}
