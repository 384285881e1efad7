/*
 * Supplies one bank's fixed lookup tables for collection files by overriding four methods of
 * TabelasDoBanco. These are the return occurrence codes with the slip status each one sets, the
 * document kinds with their full names and abbreviations, and the instruction codes a remittance
 * may carry. Each method builds its result from literals on every call, holding no fields and no
 * shared state, so the methods can be called in any order and any number of times. Three
 * occurrences, "03", "15" and "16", carry reason sub-lists. Every StatusTitulo, on occurrences and
 * reasons alike, is the int that To<int>() yields for a StatusDeBoletoEnum member. That number is
 * what links a returned code to a change in the slip's state.
 */
#region InfraTipos
using MeldeVel.Infra.Tipos.Extensoes;
#endregion
#region .NET Framework
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
#endregion
using MeldeVel.Infra.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval
{
    /// <summary>
    /// Tabelas de ocorrências, espécies de documentos e ações de remessa do banco
    /// </summary>
    public class TabelasDoBancoDycoval : TabelasDoBanco
    {
        /// <summary>
        /// Retorna Descricao da Ocorrencia para cada Banco
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Every call builds and returns a fresh list, so a caller may add to or change the
            // entries without affecting later calls or other callers.
            List<OcorrenciaBancaria> oR = new List<OcorrenciaBancaria>();
            // The list is built in return-file order: entries with no reasons go in the
            // initializer, and entries that carry a Motivos sub-list are added one at a time so
            // each reason table sits next to the code it belongs to.
            oR = new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria() { Codigo = "01", Descricao = "Entrada Confirmada na CIP\t\t\t\t\t\t\t\t   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria() { Codigo = "02", Descricao = "Entrada Confirmada                                        ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
            };
            // Code "03" is the only entry here whose reasons cover entry rejections. A reason code
            // is unique only within its parent occurrence, so a lookup must match the occurrence
            // code first and then the reason code. "05", for example, appears both here and under
            // "15" with different meanings.
            oR.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                         ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>() { 
                    new OcorrenciaBancariaMotivo(){ Codigo = "03", Descricao = "CEP inválido – Não temos cobrador – Cobrador não Localizado\t\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "04", Descricao = "Sigla do Estado inválida                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05", Descricao = "Data de Vencimento inválida ou fora do prazo mínimo                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "06", Descricao = "Código do Banco inválido                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "08", Descricao = "Nome do sacado não informado                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "10", Descricao = "Logradouro não informado                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "14", Descricao = "Registro em duplicidade                                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "19", Descricao = "Data de desconto inválida ou maior que a data de vencimento                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "20", Descricao = "Valor de IOF não numérico                                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "21", Descricao = "Movimento para título não cadastrado no sistema                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "22", Descricao = "Valor de desconto + abatimento maior que o valor do título                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "25", Descricao = "CNPJ ou CPF do sacado inválido (aceito com restrições)                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "26", Descricao = "Espécies de documento inválida (difere de 01...10,13 e 99)                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "27", Descricao = "Data de emissão do título inválida                                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "28", Descricao = "Seu número não informado                                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "29", Descricao = "CEP é igual a espaço ou zeros; ou não numérico                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "30", Descricao = "Valor do título não numérico ou inválido                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "36", Descricao = "Valor de permanência não numérico                                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "37", Descricao = "Valor de permanência inconsistente, pois, dentro de um mês, será maior que o valor do título                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "38", Descricao = "Valor de desconto/abatimento não numérico ou inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "39", Descricao = "Valor de abatimento não numérico                                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "42", Descricao = "Título já existente em nossos registros. Nosso número não aceito                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "43", Descricao = "Título enviado em duplicidade nesse movimento                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "44", Descricao = "Título zerado ou em branco; ou não numérico na remessa                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "46", Descricao = "Título enviado fora da faixa de Nosso Número, estipulada para o cliente.                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "51", Descricao = "Tipo/Número de Inscrição Sacador/Avalista Inválido                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "52", Descricao = "Sacador/Avalista não informado                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "53", Descricao = "Prazo de vencimento do título excede ao da contratação                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "54", Descricao = "Banco informado não é nosso correspondente 140-142                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "55", Descricao = "Banco correspondente informado não cobra este CEP ou não possui faixas de CEP cadastradas                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "56", Descricao = "Nosso número no correspondente não foi informado                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "57", Descricao = "Remessa contendo duas instruções incompatíveis – não protestar e dias de protesto ouprazo para protesto inválido.  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "58", Descricao = "Entradas Rejeitadas – Reprovado no Represamento para Análise                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "60", Descricao = "CNPJ/CPF do sacado inválido – título recusado                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "87", Descricao = "Excede Prazo máximo entre emissão e vencimento                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "99", Descricao = "Título não acatado pelo banco – entrar em contato Gerente da conta                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },

                    new OcorrenciaBancariaMotivo(){ Codigo = "AA", Descricao = "Serviço de Cobrança inválido                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AB", Descricao = "Nossa Carteira inválida                                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AE", Descricao = "Título não possui abatimento                                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AI", Descricao = "Nossa Cobrança inválida                                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AJ", Descricao = "Modalidade com bancos correspondentes inválida                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AL", Descricao = "Sacado impedido de entrar nesta cobrança                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AU", Descricao = "Data de ocorrência inválida                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AV", Descricao = "Valor de tarifa de cobrança inválida                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "AX", Descricao = "Título em pagamento parcial                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BC", Descricao = "Análise gerencial-sacado inválido p/operação crédito                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BD", Descricao = "Análise gerencial-sacado inadimplente                                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BE", Descricao = "Análise gerencial-sacado difere do exigido                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BF", Descricao = "Análise gerencial-vencto excede vencto da operação de crédito                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BG", Descricao = "Análise gerencial-sacado com baixa liquidez                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "BH", Descricao = "Análise gerencial-sacado excede concentração                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CC", Descricao = "Valor de iof incompatível com a espécie documento                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CD", Descricao = "Efetivação de protesto sem agenda válida                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CE", Descricao = "Título não aceito - pessoa física                                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CF", Descricao = "Excede prazo máximo da entrada ao vencimento                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CG", Descricao = "Título não aceito – por análise gerencial                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CH", Descricao = "Título em espera – em análise pelo banco                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CJ", Descricao = "Análise gerencial-vencto do titulo abaixo przcurto                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CK", Descricao = "Análise gerencial-vencto do titulo abaixo przlongo                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "CS", Descricao = "Título rejeitado pela checagem de duplicatas                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DA", Descricao = "Análise gerencial – Entrada de Título Descontado com limite cancelado                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DB", Descricao = "Análise gerencial – Entrada de Título Descontado com limite vencido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DC", Descricao = "Análise gerencial - cedente com limite cancelado                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DD", Descricao = "Análise gerencial – cedente é sacado e teve seu limite cancelado                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DE", Descricao = "Análise gerencial - apontamento no Serasa                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DG", Descricao = "Endereço sacador/avalista não informado                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DH", Descricao = "Cep do sacador/avalista não informado                                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DI", Descricao = "Cidade do sacador/avalista não informado                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DJ", Descricao = "Estado do sacador/avalista inválido ou n informado                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DM", Descricao = "Cliente sem Código de Flash cadastrado no cobrador                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DN", Descricao = "Título Descontado com Prazo ZERO – Recusado                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DP", Descricao = "Data de Referência menor que a Data de Emissão do Título                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "DT", Descricao = "Nosso Número do Correspondente não deve ser informado                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "EB", Descricao = "HSBC não aceita endereço de sacado com mais de 38 caracteres                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                }
            });

            // Occurrences without a Motivos list leave it unset here, so code that walks reasons
            // must handle a missing list for these entries as well as for "01" and "02".
            oR.Add(new OcorrenciaBancaria() { Codigo = "05", Descricao = "Campo Livre Alterado                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Normal settlement marks the slip Baixado, while "09" and "10" below mark it
            // Cancelado. Callers that sum up paid slips therefore rely on this choice of status
            // per code, not on the word "Baixa" in the description.
            oR.Add(new OcorrenciaBancaria() { Codigo = "06", Descricao = "Liquidação Normal                                         ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            // Settlement through the notary office gets its own status, BaixaEmCartorio, so it can
            // be told apart from a normal settlement under "06".
            oR.Add(new OcorrenciaBancaria() { Codigo = "08", Descricao = "Liquidação em Cartório                                    ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            // Automatic write-off and write-off after settlement both map to Cancelado, not
            // Baixado. Changing either one changes how a slip is classed after the return file is
            // processed.
            oR.Add(new OcorrenciaBancaria() { Codigo = "09", Descricao = "Baixa Automática                                          ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            // The text of "10" speaks of the slip having been settled, yet its StatusTitulo
            // matches "09" rather than "06". Code that decides by reading the description would
            // class it differently from the status stored here. Like "09", it is added with no
            // Motivos list, so a record carrying "10" has no reason table to consult even if the
            // file has a reason field filled in. Its description is padded with trailing spaces
            // like most of its neighbours, so a text comparison has to trim it first.
            oR.Add(new OcorrenciaBancaria() { Codigo = "10", Descricao = "Baixa pôr ter sido liquidado                              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            // Changes the bank accepted, such as abatement, due date, free field and "seu número",
            // all map to Confirmado. The slip stays active and only the status is refreshed.
            oR.Add(new OcorrenciaBancaria() { Codigo = "12", Descricao = "Confirma Abatimento                                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Cancelling an abatement also yields Confirmado, not Cancelado. The word "Cancelado"
            // in the text refers to the abatement, while the slip itself stays active. This is a
            // case where the enum member cannot be inferred from the wording. With "12" and "13"
            // both mapped to Confirmado, a return file that confirms an abatement and later
            // cancels it leaves the slip with the same status either way. Only the occurrence code
            // tells the two events apart, so any handling of the abatement amount must branch on
            // Codigo, not on StatusTitulo.
            oR.Add(new OcorrenciaBancaria() { Codigo = "13", Descricao = "Abatimento Cancelado                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // A due-date change is "14" in this return table, but the remittance action with the
            // matching wording is "06" in ObterAcoesDaRemessa. In this table, "06" means normal
            // settlement with Baixado. Because the two tables reuse the same two-digit strings for
            // unrelated meanings, turning a sent instruction into its expected return code takes
            // an explicit mapping. Looking up the same string in the other table gives the wrong
            // entry. For example, looking up remittance "06" here would report a settlement
            // instead of a due-date change.
            oR.Add(new OcorrenciaBancaria() { Codigo = "14", Descricao = "Vencimento Alterado                                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });

            // Code "15" rejects a write-off request. Its reasons repeat codes used under "03" with
            // different texts, so the reason list must be picked by the parent occurrence.
            oR.Add(new OcorrenciaBancaria()
            {
                Codigo = "15",
                Descricao = "Baixa Rejeitada                                           ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>() { 
                    new OcorrenciaBancariaMotivo(){ Codigo = "05", Descricao = "Solicitação de baixa para título já baixado ou liquidado\t", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "06", Descricao = "Solicitação de baixa para título não registrado no sistema ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "08", Descricao = "Solicitação de baixa para título em float                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                }
            });

            // Code "16" rejects an instruction sent in the remittance. The slip status becomes
            // Rejeitado even though the slip may still be registered at the bank, because every
            // reason here carries Rejeitado.
            oR.Add(new OcorrenciaBancaria()
            {
                Codigo = "16",
                Descricao = "Instrução Rejeitada                                       ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>() { 
                    new OcorrenciaBancariaMotivo(){ Codigo = "04", Descricao = "Data de Vencimento não numérica ou inválida\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05", Descricao = "Data de vencimento inválida ou fora do prazo mínimo                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "14", Descricao = "Registro em duplicidade                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "19", Descricao = "Data de desconto inválida ou maior que a data de vencimento                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "20", Descricao = "Campo livre informado                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "21", Descricao = "Título não registrado no sistema                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "22", Descricao = "Título baixada ou liquidado                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "26", Descricao = "Espécie de documento inválida                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "27", Descricao = "Instrução não aceita, pôr não ter sido emitida ordem de protesto ao cartório                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "28", Descricao = "Título tem instrução de cartório ativa                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "29", Descricao = "Título não tem instrução de cartório ativa                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "30", Descricao = "Existe instrução de não protestar, ativa para o título                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "36", Descricao = "Valor de permanência (mora) não numérico                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "37", Descricao = "Título Descontado Instrução não permitida para a carteira                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "38", Descricao = "Valor do abatimento não numérico ou maior que a soma do valor do título + permanência + multa  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "39", Descricao = "Título em cartório                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "40", Descricao = "Instrução recusada - cobrança vinculada / caucionada                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "44", Descricao = "Título zerado ou em brancos ou não numérico na remessa                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "99", Descricao = "Ocorrência desconhecida na remessa                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                }
            });

            // Confirmations of protest, stay of protest, "do not protest" and sending to the
            // notary all keep the slip Confirmado. Only "43" below ends it after protest.
            oR.Add(new OcorrenciaBancaria() { Codigo = "19", Descricao = "Confirma Recebimento de Ordem de Protesto                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // The stay-of-protest confirmation keeps the slip Confirmado. The string "20" also
            // appears twice as a reason code with other meanings: under "03" it is a non-numeric
            // IOF value, and under "16" it is a free field that was sent. A record with occurrence
            // "16" and reason "20" therefore means an instruction was refused. Occurrence "20" on
            // its own means a stay order was accepted. This works only because reasons are read
            // from the list of the occurrence they sit under.
            oR.Add(new OcorrenciaBancaria() { Codigo = "20", Descricao = "Confirma Recebimento de Ordem de Sustação                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Entries are added in ascending order of their code strings: "01", "02", "03", "05"
            // and so on up to "99". Nothing in the method sorts the list afterwards, so a new code
            // keeps this order only if it is inserted by hand at its place. Code that relies on
            // position, for example a binary search, depends on this. "22" also reappears as a
            // reason under "03", where the discount plus abatement exceeds the slip value, and
            // under "16", where the slip is already written off or settled.
            oR.Add(new OcorrenciaBancaria() { Codigo = "22", Descricao = "Seu Número Alterado                                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Sending the slip to the notary leaves it Confirmado, so the slip still counts as
            // open at this step. Of the notary-related codes in this list, only "08" uses
            // BaixaEmCartorio and only "43" uses Baixado. A slip is therefore closed by one of
            // those two codes and never by "19", "23" or "24" alone. Reasons "28" and "29" under
            // "16" refer to whether a notary instruction is active. They explain refusals and do
            // not change this mapping.
            oR.Add(new OcorrenciaBancaria() { Codigo = "23", Descricao = "Título enviado para Cartório                              ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // This entry confirms an order not to protest, and its wording matches remittance
            // action "10" ("Pedido de não protestar"). The remittance code and this return code
            // are different strings. Reason "30" under "16" reports a refusal because such a "do
            // not protest" instruction is already active. That refusal sets Rejeitado through
            // "16", while this confirmation keeps Confirmado. The same underlying instruction can
            // therefore leave the slip in either state, depending on which occurrence the bank
            // returns.
            oR.Add(new OcorrenciaBancaria() { Codigo = "24", Descricao = "Confirma recebimento de ordem de não protestar            ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Fee-only occurrences map to NaoAlterar, so processing them records the charge
            // without touching the slip's current status. This covers "28", "40" and "96" to "99".
            oR.Add(new OcorrenciaBancaria() { Codigo = "28", Descricao = "Débito de tarifas/custas – Correspondentes                ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // The entry fee is described as debited at settlement, but the code still maps to
            // NaoAlterar and not Baixado. A record with "40" must not be taken as proof of
            // payment, even though the text mentions settlement. Only "06" and "08" among the
            // settlement texts change the status. The same string "40" is also a reason under
            // "16", meaning an instruction refused because the collection is linked or pledged,
            // which is unrelated to fees.
            oR.Add(new OcorrenciaBancaria() { Codigo = "40", Descricao = "Tarifa de entrada (debitada na liquidação)                ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // A write-off after protest maps to Baixado, the same status as the normal settlement
            // under "06".
            oR.Add(new OcorrenciaBancaria() { Codigo = "43", Descricao = "Baixado por ter sido protestado                           ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            // Codes "96" to "99" are charges for the previous month, not events about a single
            // slip's state. Mapping all four to NaoAlterar keeps a fee record from overwriting the
            // status set by the slip's own occurrence. For example, a slip that received "06"
            // stays Baixado when a later "96" line arrives for it. None of these four entries
            // carries a Motivos list.
            oR.Add(new OcorrenciaBancaria() { Codigo = "96", Descricao = "Tarifa sobre instruções – Mês anterior                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Write-off events "09", "10" and "43" change the slip to Cancelado or Baixado. This
            // monthly fee on write-offs, although its text also says "baixas", leaves the status
            // unchanged. As elsewhere in this table, the word in the description does not decide
            // the status; the enum member set on StatusTitulo does. Changing this entry to a
            // closing status would close slips whenever the monthly fee statement is processed.
            oR.Add(new OcorrenciaBancaria() { Codigo = "97", Descricao = "Tarifa sobre baixas – Mês anterior                        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // This list holds two entry-fee codes: "40", debited at settlement, and "98", for the
            // previous month's entries. Both are NaoAlterar, so neither one confirms the slip.
            // Confirmation of an entry comes only from "01" or "02". A caller that wants to total
            // entry charges has to collect both codes, since no field in OcorrenciaBancaria marks
            // an entry as a fee other than its code and text.
            oR.Add(new OcorrenciaBancaria() { Codigo = "98", Descricao = "Tarifa sobre entradas – Mês anterior                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // This is the longest description and the only one with no trailing spaces. The
            // shorter ones are padded with spaces, and a few with tab characters, so any
            // comparison or display should trim first. The string "99" has four distinct meanings
            // across this class: this monthly protest fee, "Outros" among the document kinds, a
            // slip not accepted under "03", and an unknown occurrence under "16". Each use has to
            // be resolved against the right table or parent.
            oR.Add(new OcorrenciaBancaria() { Codigo = "99", Descricao = "Tarifa sobre instrução de protesto/sustação – mês anterior", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });

            // Codes are not numerically contiguous. Codes absent from this list, such as "04",
            // "07", "11" or "17", have no entry, so a lookup for them finds nothing and the caller
            // must handle that case.
            return oR;
        }

        /// <summary>
        /// These are the document kinds this bank accepts. The keys are the two-digit codes written
        /// to the remittance, and they must match the keys in ObterSiglaEspeciesDeDocumentos one
        /// for one.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A new dictionary is returned on every call, so callers may change it freely. Codes
            // outside these four keys have no description here.
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata Mercantil (DM)" },
                { "05", "Recibo" },
                { "12", "Duplicata de Serviço (DS)" },
                { "99", "Outros" },
            };
        }

        /// <summary>
        /// Abbreviations use the same keys as ObterEspeciesDeDocumentos. Adding a kind to one
        /// method without adding it to the other leaves a code with a description but no
        /// abbreviation, or the reverse.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Keys match ObterEspeciesDeDocumentos exactly. For example, "05" gives "Recibo" there
            // and "RC" here, and "12" gives "Duplicata de Serviço (DS)" there and "DS" here. "OUT"
            // for "99" is three characters while the other abbreviations are two, so a fixed-width
            // field that prints the abbreviation must allow three. Indexing either dictionary with
            // a key it lacks, such as "02", throws KeyNotFoundException. TryGetValue returns false
            // instead, which lets the caller handle an unsupported kind.
            return new Dictionary<string, string>()
            {
                { "01", "DM" },
                { "05", "RC" },
                { "12", "DS" },
                { "99", "OUT" },
            };
        }


        /// <summary>
        /// Instruction codes that may be sent in a remittance file. They are a separate code space
        /// from the return occurrence codes above, so "09" here means protest while "09" in the
        /// return means automatic write-off.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Values are padded with trailing spaces to a common width, like the occurrence
            // descriptions. Callers that compare or display the text may need to trim it.
            return new Dictionary<string, string>()
            {
                { "01", "Remessa                              " },
                { "02", "Pedido de baixa                      " },
                { "04", "Concessão de abatimento              " },
                { "06", "Alteração de vencimento              " },
                { "09", "Protestar                            " },
                { "10", "Pedido de não protestar              " },
                { "18", "Sustar protesto                      " },
            };
        }
    }
}
