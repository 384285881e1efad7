/*
 * Supplies the fixed lookup tables for a CNAB 400 billing layout. These are the return occurrence
 * codes, the boleto status each one maps to and the reason sub-codes under some of them, plus
 * document species names, their abbreviations and remittance action names. Every method builds a
 * new collection from literals on each call and keeps no fields or shared state, so calls can come
 * in any order and callers may modify what they get back. OcorrenciaBancarias nests reason lists
 * under some occurrences. The three dictionaries are flat code-to-text maps keyed by strings, and
 * the species and abbreviation maps share the same key set.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400
{
    /// <summary>
    /// Holds no fields. Each override below answers one kind of lookup declared by TabelasDoBanco,
    /// so code written against the base type reaches these tables through virtual dispatch.
    /// </summary>
    public class TabelasDoBancoCaixaCnab400 : TabelasDoBanco
    {
        /// <summary>
        /// Builds 34 occurrence entries in ascending code order, from 01 to 99, and attaches a
        /// Motivos list only to 02, 21, 22, 23, 25, 52, 53 and 99. A reader that finds an entry by
        /// Codigo and then a reason by its Codigo sees two StatusTitulo values, one per level; the
        /// two levels agree for every occurrence except 53. The list is rebuilt on every call, so
        /// changes a caller makes to it never reach later calls.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Callers see entries in insertion order, and nothing sorts the list afterwards.
            // Keeping it ascending depends on adding a new code at its place in the sequence
            // below.
            List<OcorrenciaBancaria> ocorrenciaBancarias = new List<OcorrenciaBancaria>();
            // Codes are two-character strings with a leading zero, so a lookup with "1" does not
            // equal "01". Descriptions carry trailing spaces that pad them to one width, so an
            // exact text comparison on Descricao has to trim them first. StatusTitulo holds the
            // integer produced by the To<int>() extension, not the enum value itself.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "01", Descricao = "Entrada Confirmada                                            ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });

            // Kept in a variable instead of being added inline because its Motivos are assigned
            // first. The status Cancelado belongs to the occurrence as a whole, and each of its
            // reasons repeats it.
            var cancelamentoTitulo = new OcorrenciaBancaria { Codigo = "02", Descricao = "Baixa Manual Confirmada                                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() };

            // Reason codes under 02, 23 and 25 are three digits wide (009 to 011), while the
            // reasons under 52, 53 and 99 are two digits wide. The width of a reason code
            // therefore depends on the occurrence it belongs to, and "9" or "09" would not match
            // "009" here.
            var motivosCancelados = new List<OcorrenciaBancariaMotivo>();
            motivosCancelados.Add(new OcorrenciaBancariaMotivo { Codigo = "009", Descricao = "Comandada Banco              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosCancelados.Add(new OcorrenciaBancariaMotivo { Codigo = "010", Descricao = "Comandada Cliente via Arquivo", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosCancelados.Add(new OcorrenciaBancariaMotivo { Codigo = "011", Descricao = "Comandada Cliente On-line    ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            // This list object belongs to occurrence 02 only. Occurrences 23 and 25 build their
            // own lists with the same three codes, so editing one occurrence's reasons leaves the
            // others unchanged.
            cancelamentoTitulo.Motivos = motivosCancelados;

            // Appended only after its Motivos are set, which places it after 01 and before 03 in
            // the returned list.
            ocorrenciaBancarias.Add(cancelamentoTitulo);

            // Codes 03 to 12 confirm changes to an existing title. All of them map to Confirmado,
            // the same status as entry confirmation 01, so none of them moves the title to a
            // settled or cancelled status.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "03", Descricao = "Abatimento Concedido                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "04", Descricao = "Abatimento Cancelado                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "05", Descricao = "Vencimento Alterado                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "06", Descricao = "Uso da Empresa Alterado                                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "07", Descricao = "Prazo de Protesto Alterado                                    ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "08", Descricao = "Prazo de Devolução Alterado                                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // 09 and 10 both confirm a change; 10 also covers reissuing the boleto, but both yield
            // Confirmado, so the status alone does not tell them apart.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "09", Descricao = "Alteração Confirmada                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "10", Descricao = "Alteração com reemissão de boleto confirmada                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "11", Descricao = "Alteração da opção de Protesto para Devolução Confirmada      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "12", Descricao = "Alteração da opção de Devolução para Protesto Confirmada      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // Numbering jumps from 12 to 20: codes 13 to 19 have no entry, so searching the list
            // for one of them finds nothing.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "20", Descricao = "Em Ser                                                        ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });

            // Six payment channels, 002 to 008 with no 001 or 005, each mapped to Baixado. This
            // list is attached to code 21 below, while code 22 receives a separately built list
            // with the same codes.
            var motivosDoLiquidadoEmCartorio = new List<OcorrenciaBancariaMotivo>();
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "002", Descricao = "Unidade Lotérica             ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "003", Descricao = "Agências CAIXA               ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "004", Descricao = "Compensação Eletrônica       ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "006", Descricao = "Internet Banking             ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "007", Descricao = "Correspondente CAIXA Aqui    ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            motivosDoLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "008", Descricao = "Em Cartorio                  ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });

            // Worked example: a return line with occurrence 21 and reason 003 resolves to this
            // entry and to reason 003 in the list above, and both give Baixado.
            var liquidado = new OcorrenciaBancaria { Codigo = "21", Descricao = "Liquidação                                                    ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() };
            // Each reason object is created for this list alone, so no reason instance is shared
            // with occurrence 22.
            liquidado.Motivos = motivosDoLiquidadoEmCartorio;

            ocorrenciaBancarias.Add(liquidado);

            // Uses the same reason codes as 21, but the occurrence and every reason map to
            // BaixaEmCartorio. Reason 003 under 22 yields BaixaEmCartorio, where under 21 it
            // yields Baixado. A reason therefore has to be looked up inside its own occurrence's
            // Motivos, not across the whole table.
            var liquidadoEmCartorio = new OcorrenciaBancaria { Codigo = "22", Descricao = "Liquidação em Cartório                                        ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() };
            // Fresh list and fresh reason objects; only the StatusTitulo values differ from the
            // list under 21.
            var motivosLiquidadoEmCartorio = new List<OcorrenciaBancariaMotivo>();
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "002", Descricao = "Unidade Lotérica             ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "003", Descricao = "Agências CAIXA               ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "004", Descricao = "Compensação Eletrônica       ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "006", Descricao = "Internet Banking             ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "007", Descricao = "Correspondente CAIXA Aqui    ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });
            motivosLiquidadoEmCartorio.Add(new OcorrenciaBancariaMotivo { Codigo = "008", Descricao = "Em Cartorio                  ", StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() });

            // Assigned before the Add, so the entry goes into the list already carrying its
            // reasons.
            liquidadoEmCartorio.Motivos = motivosLiquidadoEmCartorio;
            ocorrenciaBancarias.Add(liquidadoEmCartorio);

            // 23 repeats the shape of 02: status Cancelado and reasons 009, 010 and 011, each also
            // Cancelado.
            var baixaPorDevolucao = new OcorrenciaBancaria { Codigo = "23", Descricao = "Baixa por Devolução                                           ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() };
            // Another independent list instance holding the same three reasons as 02.
            var motivosDoCancelado = new List<OcorrenciaBancariaMotivo>();
            motivosDoCancelado.Add(new OcorrenciaBancariaMotivo { Codigo = "009", Descricao = "Comandada Banco              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosDoCancelado.Add(new OcorrenciaBancariaMotivo { Codigo = "010", Descricao = "Comandada Cliente via Arquivo", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosDoCancelado.Add(new OcorrenciaBancariaMotivo { Codigo = "011", Descricao = "Comandada Cliente On-line    ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            baixaPorDevolucao.Motivos = motivosDoCancelado;
            ocorrenciaBancarias.Add(baixaPorDevolucao);

            // Same shape as 23, again with its own list. Codes 02, 23 and 25 can be told apart by
            // Codigo and Descricao, not by status.
            var baixaPorProtesto = new OcorrenciaBancaria { Codigo = "25", Descricao = "Baixa por Protesto                                            ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() };
            var motivosDaBaixaPorProtesto = new List<OcorrenciaBancariaMotivo>();
            motivosDaBaixaPorProtesto.Add(new OcorrenciaBancariaMotivo { Codigo = "009", Descricao = "Comandada Banco              ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosDaBaixaPorProtesto.Add(new OcorrenciaBancariaMotivo { Codigo = "010", Descricao = "Comandada Cliente via Arquivo", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            motivosDaBaixaPorProtesto.Add(new OcorrenciaBancariaMotivo { Codigo = "011", Descricao = "Comandada Cliente On-line    ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() });
            baixaPorProtesto.Motivos = motivosDaBaixaPorProtesto;

            ocorrenciaBancarias.Add(baixaPorProtesto);

            // The protest-related events 26 to 29 and the title change 30 keep the status at
            // Confirmado.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "26", Descricao = "Título enviado para Cartório                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "27", Descricao = "Sustação de Protesto                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "28", Descricao = "Estorno de Protesto                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "29", Descricao = "Estorno de Sustação de Protesto                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "30", Descricao = "Alteração de Título                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // NaoAlterar is used by the fee notices 31, 32 and 34 and, below, by 51 and 53. These
            // entries carry a status value like any other, so telling them apart from real status
            // changes is left to whatever reads StatusTitulo.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "31", Descricao = "Tarifa sobre Título Vencido                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "32", Descricao = "Outras Tarifas de Alteração                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // Reversal of a write-off or settlement maps back to Confirmado.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "33", Descricao = "Estorno de Baixa / Liquidação                                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "34", Descricao = "Tarifas Diversas                                              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });
            // 35 is the second settlement code mapped to Baixado, next to 21. No Motivos are
            // assigned to it here, so it carries no payment-channel reasons.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "35", Descricao = "Liquidação On-line                                            ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() });
            // Like 33, this reversal maps to Confirmado, taking a title reported by 35 back to the
            // open status.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "36", Descricao = "Estorno de Liquidação On-line                                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "37", Descricao = "Transferência para a cobrança simples                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() });
            // 38 is the only code mapped to Descontado; its counterpart 37 maps to Confirmado.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "38", Descricao = "Transferência para a cobrança descontada                      ", StatusTitulo = StatusDeBoletoEnum.Descontado.To<int>() });
            // Numbering jumps from 38 to 51: codes 39 to 50 have no entry.
            ocorrenciaBancarias.Add(new OcorrenciaBancaria { Codigo = "51", Descricao = "Reconhecido pelo pagador DDA                                  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() });

            // The variable is named reconhecidoPagadorDDA, but the entry is code 52, whose
            // description is the not-recognised case. The occurrence and all its reasons map to
            // Rejeitado.
            var reconhecidoPagadorDDA = new OcorrenciaBancaria { Codigo = "52", Descricao = "Não reconhecido pelo pagador DDA                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() };
            // Holds 26 two-digit reason codes with gaps, for example nothing from 03 to 07 or from
            // 14 to 19. The same 26 codes and texts are built again as separate lists under 53 and
            // 99.
            var motivosDoNaoReconhecido = new List<OcorrenciaBancariaMotivo>();
            // Reason texts here are padded with trailing spaces to the length of the longest one,
            // entry 20, which ends with no padding. That is why the shorter texts end in long runs
            // of spaces.
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Movimento sem Beneficiário Correspondente                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Movimento sem Título Correspondente                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Movimento para título já com movimentação no dia                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Nosso Número não pertence ao Beneficiário                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Inclusão de título já existente na base                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Movimento duplicado                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Entrada Inválida para Cobrança Caucionada (Beneficiário não possui conta Caução)                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "CEP do Pagador não encontrado (não foi possível a determinação da Agência Cobradora para o título)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Agência cobradora não encontrada (agência designada para cobradora não cadastrada no sistema)     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Agência Beneficiário não encontrada (Agência do Beneficiário não cadastrada no sistema)           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Data de vencimento inválida                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "44", Descricao = "CEP do sacado inválido                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Data de Vencimento com prazo superior ao limite                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "49", Descricao = "Prazo de protesto/devolução inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "50", Descricao = "Movimento inválido para título enviado a Cartório                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "Faixa de CEP da Agência Cobradora não abrange CEP do Pagador                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "Título já com opção de Devolução                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "Processo de Protesto em andamento                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Título já com opção de Protesto                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Processo de devolução em andamento                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "59", Descricao = "Novo prazo p/ Protesto/Devolução inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "76", Descricao = "Alteração do prazo de protesto inválida                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "77", Descricao = "Alteração do prazo de devolução inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "82", Descricao = "CNPJ/CPF do Pagador inválido (dígito não confere)                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "83", Descricao = "Número do Documento (seu número) inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoNaoReconhecido.Add(new OcorrenciaBancariaMotivo { Codigo = "84", Descricao = "Protesto inválido para título sem Número do documento (seu número)                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // This list stays attached to 52 alone; the lists under 53 and 99 are separate objects
            // with equal content.
            reconhecidoPagadorDDA.Motivos = motivosDoNaoReconhecido;

            ocorrenciaBancarias.Add(reconhecidoPagadorDDA);


            // 53 is the only occurrence whose own status, NaoAlterar, differs from its reasons'
            // status, Rejeitado. For a 53 line, reading StatusTitulo from the occurrence gives
            // NaoAlterar, while reading it from reason 09 under 53 gives Rejeitado, so the level a
            // reader consults decides the outcome.
            var recusadoDDA = new OcorrenciaBancaria { Codigo = "53", Descricao = "Recusado no DDA                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() };
            // Same 26 codes and texts as under 52; only the owning occurrence's status differs.
            var motivosDoRecusado = new List<OcorrenciaBancariaMotivo>();
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Movimento sem Beneficiário Correspondente                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Movimento sem Título Correspondente                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Movimento para título já com movimentação no dia                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Nosso Número não pertence ao Beneficiário                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Inclusão de título já existente na base                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Movimento duplicado                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Entrada Inválida para Cobrança Caucionada (Beneficiário não possui conta Caução)                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "CEP do Pagador não encontrado (não foi possível a determinação da Agência Cobradora para o título)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Agência cobradora não encontrada (agência designada para cobradora não cadastrada no sistema)     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Agência Beneficiário não encontrada (Agência do Beneficiário não cadastrada no sistema)           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Data de vencimento inválida                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "44", Descricao = "CEP do sacado inválido                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Data de Vencimento com prazo superior ao limite                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "49", Descricao = "Prazo de protesto/devolução inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "50", Descricao = "Movimento inválido para título enviado a Cartório                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "Faixa de CEP da Agência Cobradora não abrange CEP do Pagador                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "Título já com opção de Devolução                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "Processo de Protesto em andamento                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Título já com opção de Protesto                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Processo de devolução em andamento                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "59", Descricao = "Novo prazo p/ Protesto/Devolução inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "76", Descricao = "Alteração do prazo de protesto inválida                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "77", Descricao = "Alteração do prazo de devolução inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "82", Descricao = "CNPJ/CPF do Pagador inválido (dígito não confere)                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "83", Descricao = "Número do Documento (seu número) inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDoRecusado.Add(new OcorrenciaBancariaMotivo { Codigo = "84", Descricao = "Protesto inválido para título sem Número do documento (seu número)                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // Attached before the Add, like every other occurrence with reasons.
            recusadoDDA.Motivos = motivosDoRecusado;

            ocorrenciaBancarias.Add(recusadoDDA);


            // 99 is the general rejection entry and the last in the list. Its status and all its
            // reasons map to Rejeitado, matching 52 rather than 53.
            var rejeicao = new OcorrenciaBancaria { Codigo = "99", Descricao = "Rejeição do Título – Código rejeição informado nas pos 80 a 82", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() };
            // The third copy of the 26-reason list, code for code and text for text the same as
            // under 52 and 53.
            var motivosDaRejeicao = new List<OcorrenciaBancariaMotivo>();
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Movimento sem Beneficiário Correspondente                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Movimento sem Título Correspondente                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Movimento para título já com movimentação no dia                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Nosso Número não pertence ao Beneficiário                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Inclusão de título já existente na base                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Movimento duplicado                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Entrada Inválida para Cobrança Caucionada (Beneficiário não possui conta Caução)                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "CEP do Pagador não encontrado (não foi possível a determinação da Agência Cobradora para o título)", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Agência cobradora não encontrada (agência designada para cobradora não cadastrada no sistema)     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Agência Beneficiário não encontrada (Agência do Beneficiário não cadastrada no sistema)           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Data de vencimento inválida                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "44", Descricao = "CEP do sacado inválido                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Data de Vencimento com prazo superior ao limite                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "49", Descricao = "Prazo de protesto/devolução inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "50", Descricao = "Movimento inválido para título enviado a Cartório                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "Faixa de CEP da Agência Cobradora não abrange CEP do Pagador                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "Título já com opção de Devolução                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "Processo de Protesto em andamento                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Título já com opção de Protesto                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Processo de devolução em andamento                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "59", Descricao = "Novo prazo p/ Protesto/Devolução inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "76", Descricao = "Alteração do prazo de protesto inválida                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "77", Descricao = "Alteração do prazo de devolução inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "82", Descricao = "CNPJ/CPF do Pagador inválido (dígito não confere)                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "83", Descricao = "Número do Documento (seu número) inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            motivosDaRejeicao.Add(new OcorrenciaBancariaMotivo { Codigo = "84", Descricao = "Protesto inválido para título sem Número do documento (seu número)                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() });
            // After this assignment, every occurrence with reasons has its list set before being
            // appended.
            rejeicao.Motivos = motivosDaRejeicao;
            ocorrenciaBancarias.Add(rejeicao);
            // Nothing is cached: each call allocates the full list again, together with every
            // entry and reason object.
            return ocorrenciaBancarias;
        }


        /// <summary>
        /// Maps each document species code to its display name. Keys run "1" to "26" and "30" to
        /// "32", with no leading zero and no 27 to 29, 29 entries in all. Values are padded with
        /// trailing spaces to the width of the longest name, key "3".
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A collection initializer calls Add for each pair, so a duplicate key here would
            // throw ArgumentException on every call. Reading a missing key such as "01" or "27"
            // through the indexer throws KeyNotFoundException, while TryGetValue returns false.
            return new Dictionary<string, string>
            {
                {"1", "Duplicata Mercantil               "},
                {"2", "Nota Promissória                  "},
                {"3", "Duplicata de Prestação de Serviços"},
                {"4", "Cheque                            "},
                {"5", "Nota de Seguro                    "},
                {"6", "Letra de Câmbio                   "},
                {"7", "Duplicata Mercantil p/ Indicação  "},
                {"8", "Nota de Crédito Comercial         "},
                {"9", "Outros                            "},
                {"10", "Nota de Crédito Industrial        "},
                {"11", "Nota de Crédito Rural             "},
                {"12", "Duplicata de Serviço              "},
                {"13", "Nota Promissória Rural            "},
                {"14", "Triplicata Mercantil              "},
                {"15", "Triplicata de Serviço             "},
                {"16", "Duplicata Rural                   "},
                {"17", "Recibo                            "},
                {"18", "Fatura                            "},
                {"19", "Nota de Débito                    "},
                {"20", "Apólice de Seguro                 "},
                {"21", "Mensalidade Escolar               "},
                {"22", "Parcela de Consórcio              "},
                {"23", "Nota Fiscal                       "},
                {"24", "Documento de Dívida               "},
                {"25", "Cédula de Produto Rural           "},
                {"26", "Nota de Crédito à Exportação      "},
                {"30", "Encargos Condominiais             "},
                {"31", "Cartão de Crédito                 "},
                {"32", "Boleto Proposta                   "}
            };
        }


        /// <summary>
        /// Companion to ObterEspeciesDeDocumentos with exactly the same key set, so a code found in
        /// one is found in the other. For example, key "18" gives the name Fatura there and the
        /// abbreviation FAT here.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Abbreviations have no padding and are two or three characters long. They are not all
            // unique to one name pattern, so they are read by key, not searched by value.
            return new Dictionary<string, string>
            {
                {"1", "DM" },
                {"2", "NP" },
                {"3", "DS" },
                {"4", "CH" },
                {"5", "NS" },
                {"6", "LC" },
                {"7", "DMI" },
                {"8", "NCC" },
                {"9", "OU" },
                {"10", "NCI" },
                {"11", "NCR" },
                {"12", "DSI" },
                {"13", "NPR" },
                {"14", "TM" },
                {"15", "TS" },
                {"16", "DR" },
                {"17", "RC" },
                {"18", "FAT" },
                {"19", "ND" },
                {"20", "AP" },
                {"21", "ME" },
                {"22", "PC" },
                {"23", "NF" },
                {"24", "DD" },
                {"25", "CPR" },
                {"26", "NCE" },
                {"30", "EC" },
                {"31", "CC" },
                {"32", "BP" }
            };
        }

        /// <summary>
        /// Names the actions a remittance line can request, keyed "01" to "12" with leading zeros,
        /// unlike the species keys. Each key matches by number the confirmation occurrence with the
        /// same code in OcorrenciaBancarias. For example, remittance 05 asks for a due-date change,
        /// and return occurrence 05 reports it done.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The twelve keys have no gaps. Values are padded to the width of the longest names,
            // entries 11 and 12, and a duplicate key would throw ArgumentException when the
            // dictionary is built.
            return new Dictionary<string, string>
            {
                {"01", "Entrada de Título                            "},
                {"02", "Pedido de Baixa                              "},
                {"03", "Concessão de Abatimento                      "},
                {"04", "Cancelamento de Abatimento                   "},
                {"05", "Alteração de Vencimento                      "},
                {"06", "Alteração do uso da Empresa                  "},
                {"07", "Alteração do Prazo de Protesto               "},
                {"08", "Alteração do Prazo de Devolução              "},
                {"09", "Alteração de outros dados                    "},
                {"10", "Alt de dados c/ emissão / emissão de boleto  "},
                {"11", "Alteração da opção de Protesto para Devolução"},
                {"12", "Alteração da opção de Devolução para Protesto"}
            };
        }
    }
}
