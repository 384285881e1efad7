/*
 * Builds the lookup tables that a bank-collection file layer uses to turn a bank's return codes
 * and document codes into descriptions and slip statuses. The occurrence table is two levels deep:
 * each top-level occurrence code carries its own status and may carry a list of reason codes, each
 * with its own status. The three dictionary methods map species codes to long names and to short
 * acronyms, and map outgoing command codes to their labels. No state is shared between the
 * methods, and each call builds its tables from scratch.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    /// <summary>
    /// Supplies one bank's concrete tables by overriding the four table methods of TabelasDoBanco,
    /// so code working against the base type gets this bank's codes without knowing which bank it
    /// is.
    /// </summary>
    public class TabelasDoBancoCitibankCbo : TabelasDoBanco
    {
        /// <summary>
        /// Motivos de ocorrência bancária
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is built on every call, so a caller may sort, filter or add to the result
            // without changing what the next caller receives. Codes are two-character strings and
            // are unique within this top-level list.
            List<OcorrenciaBancaria> motivosDeOcorrencia = new List<OcorrenciaBancaria>();

            // Trailing spaces and tabs are part of the stored Descricao, so any exact comparison
            // or fixed-width output sees them; only a trimmed value equals the plain text. Code
            // "02" carries no Motivos, so Motivos keeps whatever default its class gives it.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada confirmada.\t\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Code "03" holds the largest reason table, and each reason repeats Rejeitado so the
            // status can be read at either level. Reason codes are unique only within their
            // parent: "09" here means a duplicated Nosso Número, while "09" under "10" means a
            // write-off ordered by the bank. PadRight(109) right-fills with spaces to 109
            // characters, so "Nosso Número duplicado" (22 characters) gains 87 spaces. A text
            // already 109 or more characters long is returned unchanged, since PadRight never
            // truncates. Reason "86" is stored without PadRight, so its length is not padded to
            // 109.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Transação rejeitada.  \t\t\t\t\t\t\t\t\t\t\t\t\t\t",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>{
					new OcorrenciaBancariaMotivo { Codigo="09", Descricao="Nosso Número duplicado".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="11", Descricao="Forma de cadastro do título inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="15", Descricao="Característica da cobrança incompleta".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="16", Descricao="Id. registro de dados diferente de 1 (pos.1)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="18", Descricao="Vencimento fora do prazo de operação".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="19", Descricao="Rejeitado por processo de crédito".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="20", Descricao="Valor de Juros invalido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="21", Descricao="Espécie de Título Inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="22", Descricao="Número bancário inválido (pos.65)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="23", Descricao="Nosso Número já validado anteriormente".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="24", Descricao="Código de carteira inválido (pos. 108)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="25", Descricao=" d. Ocorrência inválido (pos.109)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="26", Descricao="Seu número inválido (pos. 111)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="27", Descricao="Data de vencimento inválida (pos. 121)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="28", Descricao="Valor do título inválido (pos.127)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="29", Descricao="Banco cobrador inválido (pos.140)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="30", Descricao="Desconto a conceder não confere".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="31", Descricao="Tipo de emissão inválida (pos.148)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="32", Descricao="Código de aceite diferente de N (pos. 150)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="33", Descricao="Data de emissão inválida (pos.151)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="34", Descricao="Cod. Instrução inválido (pos.157)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="38", Descricao="Prazo para instrução inválido (título à vencer)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="39", Descricao="Pedido de protesto não permitido para o título".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="41", Descricao="Tipo ou n.º inscrição sacado inválida (pos.219)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="43", Descricao="Falta nome do sacado (pos.235)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="44", Descricao=" alta endereço do sacado (pos.275)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="46", Descricao="Cep inválido ou praça não coberta (pos.330)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="47", Descricao="Falta Cidade do sacado (pos.335)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="48", Descricao="Falta Sigla da UF do sacado (Pos.350)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="49", Descricao="Sigla UF incompatível com o CEP".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="50", Descricao="Número de seq. de dados inválida (pos.395)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="52", Descricao="Id.de trailler diferente de 9".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="53", Descricao="Erro de sequência do trailler (pos.395)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="56", Descricao="Portfólio destino inexistente".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="57", Descricao="Carteira incompatível (Pos.108)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="58", Descricao="Dias de instrução inválidos (pos.159)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="62", Descricao="Valor do desconto / IOF maior que o valor do título ou zerado".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="63", Descricao="Data do desconto inválida na inclusão.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="67", Descricao="Alteração de dados do Pagador/Sacado Inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="68", Descricao="Alteração inválida (título caucionado).".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="69", Descricao="Data desconto inválida na alteração.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="71", Descricao="Alteração para título não cadastrado.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="74", Descricao="Alteração para título já baixado.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="75", Descricao="Alteração para título já pago.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="76", Descricao="Instrução para protesto de título já em cartório.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="78", Descricao="Alteração de vencimento inválida.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="79", Descricao="Alteração para desconto por antecipação inválida.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="80", Descricao="Data de instrução de desconto inválida.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="81", Descricao="Inclusão de título já cadastrado.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="82", Descricao="mensagem não tratada – sacado não é eletrônico".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="83", Descricao="mensagem não tratada – registro de mensagem sem registro detalhe de título".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="84", Descricao="Conta informada inválida ou não implementada".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="86", Descricao="E-mail inválido (pos 352/391) – campo obrigatório quando a posição 148/149 do arquivo remessa for igual a 08.", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="87", Descricao="Título eletrônico".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="88", Descricao="Título não eletrônico".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="89", Descricao="Tipo de moeda inválida (pos.394)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="90", Descricao="Prorrogação não permitida.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="91", Descricao="Data para pagto. sem juros inválida/ Data de Juros Inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="92", Descricao="Pedido sustação p/ título s/ instrução protesto".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="93", Descricao="Alteração para título já protestado ou em cartório.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="94", Descricao="Abatimento maior que o valor líquido. (pos.206)".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="95", Descricao="Vencimento não informado na alteração.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="96", Descricao="Alteração com vencimento menor que o atual.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="97", Descricao="Falta data de desconto em alteração desta data. Mantendo o vencimento original.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="98", Descricao="Juros de títulos contra apresentação".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="99", Descricao="Instrução de protesto não efetivada por falta de carta de provimento.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U0", Descricao="mínimo inválido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U1", Descricao="máximo inválido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U2", Descricao="Valor da multa inválido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U3", Descricao="Aceita pagamento divergente".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U5", Descricao="Código da Multa Inválido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U6", Descricao="Data da Multa Inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U7", Descricao="Código de Juro inválido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U8", Descricao="Condição de Pagamento inválida".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="U9", Descricao="Tipo de código de barras invalido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="UA", Descricao="Indicador de apresentação vlr mínimo invalido".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="X1", Descricao="Alteração para título com instrução de negativação.".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="X2", Descricao="Título sem instrução de negativação na Serasa".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="X3", Descricao="Pedido de negativação na Serasa não aceito para o título".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="X4", Descricao="Serviço de Negativação na Serasa não contratado ou condição não passível de aceitação".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="X5", Descricao="Pedido de negativação agendado\t".PadRight(109), StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()}
				}
            }); ;
            // Code "06" maps to Baixado, and each of its eight reasons repeats Baixado; the
            // reasons only tell how the payment arrived. Reason "01" mixes tabs with a space, so
            // its stored length differs from its 28-character space-padded siblings even though
            // they look aligned.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação/pagamento.                         \t\t\t\t\t\t\t\t",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>{
					new OcorrenciaBancariaMotivo { Codigo="01", Descricao="Por saldo\t\t\t\t\t ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="02", Descricao="Por conta                   ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="03", Descricao="No próprio Banco            ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="04", Descricao="Compensação Eletrônica (CEL)", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="05", Descricao="Compensação Convencional    ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="07", Descricao="Após feriado local          ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="08", Descricao="Liquidação Parcial Flex     ", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="38", Descricao="Liquidação Interbancária STR", StatusTitulo=StatusDeBoletoEnum.Baixado.To<int>()}
				}
            });
            // Code "07" has no reason list and gets its own status, BaixaDescontado, which keeps a
            // discount-granted return apart from an ordinary payment under "06".
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "07",
                Descricao = "Desconto Concedido.                         \t\t\t\t\t\t\t\t",
                StatusTitulo = StatusDeBoletoEnum.BaixaDescontado.To<int>()
            });
            // Code "10" maps to Cancelado, and each of its seven reasons repeats Cancelado. The
            // reasons say who or what caused the write-off, such as the bank, the client by file
            // or online, time expiry, protest or a move to another portfolio. Reason "09" ends in
            // a tab and two spaces, while the others are padded with spaces to 25 characters.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa/Devolução- Baixa do título.                                          ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>{
					new OcorrenciaBancariaMotivo { Codigo="09", Descricao="Comandada pelo Banco\t  ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="10", Descricao="Comandada Cliente/CNAB   ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="11", Descricao="Comandada Cliente On-line", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="12", Descricao="Decurso de Prazo Cliente ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="13", Descricao="Decurso de Prazo Banco   ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="14", Descricao="Protestado               ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="15", Descricao="Transferido de carteira  ", StatusTitulo=StatusDeBoletoEnum.Cancelado.To<int>()}
				}
            });
            // "11" and "14" use NaoAlterar, so a slip that is still open or had its due date or
            // amount changed keeps whatever status it already had.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "11", Descricao = "Em ser (a vencer).                                                         ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Code "12" (rebate granted) is mapped to Baixado, the same status as the payment code
            // "06", so by status alone the two cannot be told apart.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "12", Descricao = "Abatimento concedido.                                                      ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento e/ou valor alterado.                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Code "15" maps to BaixaEmCartorio, while its single reason "08" carries Rejeitado.
            // The status a slip ends up with therefore depends on whether a caller reads the
            // occurrence level or the reason level.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Pago em cartório.                                                          ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>{
					new OcorrenciaBancariaMotivo { Codigo="08", Descricao="Em cartório", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()}
				}
            });
            // Code "17" reuses reason codes "01" to "04" and their texts from "06", but sets
            // Rejeitado on the occurrence and on each reason. The same reason code can thus map to
            // Baixado or to Rejeitado depending on which parent it is read under.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria
            {
                Codigo = "17",
                Descricao = "Liquidação após baixa / Liquidação de Título não registrado.               ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>{
					new OcorrenciaBancariaMotivo { Codigo="01", Descricao="Por saldo\t\t\t\t\t ", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="02", Descricao="Por conta                   ", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="03", Descricao="No próprio Banco            ", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()},
					new OcorrenciaBancariaMotivo { Codigo="04", Descricao="Compensação Eletrônica (CEL)", StatusTitulo=StatusDeBoletoEnum.Rejeitado.To<int>()}
				}
            });
            // Codes "18" and "26" map to Rejeitado with no reason list, so a caller looking for a
            // reason under them finds none in this table.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "18", Descricao = "Devolução por Decurso de Prazo.                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Codes "19" to "21" confirm that the bank received an instruction, whether to
            // protest, to stop or cancel a protest, or to exclude a credit listing, and each maps
            // to Confirmado like the entry confirmation "02".
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação recebimento da instrução de protesto.                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação recebimento da instrução de sustação/cancelamento de protesto. ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "21", Descricao = "Confirmação de Pedido de Exclusão da Serasa.                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // From here through "95", each code except "26" reports a step in progress or a fee
            // charged and maps to NaoAlterar, so a return line with any of these codes leaves the
            // slip's status as it is.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "22", Descricao = "Título enviado para negativação.                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "23", Descricao = "Título enviado a cartório.                                                 ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "26", Descricao = "Instrução Rejeitada: instrução não acatada.                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "29", Descricao = "Alegação do Sacado                                                         ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "31", Descricao = "Título negativado na Serasa                                                ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "34", Descricao = "Título retirado de cartório: Título sustado.                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // The fee codes "51" to "53" carry only a description and NaoAlterar; no amount is
            // held in this table.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "51", Descricao = "Custa de distribuição                                                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "52", Descricao = "Custa de sustação                                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "53", Descricao = "Custa de protesto                                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "95", Descricao = "Instrução Negativação Cumprida (cliente mudou-se)                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Code "96" (payment intention) leaves the status unchanged. Its cancellation, code
            // "97", also sets NaoAlterar. Only the intention ends, and the slip keeps its
            // current status.
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "96", Descricao = "Intenção de Pagamento                                                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            motivosDeOcorrencia.Add(new OcorrenciaBancaria { Codigo = "97", Descricao = "Cancelamento da Intenção de Pagamento                                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });

            // Returns 26 top-level occurrences in the order they were added, which is ascending by
            // code. Any search for a code has to match the whole two-character string, "02" and
            // not "2".
            return motivosDeOcorrencia;
        }


        /// <summary>
        /// Código dos tipos de especie com as descrições
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {

            // Each call builds a new dictionary through a collection initializer, which calls Add
            // for each pair, so a repeated key would throw ArgumentException when the method runs.
            // Values are space-padded, so "DM Duplicata Mercantil" is stored with trailing spaces
            // up to the length of the longest value.
            return new Dictionary<string, string>(){
				{ "00","Duplicata Mercantil por Indicação"},
				{ "02","DM Duplicata Mercantil           "},
				{ "31","Cartão de Crédito                "}
			};
        }

        /// <summary>
        /// Código dos tipos de especie com as siglas
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {

            // Holds the same three keys as ObterEspeciesDeDocumentos, so a species code found in
            // one dictionary is also found in the other. Example: "02" gives "DM" here and the
            // padded long name there. The trailing comma after the last pair is allowed by C# and
            // adds no entry.
            return new Dictionary<string, string>(){
                { "00","DMI"},
                { "02","DM"},
                { "31","CC"},
            };
        }

        /// <summary>
        /// Código dos tipos de comando de remessa com as descrições
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Command codes are sparse: "03", "11" and the gaps up to "49" are not keys, so an
            // indexer lookup of such a code throws KeyNotFoundException, while TryGetValue returns
            // false. Most labels are space-padded to 39 characters, the length of the "06" label.
            // The "01" label uses tabs and one space instead, so its character count differs from
            // the others. There are 20 commands in all.
            return new Dictionary<string, string>()
            {
                { "01","Remessa\t\t\t\t\t\t\t\t "},
				{ "02","Pedido de Baixa/Devolução              "},
                { "04","Concessão de Abatimento                "},
				{ "05","Cancelamento de Abatimento             "},
				{ "06","Prorrogação de Vencimento/Valor Nominal"},
				{ "07","Concessão de Desconto                  "},
				{ "08","Cancelamento de Desconto               "},
				{ "09","Pedido de Protesto                     "},
				{ "10","Sustar protesto                        "},
				{ "12","Alteração de Juros de Mora             "},
				{ "13","Dispensar Cobrança de Juros de Mora    "},
				{ "14","Alteração de Valor/Percentual de Multa "},
				{ "15","Dispensar Cobrança de Multa            "},
				{ "16","Alteração de Valor/Data de Desconto    "},
				{ "17","Não conceder Desconto                  "},
				{ "18","Alteração do Abatimento                "},
				{ "29","Pedido de negativação                  "},
				{ "31","Alteração de dados do Sacado           "},
				{ "39","Pedido de exclusão de negativação      "},
				{ "49","Sustar protesto e baixar               "}
			};
        }
    }
}
