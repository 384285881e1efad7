/*
 * Builds the fixed code tables used to read and write this bank's collection files. The first
 * table maps return-file occurrence codes to a description, a boleto status stored as an int and,
 * for three codes, a nested list of reason codes. The other tables map document species codes to
 * their names and to their abbreviations, and map remittance action codes to their names. Each
 * method is an override that creates and returns a new collection on every call. As a result there
 * is no shared state and no required call order, and a caller may change what it receives without
 * affecting any later call.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400
{
    /// <summary>
    /// Fonte: http://www.bancooriginal.com.br/uploads/arquivos/Docs_Cobranca/Manuais/2016/20160202_MANUAL_COBRANCA_-_CNAB_400.pdf
    /// </summary>
    public class TabelasDoBancoOriginalCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Returns the 24 occurrence codes this table knows, in ascending code order, each with a
        /// padded description and the boleto status it maps to. Only codes 03, 15 and 16 get a
        /// Motivos list; for every other entry Motivos stays as OcorrenciaBancaria initialises it.
        /// Codes are unique within the result, but the list is not indexed, so finding an entry
        /// means scanning it or building a lookup keyed by Codigo. A code with no entry, such as 04
        /// or 07, is simply absent, and the caller must handle that miss itself.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is built on every call, so the OcorrenciaBancaria objects and their
            // Motivos lists are never shared between two results; changing an entry's status in
            // one result does not reach any other caller.
            var ocorrenciaBancarias = new List<OcorrenciaBancaria>();
            // Codigo is a two-character, zero-padded string, so a value read as the integer 2 must
            // be formatted back to "02" before it can match. Descricao carries trailing spaces so
            // the occurrence descriptions line up; a caller that compares or displays it should
            // trim it first. StatusTitulo holds the int produced by To<int>() from the enum, not
            // the enum itself, so it must be compared with a converted enum value; 02 maps to
            // Confirmado.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada Confirmada                            ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(), });
            // Code 03 is a rejected entry: it and every one of its 90 reasons map to Rejeitado.
            // Because a reason never changes the status, the status can be read from the parent
            // alone. Reason codes mix digits and letters (03, AA, G1, HN), are listed in ascending
            // ordinal string order, and must be compared as strings, never parsed as numbers. A
            // reason code only has meaning under its parent: 05 here is an invalid or too-early
            // due date, while 05 under code 15 is a write-off request for a title already written
            // off or settled.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada Rejeitada                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), Motivos = new List<OcorrenciaBancariaMotivo> {
            new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "CEP inválido – Não temos cobrador – Cobrador não Localizado                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Sigla do Estado inválida                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Código do Banco inválido                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nome do sacado não informado                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Logradouro não informado                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "Registro em duplicidade                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "Data de desconto inválida ou maior que a data de vencimento                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Valor de IOF não numérico                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Movimento para título não cadastrado no sistema                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Valor de desconto + abatimento maior que o valor do título                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "CNPJ ou CPF do sacado inválido (aceito com restrições)                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Espécie de documento inválida                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "27", Descricao = "Data de emissão do título inválida                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "Seu número não informado                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "CEP é igual a espaço ou zeros; ou não numérico                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Valor do título não numérico ou inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "36", Descricao = "Valor de permanência (mora) não numérico                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "37", Descricao = "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do títul", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "38", Descricao = "Valor de desconto/abatimento não numérico ou inválido                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "39", Descricao = "Valor de abatimento não numérico                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "42", Descricao = "Título já existente em nossos registros. Nosso número não aceito                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "43", Descricao = "Título enviado em duplicidade nesse movimento                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "44", Descricao = "Título zerado ou em branco; ou não numérico na remessa                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "46", Descricao = "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "51", Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "52", Descricao = "Sacador/Avalista não informado                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "53", Descricao = "Prazo de vencimento do título excede ao da contratação                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "Banco informado não é nosso correspondente 140-142                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "Nosso número no correspondente não foi informado                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ou prazo ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Entradas Rejeitadas – Reprovado no Represamento para Análise                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "CNPJ/CPF do sacado inválido – título recusado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "87", Descricao = "Excede Prazo máximo entre emissão e vencimento                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AA", Descricao = "Serviço de cobrança inválido                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AB", Descricao = "Serviço de 0 ou 5 e banco cobrador <> zeros                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AE", Descricao = "Título não possui abatimento                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AI", Descricao = "Nossa carteira inválida                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AJ", Descricao = "Modalidade com bancos correspondentes inválida                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AL", Descricao = "Sacado impedido de entrar nesta cobrança                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AU", Descricao = "Data da ocorrência inválida                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AV", Descricao = "Valor da tarifa de cobrança inválida                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "AX", Descricao = "Título em pagamento parcial                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BC", Descricao = "Análise gerencial-sacado inválido p/operação crédito                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BD", Descricao = "Análise gerencial-sacado inadimplente                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BE", Descricao = "Análise gerencial-sacado difere do exigido                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BF", Descricao = "Análise gerencial-vencto excede vencto da operação de crédito                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BG", Descricao = "Análise gerencial-sacado com baixa liquidez                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "BH", Descricao = "Análise gerencial-sacado excede concentração                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CC", Descricao = "Valor de iof incompatível com a espécie documento                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CD", Descricao = "Efetivação de protesto sem agenda válida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CE", Descricao = "Título não aceito - pessoa física                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CF", Descricao = "Excede prazo máximo da entrada ao vencimento                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CG", Descricao = "Título não aceito – por análise gerencial                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CH", Descricao = "Título em espera – em análise pelo banco                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CJ", Descricao = "Análise gerencial-vencto do titulo abaixo przcurto                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CK", Descricao = "Análise gerencial-vencto do titulo abaixo przlongo                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "CS", Descricao = "Título rejeitado pela checagem de duplicatas                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DA", Descricao = "Análise gerencial – Entrada de Título Descontado com limite cancelado                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DB", Descricao = "Análise gerencial – Entrada de Título Descontado com limite vencido                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DC", Descricao = "Análise gerencial - cedente com limite cancelado                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DD", Descricao = "Análise gerencial – cedente é sacado e teve seu limite cancelado                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DE", Descricao = "Análise gerencial - apontamento no Serasa                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DG", Descricao = "Endereço sacador/avalista não informado                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DH", Descricao = "Cep do sacador/avalista não informado                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DI", Descricao = "Cidade do sacador/avalista não informado                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DJ", Descricao = "Estado do sacador/avalista inválido ou n informado                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DM", Descricao = "Cliente sem Código de Flash cadastrado no cobrador                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DN", Descricao = "Título Descontado com Prazo ZERO – Recusado                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DP", Descricao = "Data de Referência menor que a Data de Emissão do Título                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "DT", Descricao = "Nosso Número do Correspondente não deve ser informado                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "EB", Descricao = "HSBC não aceita endereço de sacado com mais de 38 caracteres                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "G1", Descricao = "Endereço do sacador incompleto ( lei 12.039)                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "G2", Descricao = "Sacador impedido de movimentar                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "G3", Descricao = "Concentração de cep não permitida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "G4", Descricao = "Valor do título não permitido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HA", Descricao = "Serviço e Modalidade Incompatíveis                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HB", Descricao = "Inconsistências entre Registros Título e Sacador                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HC", Descricao = "Ocorrência não disponível                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HD", Descricao = "Título com Aceite                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HF", Descricao = "Baixa Liquidez do Sacado                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HG", Descricao = "Sacado Informou que não paga Boletos                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HH", Descricao = "Sacado não confirmou a Nota Fiscal                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HI", Descricao = "Checagem Prévia não Efetuada                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HJ", Descricao = "Sacado desconhece compra e Nota Fiscal                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HK", Descricao = "Compra e Nota Fiscal canceladas pelo sacado                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HL", Descricao = "Concentração além do permitido pela área de Crédito                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HM", Descricao = "Vencimento acima do permitido pelo área de Crédito                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "HN", Descricao = "Excede o prazo limite da operação                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            }});
            // Code 05 is one of 15 codes mapped to NaoAlterar (05, 12, 13, 14, 19, 20, 22, 23, 24,
            // 28, 40 and 96 to 99). Because they share one status value, the status alone cannot
            // tell these events apart, and the code must be kept wherever they need to be
            // distinguished.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "05", Descricao = "Campo Livre Alterado                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 06 is the only code mapped to Baixado. Settlement at a notary office, under 08, gets
            // its own BaixaEmCartorio status instead, so a caller checking only for Baixado will
            // not see that case.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação Normal                             ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(), });
            // 08 is the only entry mapped to BaixaEmCartorio. Any code that tests for a settled
            // title has to accept both this value and the Baixado used by 06.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "08", Descricao = "Liquidação em Cartório                        ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>(), });
            // Codes 09, 10 and 43 all map to Cancelado, so three different write-off reasons
            // collapse into one status value. Only the occurrence code records which of the three
            // happened.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixa Automática                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(), });
            // 10's text speaks of a write-off after settlement, yet it maps to Cancelado rather
            // than the Baixado used by 06. The status a caller gets is decided by this entry's
            // code and mapping, not by its wording.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "10", Descricao = "Baixa por ter sido liquidado                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(), });
            // 12, 13 and 14 report abatement and due-date events and map to NaoAlterar. This table
            // holds only code, description and status, so nothing here carries the new amount or
            // date.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "12", Descricao = "Confirma Abatimento                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 13 cancels an abatement but, like 12 which confirms one, keeps NaoAlterar; the two
            // differ only by code and text.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "13", Descricao = "Abatimento Cancelado                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 14 reports a changed due date with NaoAlterar. The date itself is not part of this
            // entry.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento Alterado                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 15 is a rejected write-off with only three reasons, all Rejeitado like the parent.
            // Their descriptions use a narrower padding width than the reasons under 03, so
            // padding is not uniform across reason lists; texts from different parents must be
            // trimmed before they are compared. Reason 05 here differs in meaning from reason 05
            // under 03 and under 16.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "15", Descricao = "Baixa Rejeitada                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), Motivos = new List<OcorrenciaBancariaMotivo>{
            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Solicitação de baixa para título já baixado ou liquidado  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Solicitação de baixa para título não registrado no sistema", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Solicitação de baixa para título em float                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), },
            }});
            // 16 is a rejected instruction, and its reasons are padded to yet another width. Some
            // codes repeat ones under 03 with identical wording (14, 19, 26). Others share a code
            // but not a meaning: 99 here is an unknown occurrence in the remittance, while the
            // top-level occurrence 99 further down is a tariff on protest instructions. Reason
            // lookups must therefore pair the parent code with the reason code.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "16", Descricao = "Instrução Rejeitada                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), Motivos = new List<OcorrenciaBancariaMotivo>
            {
            new OcorrenciaBancariaMotivo{Codigo="04",Descricao="Data de vencimento não numérica ou inválida                                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="05",Descricao="Data de Vencimento inválida ou fora do prazo mínimo                                                              ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="14",Descricao="Registro em duplicidade                                                                                          ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="19",Descricao="Data de desconto inválida ou maior que a data de vencimento                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="20",Descricao="Campo livre não informado                                                                                        ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="21",Descricao="Título não registrado no sistema                                                                                 ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="22",Descricao="Título baixado ou liquidado                                                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="26",Descricao="Espécie de documento inválida                                                                                    ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="27",Descricao="Instrução não aceita, por não ter sido emitida ordem de protesto ao cartório                                     ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="28",Descricao="Título tem instrução de cartório ativa                                                                           ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="29",Descricao="Título não tem instrução de carteira ativa                                                                       ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="30",Descricao="Existe instrução de não protestar, ativa para o título                                                           ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="36",Descricao="Valor de permanência (mora) não numérico                                                                         ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="37",Descricao="Título Descontado – Instrução não permitida para a carteira                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="38",Descricao="Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa                    ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="39",Descricao="Título em cartório                                                                                               ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="40",Descricao="Instrução recusada – Reprovado no Represamento para Análise                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="44",Descricao="Título zerado ou em branco; ou não numérico na remessa                                                           ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="51",Descricao="Tipo/Número de Inscrição Sacador/Avalista Inválido                                                               ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="53",Descricao="Prazo de vencimento do título excede ao da contratação                                                           ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="57",Descricao="Remessa contendo duas instruções incompatíveis – não protestar e dias deprotesto ou prazo para protesto inválido.",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AA",Descricao="Serviço de cobrança inválido                                                                                     ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AE",Descricao="Título não possui abatimento                                                                                     ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AG",Descricao="Movimento não permitido – Título à vista ou contra apresentação                                                  ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AH",Descricao="Cancelamento de valores inválidos                                                                                ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AI",Descricao="Nossa carteira inválida                                                                                          ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AK",Descricao="Título pertence a outro cliente                                                                                  ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AU",Descricao="Data da ocorrência inválida                                                                                      ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="AY",Descricao="Título deve estar em aberto e vencido para acatar protesto                                                       ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="CB",Descricao="Título possui protesto efetivado/a efetivar hoje                                                                 ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="CT",Descricao="Título já baixado                                                                                                ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="CW",Descricao="Título já transferido                                                                                            ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="DO",Descricao="Título em Prejuízo                                                                                               ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            new OcorrenciaBancariaMotivo{Codigo="99",Descricao="Ocorrência desconhecida na remessa                                                                               ",StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
            }});
            // 19 confirms receipt of a protest order. Like every NaoAlterar entry, it has no
            // Motivos list.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirma Recebimento de Ordem de Protesto     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 20 confirms receipt of a suspension order and maps to NaoAlterar, the same status as
            // the protest confirmation under 19.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirma Recebimento de Ordem de Sustação     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 22 reports a changed "Seu número" and keeps NaoAlterar. The new value is not stored
            // in this table.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "22", Descricao = "Seu número alterado                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 23 reports that the title was sent to a notary office and maps to NaoAlterar; in
            // this table, BaixaEmCartorio is used only by 08.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "23", Descricao = "Título enviado para cartório                  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 24 is the one occurrence description with no trailing spaces, because its text
            // already fills the width the others are padded to. Trimming leaves it unchanged.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "24", Descricao = "Confirma recebimento de ordem de não protestar", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 28 reports tariffs or costs for correspondents. Like the other fee entries (40 and
            // 96 to 99), it maps to NaoAlterar.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "28", Descricao = "Débito de Tarifas/Custas – Correspondentes    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 40 maps to NaoAlterar even though its text mentions settlement, so reading it does
            // not give the title a settled status; only 06 and 08 do that here.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "40", Descricao = "Tarifa de Entrada (debitada na Liquidação)    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 43, a write-off because the title was protested, joins 09 and 10 under Cancelado
            // rather than under BaixaEmCartorio.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "43", Descricao = "Baixado por ter sido protestado               ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(), });
            // 96, 97 and 98 are previous-month tariff entries for instructions, write-offs and
            // entries. All three map to NaoAlterar.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "96", Descricao = "Tarifa Sobre Instruções – Mês anterior        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "97", Descricao = "Tarifa Sobre Baixas – Mês Anterior            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "98", Descricao = "Tarifa Sobre Entradas – Mês Anterior          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // 99 at this level is a tariff on protest and suspension instructions. The same string
            // is a reason code under 16 with a different meaning, so the top-level list and the
            // reason lists must be searched separately.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "99", Descricao = "Tarifa Sobre Instruções de Protesto/Sustação  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), });
            // The list is returned in insertion order, which is ascending by Codigo under ordinal
            // string comparison; nothing here sorts it, so any code that depends on order relies
            // on the order of the Add calls above.
            return ocorrenciaBancarias;
        }

        /// <summary>
        /// Obtem o dicionario de especies de documentos
        /// </summary>
        /// <remarks>
        /// Segundo: http://www.bacen.gov.br/dspace/bitstream/123456789/579/1/CIRC3461.pdf
        /// </remarks>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Maps each two-digit document species code to its name, padded with trailing spaces
            // to the 20-character width of the longest name, Duplicata de Serviço. The collection
            // initializer calls Add, so a repeated key would throw ArgumentException when this
            // method runs. Reading an absent key such as "06" through the indexer throws
            // KeyNotFoundException, while TryGetValue returns false instead. A new dictionary is
            // returned on every call.
            return new Dictionary<string, string>
            {
                {"01", "Duplicata           "},
                {"02", "Nota Promissória    "},
                {"03", "Cheque              "},
                {"04", "Letra de Câmbio     "},
                {"05", "Recibo              "},
                {"08", "Apólice de Seguro   "},
                {"12", "Duplicata de Serviço"},
                {"99", "Outros              "},
            };
        }

        /// <summary>
        /// Returns abbreviations keyed by the same eight species codes as
        /// ObterEspeciesDeDocumentos, so a code found in one dictionary is also found in the other.
        /// For example, "12" gives Duplicata de Serviço there and DS here.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations are neither padded nor fixed-width: most have two letters, but 99 maps
            // to the three-letter OUT. A caller writing them into a fixed-width field must pad or
            // cut them itself.
            return new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
                {"03", "CH"},
                {"04", "LC"},
                {"05", "RC"},
                {"08", "AP"},
                {"12", "DS"},
                {"99", "OUT"},
            };
        }

        /// <summary>
        /// Returns the remittance action codes this table knows, keyed by two-digit strings. Codes
        /// absent from it, such as 03, 07 or 08, have no action name here, and a lookup for them
        /// behaves like any missing dictionary key.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Names are padded with trailing spaces to line up with the longest, Cancelamento de
            // Abatimento, except 18, whose padding is three tab characters. String.Trim removes
            // both kinds, but TrimEnd(' ') would leave the tabs. The same key can mean different
            // things across tables: "02" here requests a write-off, while occurrence "02" confirms
            // an entry, so the two tables must not be mixed.
            return new Dictionary<string, string>
            {
                {"01", "Remessa                   "},
                {"02", "Pedido de Baixa           "},
                {"04", "Concessão de Abatimento   "},
                {"05", "Cancelamento de Abatimento"},
                {"06", "Alteração de Vencimento   "},
                {"09", "Protestar                 "},
                {"10", "Pedido de Não Protestar   "},
                {"18", "Sustar Protesto\t\t\t"},
            };
        }
    }
}
