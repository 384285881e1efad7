/*
 * Supplies Banco do Brasil CNAB 240 lookup tables by overriding four table methods of
 * TabelasDoBanco: return occurrences with their reasons and slip statuses, document type names,
 * document type abbreviations, and remittance actions. Every table is keyed by two-digit,
 * zero-padded string codes and is rebuilt from literals on each call. The class has no fields or
 * shared state, so the methods can be called in any order and any number of times. Most
 * descriptions carry trailing-space padding, so trim them before comparing text. The names and
 * abbreviations tables share one key set, and the remittance codes are numbered separately from
 * the return occurrence codes.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240
{
  /// <summary>
  /// Return and remittance tables for CNAB 240 files of Banco do Brasil. Every method builds a new
  /// collection on each call, so a caller may change what it gets back without affecting later
  /// calls.
  /// </summary>
  public class TabelasDoBancoDoBrasilCnab240 : TabelasDoBanco
  {
    /// <summary>
    /// Maps each return occurrence code to a description and a slip status. Some occurrences also
    /// carry a list of reason codes, each with its own status. Codes are two-character, zero-padded
    /// strings, so "2" will not match "02". Codes that are not listed, such as 04, 17, 18 or 27,
    /// have no entry, and a lookup for them finds nothing. The list keeps its entries in the order
    /// written and does not stop two entries from sharing a code, so check before adding a code
    /// that may already be present.
    /// </summary>
    public override List<OcorrenciaBancaria> OcorrenciaBancarias()
    {
      // Statuses by code: 05 to 08 give Baixado, 09 and 10 Cancelado, 15 BaixaEmCartorio, 03, 28
      // and 44 Rejeitado, 85, 86 and 96 to 98 NaoAlterar, and every other code Confirmado. Each is
      // stored as an int through To<int>(), so consumers compare integers, not enum values. Only
      // 02, 03, 06, 09, 10 and 20 set Motivos. Occurrence descriptions are padded to 79
      // characters, the length of the unpadded text for 26. The reason lists use their own widths:
      // 25 under 09, and 40 under 10 and 20.
      return new List<OcorrenciaBancaria>()
      {
        new OcorrenciaBancaria{ Codigo = "02", Descricao = "Confirmação de Entrada de Boleto                                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(), Motivos = new List<OcorrenciaBancariaMotivo>{
                                                                                                                                                                               new OcorrenciaBancariaMotivo{ Codigo = "P1", Descricao = "Registrado com QR Code Pix                                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                                                                                                                                                                               new OcorrenciaBancariaMotivo{ Codigo = "P2", Descricao = "Registrado sem QR Code Pix                                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                                                                                                                                                                              }
        },

        new OcorrenciaBancaria{ Codigo = "03", Descricao = "Comando recusado (Motivo indicado na posição 087/088)                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                                Motivos = new List<OcorrenciaBancariaMotivo>
                                {
                                  new OcorrenciaBancariaMotivo{ Codigo = "01", Descricao = "identificação inválida                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "02", Descricao = "variação da carteira inválida                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "03", Descricao = "valor dos juros por um dia inválido                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "04", Descricao = "valor do desconto inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "05", Descricao = "espécie de boleto inválida para carteira/variação                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "06", Descricao = "espécie de valor invariável inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "07", Descricao = "prefixo da agência usuária inválido                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "08", Descricao = "valor do boleto/apólice inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "09", Descricao = "data de vencimento inválida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "10", Descricao = "fora do prazo/só admissível na carteira                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "11", Descricao = "inexistência de margem para desconto                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "12", Descricao = "o banco não tem agência na praça do sacado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "13", Descricao = "razões cadastrais                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "14", Descricao = "sacado interligado com o sacador                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "15", Descricao = "Titulo sacado contra órgão do Poder Público                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "16", Descricao = "Titulo preenchido de forma irregular                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "17", Descricao = "Titulo rasurado                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "18", Descricao = "Endereço do sacado não localizado ou incompleto                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao = "Código do cedente inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "20", Descricao = "Nome/endereço do cliente não informado (ECT)                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "21", Descricao = "Carteira inválida                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "22", Descricao = "Quantidade de valor variável inválida                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "23", Descricao = "Faixa nosso-numero excedida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "24", Descricao = "Valor do abatimento inválido                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "25", Descricao = "Novo número do boleto dado pelo cedente inválido (Seu número)                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "26", Descricao = "Valor do IOF de seguro inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "27", Descricao = "Nome do sacado/cedente inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "28", Descricao = "Data do novo vencimento inválida                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "29", Descricao = "Endereço não informado                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "30", Descricao = "Registro de boleto já liquidado (carteira 17-tipo 4)                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "31", Descricao = "Numero do borderô inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "32", Descricao = "Nome da pessoa autorizada inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "33", Descricao = "Nosso número já existente                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "34", Descricao = "Numero da prestação do contrato inválido                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "35", Descricao = "percentual de desconto inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "36", Descricao = "Dias para fichamento de protesto inválido                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "37", Descricao = "Data de emissão do boleto inválida                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "38", Descricao = "Data do vencimento anterior à data da emissão do boleto                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "39", Descricao = "Comando de alteração indevido para a carteira                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "40", Descricao = "Tipo de moeda inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "41", Descricao = "Abatimento não permitido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "42", Descricao = "CEP/UF inválido/não compatíveis (ECT)                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "43", Descricao = "Código de unidade variável incompatível com a data de emissão do boleto       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "44", Descricao = "Dados para débito ao sacado inválidos                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "45", Descricao = "Carteira/variação encerrada                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "46", Descricao = "Convenio encerrado                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "47", Descricao = "Titulo tem valor diverso do informado                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "48", Descricao = "Motivo de baixa invalido para a carteira                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "49", Descricao = "Abatimento a cancelar não consta do boleto                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "50", Descricao = "Comando incompatível com a carteira                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao = "Código do convenente invalido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "52", Descricao = "Abatimento igual ou maior que o valor do titulo                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "53", Descricao = "Titulo já se encontra na situação pretendida                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "54", Descricao = "Titulo fora do prazo admitido para a conta 1                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "55", Descricao = "Novo vencimento fora dos limites da carteira                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "56", Descricao = "Titulo não pertence ao convenente                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "57", Descricao = "Variação incompatível com a carteira                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "58", Descricao = "Impossível a variação única para a carteira indicada                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "59", Descricao = "Titulo vencido em transferência para a carteira 51                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "60", Descricao = "Titulo com prazo superior a 179 dias em variação única para carteira 51       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "61", Descricao = "Titulo já foi fichado para protesto                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "62", Descricao = "Alteração da situação de débito inválida para o código de responsabilidade    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "63", Descricao = "DV do nosso número inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "64", Descricao = "Titulo não passível de débito/baixa – situação anormal                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "65", Descricao = "Titulo com ordem de não protestar – não pode ser encaminhado a cartório       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "66", Descricao = "Número do documento do sacado (CNPJ/CPF) inválido                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "67", Descricao = "Titulo/carne rejeitado                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "69", Descricao = "Valor/Percentual de Juros Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "70", Descricao = "Boleto já se encontra isento de juros                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "71", Descricao = "Código de Juros Inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "72", Descricao = "Prefixo da Ag. cobradora inválido                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "73", Descricao = "Numero do controle do participante inválido                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "74", Descricao = "Cliente não cadastrado no CIOPE (Desconto/Vendor)                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "75", Descricao = "Qtde. de dias do prazo limite p/ recebimento de boleto vencido inválido       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "76", Descricao = "Titulo excluído automaticamente por decurso de prazo CIOPE (Desconto/Vendor)  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "77", Descricao = "Titulo vencido transferido para a conta 1 – Carteira vinculada                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "84", Descricao = "Boleto não localizado na existência/Baixado por protesto                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "80", Descricao = "Nosso numero inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "81", Descricao = "Data para concessão do desconto inválida.                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "82", Descricao = "CEP do sacado inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "83", Descricao = "Carteira/variação não localizada no cedente                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "84", Descricao = "Titulo não localizado na existência                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "85", Descricao = "Recusa do Comando “41” – Parâmetro de Liquidação Parcial.                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "99", Descricao = "Outros motivos                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                                }
        },
        new OcorrenciaBancaria{ Codigo = "05", Descricao = "Liquidado sem registro (carteira 17-tipo4)                                     ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "06", Descricao = "Liquidação Normal                                                              ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                                Motivos = new List<OcorrenciaBancariaMotivo>
                                {
                                  new OcorrenciaBancariaMotivo { Codigo = "61", Descricao = "Liquidado via Pix                                                          ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                                }
                              },
        new OcorrenciaBancaria{ Codigo = "07", Descricao = "Liquidação por Conta/Parcial                                                   ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "08", Descricao = "Liquidação por Saldo                                                           ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "09", Descricao = "Baixa de Titulo                                                                ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                                Motivos = new List<OcorrenciaBancariaMotivo>
                                {
                                  new OcorrenciaBancariaMotivo{ Codigo = "09", Descricao = "Comandada Banco          ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "10", Descricao = "Comandada Cliente Arquivo", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "11", Descricao = "Comandada Cliente On-line", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "12", Descricao = "Decurso Prazo - Cliente  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "13", Descricao = "Decurso Prazo - Banco    ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "14", Descricao = "Protestado               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "15", Descricao = "Título Excluído          ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                }
                              },
        new OcorrenciaBancaria{ Codigo = "10", Descricao = "Baixa Solicitada                                                               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                                Motivos = new List<OcorrenciaBancariaMotivo>
                                {
                                  new OcorrenciaBancariaMotivo{ Codigo = "00", Descricao = "solicitada pelo cliente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "15", Descricao = "protestado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "18", Descricao = "por alteração da carteira               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao = "débito automático                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "31", Descricao = "liquidado anteriormente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "32", Descricao = "habilitado em processo                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "33", Descricao = "incobrável por nosso intermédio         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "34", Descricao = "transferido para créditos em liquidação ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "46", Descricao = "por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "47", Descricao = "por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao = "acerto                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "90", Descricao = "baixa automática                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                }
                              },
        new OcorrenciaBancaria{ Codigo = "11", Descricao = "Boletos em Ser (constara somente do arquivo de existência de cobrança          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "12", Descricao = "Abatimento Concedido                                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "13", Descricao = "Abatimento Cancelado                                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "14", Descricao = "Alteração de Vencimento do boleto                                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "15", Descricao = "Liquidação em Cartório                                                         ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() },
        new OcorrenciaBancaria{ Codigo = "16", Descricao = "Confirmação de alteração de juros de mora                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "19", Descricao = "Confirmação de recebimento de instruções para protesto                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "20", Descricao = "Débito em Conta                                                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                                Motivos = new List<OcorrenciaBancariaMotivo>
                                {
                                  new OcorrenciaBancariaMotivo{ Codigo = "00", Descricao = "solicitada pelo cliente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "15", Descricao = "protestado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "18", Descricao = "por alteração da carteira               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "19", Descricao = "débito automático                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "31", Descricao = "liquidado anteriormente                 ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "32", Descricao = "habilitado em processo                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "33", Descricao = "incobrável por nosso intermédio         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "34", Descricao = "transferido para créditos em liquidação ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "46", Descricao = "por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "47", Descricao = "por alteração da variação               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "51", Descricao = "acerto                                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                  new OcorrenciaBancariaMotivo{ Codigo = "90", Descricao = "baixa automática                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                                }
                              },
        new OcorrenciaBancaria{ Codigo = "21", Descricao = "Alteração do Nome do Sacado                                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "22", Descricao = "Alteração do Endereço do Sacado                                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "23", Descricao = "Indicação de encaminhamento a cartório                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "24", Descricao = "Sustar Protesto                                                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "25", Descricao = "Dispensar Juros de mora                                                        ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "26", Descricao = "Alteração do número do boleto dado pelo Cedente (Seu número) – 10 e 15 posições", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "28", Descricao = "Manutenção de titulo vencido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "31", Descricao = "Conceder desconto                                                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "32", Descricao = "Não conceder desconto                                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "33", Descricao = "Retificar desconto                                                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "34", Descricao = "Alterar data para desconto                                                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "35", Descricao = "Cobrar Multa                                                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "36", Descricao = "Dispensar Multa                                                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "37", Descricao = "Dispensar Indexador                                                            ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "38", Descricao = "Dispensar prazo limite para recebimento                                        ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "39", Descricao = "Alterar prazo limite para recebimento                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "41", Descricao = "Alteração do número do controle do participante (25 posições)                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "42", Descricao = "Alteração do número do documento do sacado (CNPJ/CPF)                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "44", Descricao = "Boleto pago com cheque devolvido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "46", Descricao = "Boleto pago com cheque, aguardando compensação                                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "72", Descricao = "Alteração de tipo de cobrança (específico para boletos das carteiras 11 e 17)  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "73", Descricao = "Confirmação de Instrução de Parâmetro de Pagamento Parcial                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
        new OcorrenciaBancaria{ Codigo = "85", Descricao = "Inclusão de Negativação                                                        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
        new OcorrenciaBancaria{ Codigo = "86", Descricao = "Exclusão de Negativação                                                        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
        new OcorrenciaBancaria{ Codigo = "96", Descricao = "Despesas de Protesto                                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
        new OcorrenciaBancaria{ Codigo = "97", Descricao = "Despesas de Sustação de Protesto                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
        new OcorrenciaBancaria{ Codigo = "98", Descricao = "Débito de Custas Antecipada                                                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
      };
    }

    /// <summary>
    /// Maps document type codes to padded display names. The keys must stay the same as in
    /// ObterSiglaEspeciesDeDocumentos, so that every type with a name also has an abbreviation.
    /// </summary>
    public override Dictionary<string, string> ObterEspeciesDeDocumentos()
    {
      // Dictionary.Add throws an ArgumentException on a duplicate key, so adding the same code
      // twice fails when this method is called, not when the code is compiled.
      var especies = new Dictionary<string, string>();
      // Names are padded with trailing spaces to 25 characters, the length of "Divida Ativa de
      // Município". Trim them before comparing.
      especies.Add("01", "Cheque                   ");
      // Code 02 pairs with "DM" in ObterSiglaEspeciesDeDocumentos. Each code here has its
      // abbreviation under the same key there, so a caller can look up a name and an abbreviation
      // with the same key string.
      especies.Add("02", "Duplicata Mercantil      ");
      // Keys jump from 02 to 04, so 03 is absent. The indexer throws KeyNotFoundException for an
      // absent key, while TryGetValue returns false and leaves the out value null.
      especies.Add("04", "Duplicata de Serviço     ");
      // Code 06 pairs with "DR". The dictionary uses the default ordinal string comparer, so "6"
      // without the leading zero, or "06 " with a trailing space, does not find this entry.
      especies.Add("06", "Duplicata Rural          ");
      // Code 07 pairs with "LC". Codes 08 to 11 are absent from both document type tables, so a
      // lookup for any of them fails in both.
      especies.Add("07", "Letra de Câmbio          ");
      // Code 12 pairs with "NP". This table holds only the display text. Abbreviations come from
      // the other table and are never derived from these names, so renaming an entry here leaves
      // its abbreviation unchanged.
      especies.Add("12", "Nota Promissória         ");
      // Code 16 pairs with "NS". Codes 13 to 15 are absent, so the keys skip them.
      especies.Add("16", "Nota de Seguro           ");
      // Code 17 pairs with "REC", the only three-letter abbreviation among codes 01 to 20.
      especies.Add("17", "Recibo                   ");
      // Code 19 pairs with "ND". Code 18 is absent from both tables.
      especies.Add("19", "Nota de Debito           ");
      // Code 20 pairs with "AS". The next key is 26, so codes 21 to 25 are absent.
      especies.Add("20", "Apólice de Seguro        ");
      // Code 26 pairs with "WAR". From this code to the end, every abbreviation in the other table
      // has three letters.
      especies.Add("26", "Warrant                  ");
      // Codes 27, 28 and 29 share the "Dívida Ativa" wording, and their abbreviations "DAE", "DAM"
      // and "DAU" differ only in the last letter. Entry 28 spells "Divida" without the accent, so
      // a text match across the three must allow for that.
      especies.Add("27", "Dívida Ativa de Estado   ");
      // This entry has exactly 25 characters, so it sets the padding width. A longer name breaks
      // the equal width of the others.
      especies.Add("28", "Divida Ativa de Município");
      // Code 29 is the last key. The dictionary holds 14 entries, the same count and the same keys
      // as the abbreviations table. Adding a code here without adding it there leaves that type
      // with a name but no abbreviation.
      especies.Add("29", "Dívida Ativa da União    ");
      // The caller gets a new dictionary on each call, so any keys it adds or removes affect only
      // its own copy. Dictionary promises no enumeration order, so code that lists the types in
      // insertion order relies on behaviour the type does not guarantee.
      return especies;
    }

    /// <summary>
    /// Maps the same document type codes to short abbreviations that are not padded. Their lengths
    /// vary, from two letters such as "CH" to three such as "REC". Keep these keys equal to those
    /// in ObterEspeciesDeDocumentos.
    /// </summary>
    public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
    {
      // Add throws on a duplicate code, as in the table of names.
      var especies = new Dictionary<string, string>();
      // The keys are the same 14 as in the names table and are added in the same order. "01" gives
      // "CH", next to the name "Cheque".
      especies.Add("01", "CH");
      // Worked pairing: for "02" this table gives "DM", and the names table gives "Duplicata
      // Mercantil" once its padding is trimmed.
      especies.Add("02", "DM");
      // Code 04 gives "DS", next to "Duplicata de Serviço". Code 03 is absent here too, so both
      // tables fail for it in the same way.
      especies.Add("04", "DS");
      // Code 06 gives "DR", next to "Duplicata Rural". Abbreviations carry no trailing spaces, so
      // they can be compared as they are, unlike the padded names.
      especies.Add("06", "DR");
      // Code 07 gives "LC", next to "Letra de Câmbio".
      especies.Add("07", "LC");
      // Code 12 gives "NP". An absent key such as "13" throws KeyNotFoundException through the
      // indexer, as in the names table.
      especies.Add("12", "NP");
      // Code 16 gives "NS", the last two-letter abbreviation before the three-letter entry for 17.
      especies.Add("16", "NS");
      // Three letters, unlike the two-letter abbreviations around it. A consumer that assumes a
      // fixed abbreviation length must allow for this.
      especies.Add("17", "REC");
      // Code 19 gives "ND", two letters again after the three-letter entry for 17.
      especies.Add("19", "ND");
      // Code 20 gives "AS", the last two-letter abbreviation. Every later key maps to three
      // letters.
      especies.Add("20", "AS");
      // Code 26 gives "WAR". Abbreviation lengths in this table therefore range from two to three
      // characters.
      especies.Add("26", "WAR");
      // Code 27 gives "DAE", the first of three abbreviations that share the "DA" prefix.
      especies.Add("27", "DAE");
      // Code 28 gives "DAM". Its name in the other table is the 25-character entry that sets the
      // padding width there.
      especies.Add("28", "DAM");
      // Code 29 gives "DAU", the last key, which brings the count to 14 and matches the names
      // table.
      especies.Add("29", "DAU");
      // The caller gets a new dictionary on each call, so a caller that changes it cannot alter
      // the key set that later callers and the names table depend on.
      return especies;
    }

    /// <summary>
    /// Maps each remittance action code a remittance file may send to a padded description. Missing
    /// codes, such as 03, 11 or 17, are actions this table does not offer. These are remittance
    /// codes, a separate numbering from the return occurrence codes above, so the same number can
    /// mean different things in the two tables. For example, remittance "09" is a protest request,
    /// while return "09" is a write-off.
    /// </summary>
    public override Dictionary<string, string> ObterAcoesDaRemessa()
    {
      // Add throws on a duplicate key, so each action code may appear only once.
      var acoes = new Dictionary<string, string>();
      // Descriptions are padded to 49 characters, the length of the entry for code 21. Trim them
      // before comparing.
      acoes.Add("01", "Entrada de títulos                               ");
      // Code 02 requests a write-off. The return table has its own write-off entries under 09 and
      // 10, and nothing in this class links the two numberings, so one code cannot be converted to
      // the other from these tables.
      acoes.Add("02", "Pedido de baixa                                  ");
      // Code 04 grants an abatement. The return table has the matching text "Abatimento Concedido"
      // under 12. The numbers differ, so a remittance code must not be looked up in the return
      // table.
      acoes.Add("04", "Concessão de Abatimento                          ");
      // Code 05 cancels an abatement. The return text "Abatimento Cancelado" is under 13, while
      // return 05 is a settlement without registration.
      acoes.Add("05", "Cancelamento de Abatimento                       ");
      // Code 06 changes the due date. The return text for a due-date change is under 14, and
      // return 06 is a normal settlement, which shows how the same number differs between the two
      // tables.
      acoes.Add("06", "Alteração de Vencimento                          ");
      // Code 07 grants a discount. Return 07 is a partial settlement instead.
      acoes.Add("07", "Concessão de Desconto                            ");
      // Code 08 cancels a discount. Return 08 is a settlement by balance.
      acoes.Add("08", "Cancelamento de Desconto                         ");
      // Code 09 requests a protest. The return table lists receipt of protest instructions under
      // 19, while return 09 is a write-off.
      acoes.Add("09", "Protestar                                        ");
      // Code 10 cancels or stays a protest instruction. Return 10 is a requested write-off, and
      // the return text "Sustar Protesto" sits under 24.
      acoes.Add("10", "Cancela/Sustação da Instrução de protesto        ");
      // Code 12 changes late-payment interest. Code 11 is absent, so the keys skip from 10 to 12.
      acoes.Add("12", "Alterar Juros de Mora                            ");
      // Code 13 waives late-payment interest. The return table has "Dispensar Juros de mora" under
      // 25.
      acoes.Add("13", "Dispensar Juros de Mora                          ");
      // Code 14 charges a fine. Return 35 has the same words, "Cobrar Multa", and return 14 is a
      // due-date change.
      acoes.Add("14", "Cobrar Multa                                     ");
      // Code 15 waives the fine. The return table has "Dispensar Multa" under 36.
      acoes.Add("15", "Dispensar Multa                                  ");
      // Code 16 ratifies the discount data. Codes 17 and 18 are absent, so the next key is 19.
      acoes.Add("16", "Ratificar dados da Concessão de Desconto         ");
      // Code 19 changes the receipt deadline. The return table has a matching text under 39.
      acoes.Add("19", "Altera Prazo Limite de Recebimento               ");
      // Code 20 waives the receipt deadline. The return table has a matching text under 38.
      acoes.Add("20", "Dispensar Prazo Limite de Recebimento            ");
      // At exactly 49 characters, this entry sets the padding width for the whole table.
      acoes.Add("21", "Altera do Número do Título dado pelo Beneficiário");
      // Code 22 changes the participant control number. The return table has a matching alteration
      // under 41, which notes a 25-position field.
      acoes.Add("22", "Alteração do Número de Controle do Participante  ");
      // Code 23 changes the payer's name and address together. The return table splits this into
      // 21 for the name and 22 for the address.
      acoes.Add("23", "Alteração de Nome e Endereço do Pagador          ");
      // Code 30 refuses the payer's allegation. Keys jump from 23 to 30, so codes 24 to 29 are
      // absent.
      acoes.Add("30", "Recusa da Alegação do Sacado                     ");
      // Code 31 changes other data. No return occurrence carries matching text, and return 31
      // grants a discount instead.
      acoes.Add("31", "Alteração de Outros Dados                        ");
      // Code 34 changes the date for a discount. Return 34 has close wording, "Alterar data para
      // desconto", one of the few numbers whose meaning is alike in both tables.
      acoes.Add("34", "Altera Data Para Concessão de Desconto           ");
      // Code 40 changes the modality. Codes 41 to 44 are absent, so the next key is 45.
      acoes.Add("40", "Alteração de modalidade                          ");
      // Codes 45 and 46 request adding or removing a negative credit listing without protest.
      // Their return confirmations are listed under occurrence codes 85 and 46 in
      // OcorrenciaBancarias.
      acoes.Add("45", "Inclusão de Negativação sem protesto             ");
      // Code 46 removes a negative credit listing. The return table has "Exclusão de Negativação"
      // under 86, with the status NaoAlterar.
      acoes.Add("46", "Exclusão de Negativação sem protesto             ");
      // Code 47 changes the slip's nominal value. It is the last and highest key, which brings the
      // table to 26 entries.
      acoes.Add("47", "Alteração do Valor Nominal do Boleto             ");
      // The caller gets a new dictionary on each call, so a caller that adds or removes actions
      // changes only its own copy.
      return acoes;
    }
  }
}
