/*
 * Supplies the fixed catalogue of adjustment reasons for one card operator: a single override
 * builds a list of MotivoAjusteCartao records, each pairing a short Codigo with a readable
 * Descricao, and returns it through the base TabelasOperadoraCartao contract. No state is kept
 * between calls. Every call allocates a new list and new records, so a caller may sort, filter or
 * change its copy without affecting any other caller. The entries fall into families by code
 * prefix: settlement, credit reversals and discounts, debit charges, rentals, chargebacks,
 * per-brand transaction codes, Amex chargebacks and internal adjustments. The list keeps exactly
 * the order in which the rows are written.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public partial class TabelasDaWynkPay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Overrides the base table hook, so the base member must be virtual or abstract with this
        /// signature. Code holding a TabelasOperadoraCartao reference reaches this list through
        /// virtual dispatch without knowing the concrete operator. The method takes no input and
        /// cannot fail on bad data, because its result depends only on the literals below. Each
        /// call allocates 225 records plus the list, so a caller that looks codes up repeatedly may
        /// want to build its own dictionary keyed by Codigo from one call's result.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // The list grows by Add with no initial capacity, so it reallocates its backing array
            // several times as the 225 entries go in. The order of the Add calls is the order
            // callers see, and nothing below sorts or deduplicates the list.
            var mot = new List<MotivoAjusteCartao>();
            // Every record sets the same three properties, and Operadora is the same literal on
            // all 225 rows, which ties the whole table to this one operator. A new row should
            // repeat that value; a row without it would carry whatever the property defaults to in
            // MotivoAjusteCartao. ALAJ and SLAJ open the table with settlement of adjustments and
            // open adjustment balance. Their descriptions end in a single space, not in the long
            // padding used further down.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ALAJ", Operadora = "017", Descricao = "LIQUIDACAO DE AJUSTES " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "SLAJ", Operadora = "017", Descricao = "SALDO EM ABERTO - AJUSTES " });
            // 4111 is the one generic adjustment entry. Like the Amex codes near the end, its
            // Codigo is all digits but stays a string, so matching must be textual: the integer
            // 4111 would not equal it, and neither would a zero-padded form. Like most rows, its
            // Descricao is padded with trailing spaces, and exact comparisons or length checks on
            // Descricao see that padding unless the caller trims it.
            mot.Add(new MotivoAjusteCartao() { Codigo = "4111", Operadora = "017", Descricao = "ADJUSTMENT                                                      " });
            // ACMC, ACMD and ACVI, together with ACAX further down, are chargeback reversals, one
            // per card brand named in the text. They belong to the AC prefix family, which holds
            // amounts returned to the merchant: reversals (ESTORNO), discounts and reprocessed
            // payments, with AC99 as the catch-all credit.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACMC", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK MASTERCARD                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACMD", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK MAESTRO                                  " });
            // ACM1/ACM2 and ACV1/ACV2 credit payments that were not processed, split by brand and,
            // within each brand, by two card products. Their debit-side mirrors are ADM1/ADM2 and
            // ADV1/ADV2 further down, which take back credits made in error.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACM1", Operadora = "017", Descricao = "MASTERCARD PAGAMENTO NAO PROCESSADO                             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACM2", Operadora = "017", Descricao = "MAESTRO PAGAMENTO NAO PROCESSADO                                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACVI", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK VISA                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACV1", Operadora = "017", Descricao = "VISA PAGAMENTO NAO PROCESSADO                                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACV2", Operadora = "017", Descricao = "VISA ELECTRON PGTO NAO PROCESSADO                               " });
            // AC01 through AC09 mostly reverse the debit charges AD01 through AD09 that carry the
            // same number. For example, AC05 'ESTORNO TARIFA DE INSTALACAO' undoes AD05 'TARIFA DE
            // INSTALACAO'. AC08 and AC10 instead reverse the advance-payment rate per brand (Visa,
            // Mastercard), so AC08 matches AD08 only loosely and AC10 has no AD partner.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC01", Operadora = "017", Descricao = "ESTORNO TAXA ADMINISTRATIVA                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC02", Operadora = "017", Descricao = "ESTORNO TARIFA ADMINISTRATIVA                                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC04", Operadora = "017", Descricao = "ESTORNO TARIFA SERVICO DE CONECTIVIDADE                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC05", Operadora = "017", Descricao = "ESTORNO TARIFA DE INSTALACAO                                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC06", Operadora = "017", Descricao = "ESTORNO TARIFA DE SERVICOS DE INFORMACOES                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC07", Operadora = "017", Descricao = "ESTORNO TARIFA DE SERVICOS DE ATENDIMENTO                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC08", Operadora = "017", Descricao = "VISA: ESTORNO TAXA DE ANTECIPACAO                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC09", Operadora = "017", Descricao = "ESTORNO TARIFA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC10", Operadora = "017", Descricao = "MASTERCARD: ESTORNO TAXA DE ANTECIPACAO                         " });
            // Unlike AC01 to AC09, AC11 pairs with no AD code in this table, so the AC/AD number
            // pairing is a pattern and not a rule that code could rely on.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC11", Operadora = "017", Descricao = "ESTORNO COMPENSACAO DE DEBITOS PENDENTES                        " });
            // AC14 to AC18 reverse the rentals AL01 to AL05 in the same order, so ALn maps to
            // AC(13+n). For example, AL03 'ALUGUEL PINPAD' plus 13 gives AC16 'ESTORNO ALUGUEL
            // PINPAD'. AL06 SMARTPOS would map to AC19, but AC19 is already a discount code, so
            // that rental has no reversal of its own. AD14 means a sale cancellation, so the same
            // number under AC and AD does not always name related events.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC14", Operadora = "017", Descricao = "ESTORNO ALUGUEL POS FIXO                                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC15", Operadora = "017", Descricao = "ESTORNO ALUGUEL POS MOVEL                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC16", Operadora = "017", Descricao = "ESTORNO ALUGUEL PINPAD                                          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC17", Operadora = "017", Descricao = "ESTORNO ALUGUEL MPOS MOBILE                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC18", Operadora = "017", Descricao = "ESTORNO ALUGUEL CHECKOUT MOVEL                                  " });
            // AC19 to AC26 are unconditional discounts and AC27 to AC34 are their conditional
            // counterparts, eight codes apart. For example, AC19 POS rental becomes AC27, and AC24
            // inactivity becomes AC32. The conditional run has no entry for the membership fee
            // (TARIFA ADESAO, AC23), so AC23 + 8 = AC31 is not used and the numbering goes from
            // AC30 straight to AC32.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC19", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL POS                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC20", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL TEF                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC21", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL PIN PAD                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC22", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA SERVICO INSTALACAO               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC23", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA ADESAO                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC24", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA POR INATIVIDADE                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC25", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA POR MANUTENCAO                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC26", Operadora = "017", Descricao = "DESCONTO INCONDICIONAL: TARIFA SERVICO CONECTIVIDADE            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC27", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL POS                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC28", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL TEF                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC29", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL PIN PAD                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC30", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA SERVICO INSTALACAO                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC32", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA POR INATIVIDADE                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC33", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA POR MANUTENCAO                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC34", Operadora = "017", Descricao = "DESCONTO CONDICIONAL: TARIFA SERVICO CONECTIVIDADE              " });
            // AC42 reverses a charge for a damaged terminal. From here on, descriptions use
            // shorter padding than the rows above, so Descricao lengths differ between groups and
            // a fixed-width display would have to pad or trim them itself.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC42", Operadora = "017", Descricao = "ESTORNO COBRANCA TERMINAL DANIFICADO " });
            // AC51 to AC58 reverse VOP fines, one code per brand and product. Unlike most rows,
            // their text is in mixed case, so a case-sensitive upper-case search on Descricao will
            // miss them.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC51", Operadora = "017", Descricao = "Estorno Multa de VOP Maestro         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC52", Operadora = "017", Descricao = "Estorno Multa de VOP VISA ELECT      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC53", Operadora = "017", Descricao = "Estorno Multa de VOP ELO Deb         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC54", Operadora = "017", Descricao = "Estorno Multa de VOP Mastercard      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC55", Operadora = "017", Descricao = "Estorno Multa de VOP Visa            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC56", Operadora = "017", Descricao = "Estorno Multa de VOP ELO Cred        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC57", Operadora = "017", Descricao = "Estorno Multa de VOP Amex Cred       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC58", Operadora = "017", Descricao = "Estorno Multa de VOP Hipercard Cred  " });
            // The two 99 codes close their families as generic 'other' adjustments: this one for
            // credits, and AD99 for debits.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC99", Operadora = "017", Descricao = "OUTROS AJUSTES A CREDITO                                        " });
            // ADM1/ADM2/ADV1/ADV2 regularise credits paid in error, by brand and product. After
            // the AC/AD prefix they mirror the ACM/ACV payment-not-processed codes above letter
            // for letter.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ADM1", Operadora = "017", Descricao = "MASTERCARD REGULARIZACAO DE CREDITO INDEVIDO                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ADM2", Operadora = "017", Descricao = "MAESTRO REGULARIZACAO DE CREDITO INDEVIDO                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ADV1", Operadora = "017", Descricao = "VISA REGULARIZACAO DE CREDITO INDEVIDO                          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ADV2", Operadora = "017", Descricao = "VISA ELETRON REGULARIZACAO DE CREDITO INDEVIDO                  " });
            // AD01 to AD19 are fees and charges debited from the merchant. The AC discount rows
            // above name maintenance, membership and inactivity fees by these same fee names
            // (AD17, AD18, AD19), not by number.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD01", Operadora = "017", Descricao = "TAXA ADMINISTRATIVA                                             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD02", Operadora = "017", Descricao = "TARIFA ADMINISTRATIVA                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD04", Operadora = "017", Descricao = "TARIFA DE CONECTIVIDADE                                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD05", Operadora = "017", Descricao = "TARIFA DE INSTALACAO                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD06", Operadora = "017", Descricao = "TARIFA DE SERVICOS DE INFORMACOES                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD07", Operadora = "017", Descricao = "TARIFA DE SERVICOS DE ATENDIMENTO                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD08", Operadora = "017", Descricao = "TAXA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD09", Operadora = "017", Descricao = "TARIFA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS                  " });
            // AD14 is a sale-cancellation adjustment, not a fee, even though it sits among the fee
            // codes.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD14", Operadora = "017", Descricao = "AJUSTE CANCELAMENTO DE VENDA                                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD17", Operadora = "017", Descricao = "TARIFA POR MANUTENCAO                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD18", Operadora = "017", Descricao = "TARIFA ADESAO                                                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD19", Operadora = "017", Descricao = "TARIFA POR INATIVIDADE                                          " });
            // AD99 closes the debit family as its generic 'other debit adjustments' entry,
            // matching AC99 on the credit side.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AD99", Operadora = "017", Descricao = "OUTROS AJUSTES A DEBITO                                         " });
            // AL is the only two-character code and names the rental service as a whole, while
            // AL01 to AL06 name individual device rentals. Codes in this table run from two to
            // four characters, since the E, M and V families use three, so comparisons should use
            // the whole string. A prefix match on 'AL' would also hit every AL0n row, and one on
            // 'AC' would hit ACAX, ACW4 and the rest.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL", Operadora = "017", Descricao = "SERVICO DE ALUGUEL                                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL01", Operadora = "017", Descricao = "ALUGUEL POS FIXO                                                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL02", Operadora = "017", Descricao = "ALUGUEL POS MOVEL                                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL03", Operadora = "017", Descricao = "ALUGUEL PINPAD                                                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL04", Operadora = "017", Descricao = "ALUGUEL MPOS MOBILE                                             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL05", Operadora = "017", Descricao = "ALUGUEL CHECKOUT MOVEL                                          " });
            // AL06 SMARTPOS is the one rental with no matching reversal code in the AC14 to AC18
            // run.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AL06", Operadora = "017", Descricao = "ALUGUEL SMARTPOS                                                " });
            // CB01 to CB50 are chargeback reasons. Each Descricao starts with a number followed by
            // the reason text. CB01 to CB19 use four-digit numbers, while CB20 to CB29 (Maestro)
            // and CB30 to CB50 (Visa) use two-digit ones. Those leading numbers are part of the
            // text only; the CB code is what identifies the row.
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB01", Operadora = "017", Descricao = "4807 CARTAO EM BOLETIM DE OPERACAO                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB02", Operadora = "017", Descricao = "4808 AUTORIZACAO SOLICITADA NAO FOI OBTIDA                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB03", Operadora = "017", Descricao = "4812 NUMERO DE CARTAO NAO CONSTA NO ARQUIVO                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB04", Operadora = "017", Descricao = "4831 VALOR DA TRANSACAO DIVERGENTE OU PAGTO POR OUTROSMEIOS     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB05", Operadora = "017", Descricao = "4834 TRANSACAO COM PROCESSAMENTO DUPLICADO                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB06", Operadora = "017", Descricao = "4837 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB07", Operadora = "017", Descricao = "4840 PROCESSO FRAUDELENTO DE TRANSACOES                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB08", Operadora = "017", Descricao = "4841 TRANSACAO DE PAGAMENTO PERIODICO CANCELADO                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB09", Operadora = "017", Descricao = "4842 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB10", Operadora = "017", Descricao = "4846 ERRO EM CODIGO DA MOEDA                                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB11", Operadora = "017", Descricao = "4849 ESTABELECIMENTO COMERCIAL COM ATIVIDADE DUVIDOSA           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB12", Operadora = "017", Descricao = "4850 DISPUTA DE PARCELAS                                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB13", Operadora = "017", Descricao = "4853 MERCADORIA SERVICO DIFERENTE DO DESCRITO OU C DEFEITO      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB14", Operadora = "017", Descricao = "4855 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB15", Operadora = "017", Descricao = "4859 NO SHOW COBRANCA DE TAXA HOTEL POR NAO COMPARECIMENTO      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB16", Operadora = "017", Descricao = "4860 CREDITO NAO PROCESSADO                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB17", Operadora = "017", Descricao = "4863 PORTADOR NAO RECONHECE FRAUDE EM POTENCIAL                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB18", Operadora = "017", Descricao = "4870 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB19", Operadora = "017", Descricao = "4871 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP SENHA            " });
            // In the Maestro and Visa runs the same leading number can mean different things. '75'
            // is an unprocessed credit for Maestro (CB25) but a fraud reason for Visa (CB40).
            // Within Maestro, '95' appears twice: CB28 for a closed account and CB29 for
            // insufficient balance. A number parsed out of Descricao therefore does not give a
            // unique key.
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB20", Operadora = "017", Descricao = "03 CORRECAO DE UM CHARGEBACK MAESTRO                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB21", Operadora = "017", Descricao = "70 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP MAESTRO            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB22", Operadora = "017", Descricao = "71 VALOR DA TRANSACAO DIVERGENTE MAESTRO                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB23", Operadora = "017", Descricao = "73 TRANSACAO COM PROCESSAMENTO DUPLICADO MAESTRO                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB24", Operadora = "017", Descricao = "74 TRANSACAO SEM AUTORIZACAO DO PORTADOR MAESTRO                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB25", Operadora = "017", Descricao = "75 CREDITO NAO PROCESSADO MAESTRO                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB26", Operadora = "017", Descricao = "79 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO MAESTRO    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB27", Operadora = "017", Descricao = "80 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO MAESTRO         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB28", Operadora = "017", Descricao = "95 AJUSTE INVALIDO CONTA ENCERRADA MAESTRO                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB29", Operadora = "017", Descricao = "95 AJUSTE INVALIDO SALDO INSUFICIENTE MAESTRO                   " });
            // Visa chargeback rows end their text with VISA, as the Maestro rows end with MAESTRO,
            // while CB01 to CB19 carry no brand word.
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB30", Operadora = "017", Descricao = "30 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO VISA       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB31", Operadora = "017", Descricao = "41 TRANSACAO DE PAGAMENTO PERIODICO CANCELADO VISA              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB32", Operadora = "017", Descricao = "53 MERCADORIA SERV N CONFEREM C DESCRITO OU DEFEITUOSA VISA     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB33", Operadora = "017", Descricao = "57 PROCESSO FRAUDELENTO DE TRANSACOES VISA                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB34", Operadora = "017", Descricao = "62 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP VISA               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB35", Operadora = "017", Descricao = "70 CARTAO EM BOLETIM DE OPERACAO VISA                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB36", Operadora = "017", Descricao = "71 AUTORIZACAO SOLICITADA NAO FOI OBTIDA DECLINADA VISA         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB37", Operadora = "017", Descricao = "72 AUTORIZACAO SOLICITADA NAO FOI OBTIDA NAO AUTORIZADA VISA    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB38", Operadora = "017", Descricao = "73 NUMERO DE CARTAO NAO CONSTA NO ARQUIVO VISA                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB39", Operadora = "017", Descricao = "74 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO VISA            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB40", Operadora = "017", Descricao = "75 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR VISA            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB41", Operadora = "017", Descricao = "76 CODIGO DA MOEDA DA TRANSACAO NAO FORNECIDO VISA              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB42", Operadora = "017", Descricao = "77 CARTAO INVALIDO OU VENCIDO VISA                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB43", Operadora = "017", Descricao = "80 VALOR DA TRANSACAO DIVERGENTE VISA                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB44", Operadora = "017", Descricao = "81 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR VISA            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB45", Operadora = "017", Descricao = "82 TRANSACAO COM PROCESSAMENTO DUPLICADO VISA                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB46", Operadora = "017", Descricao = "83 PORTADOR NAO RECONHECE FRAUDE EM POTENCIAL VISA              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB47", Operadora = "017", Descricao = "85 CREDITO NAO PROCESSADO VISA                                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB48", Operadora = "017", Descricao = "86 PAGAMENTO POR OUTROS MEIOS VISA                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB49", Operadora = "017", Descricao = "93 SERVICO DE IDENTIFICACAO DE RISCO VISA                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CB50", Operadora = "017", Descricao = "96 TRANSACAO EXCEDE O LIMITE DO TERMINAL VISA                   " });
            // E, M and V codes form a brand/product/operation grid. The letter picks the brand
            // (ELO, Mastercard, Visa), the first digit the product (1 credit, 2 debit, 3
            // instalments) and the second digit the operation (1 purchase, 2 reversal, 3
            // cancellation). For example, E23 reads as ELO, debit, cancellation, which is exactly
            // its text 'ELO/DEB/CANCELAMENTO'. Each combination from 11 to 33 appears once per
            // brand, giving nine rows each.
            mot.Add(new MotivoAjusteCartao() { Codigo = "E11", Operadora = "017", Descricao = "ELO/CRD/COMPRA                                                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E12", Operadora = "017", Descricao = "ELO/CRD/REVERSAL                                                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E13", Operadora = "017", Descricao = "ELO/CRD/CANCELAMENTO                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E21", Operadora = "017", Descricao = "ELO/DEB/COMPRA                                                  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E22", Operadora = "017", Descricao = "ELO/DEB/REVERSAL                                                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E23", Operadora = "017", Descricao = "ELO/DEB/CANCELAMENTO                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E31", Operadora = "017", Descricao = "ELO/PARCELADO/COMPRA                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E32", Operadora = "017", Descricao = "ELO/PARCELADO/REVERSAL                                          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "E33", Operadora = "017", Descricao = "ELO/PARCELADO/CANCELAMENTO                                      " });
            // Adding an F prefix gives the fee for the same grid cell, and FE, FM and FV follow
            // the digit scheme above. For example, FV32 is the fee on a Visa instalment reversal,
            // 'FEE VISA/PARCELADO/REVERSAL'. Each of the three brands has all nine fee rows.
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE11", Operadora = "017", Descricao = "FEE ELO/CRD/COMPRA                                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE12", Operadora = "017", Descricao = "FEE ELO/CRD/REVERSAL                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE13", Operadora = "017", Descricao = "FEE ELO/CRD/CANCELAMENTO                                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE21", Operadora = "017", Descricao = "FEE ELO/DEB/COMPRA                                              " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE22", Operadora = "017", Descricao = "FEE ELO/DEB/REVERSAL                                            " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE23", Operadora = "017", Descricao = "FEE ELO/DEB/CANCELAMENTO                                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE31", Operadora = "017", Descricao = "FEE ELO/PARCELADO/COMPRA                                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE32", Operadora = "017", Descricao = "FEE ELO/PARCELADO/REVERSAL                                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FE33", Operadora = "017", Descricao = "FEE ELO/PARCELADO/CANCELAMENTO                                  " });
            // FM rows write MASTERCARD with slashes, like the E and V families, while the plain M
            // rows below separate the words with spaces. Code that splits Descricao on '/' would
            // therefore treat M rows differently.
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM11", Operadora = "017", Descricao = "FEE MASTERCARD/CRD/COMPRA                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM12", Operadora = "017", Descricao = "FEE MASTERCARD/CRD/REVERSAL                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM13", Operadora = "017", Descricao = "FEE MASTERCARD/CRD/CANCELAMENTO                                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM21", Operadora = "017", Descricao = "FEE MASTERCARD/DEB/COMPRA                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM22", Operadora = "017", Descricao = "FEE MASTERCARD/DEB/REVERSAL                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM23", Operadora = "017", Descricao = "FEE MASTERCARD/DEB/CANCELAMENTO                                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM31", Operadora = "017", Descricao = "FEE MASTERCARD/PARCELADO/COMPRA                                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM32", Operadora = "017", Descricao = "FEE MASTERCARD/PARCELADO/REVERSAL                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FM33", Operadora = "017", Descricao = "FEE MASTERCARD/PARCELADO/CANCELAMENTO                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV11", Operadora = "017", Descricao = "FEE VISA/CRD/COMPRA                                             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV12", Operadora = "017", Descricao = "FEE VISA/CRD/REVERSAL                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV13", Operadora = "017", Descricao = "FEE VISA/CRD/CANCELAMENTO                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV21", Operadora = "017", Descricao = "FEE VISA/DEB/COMPRA                                             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV22", Operadora = "017", Descricao = "FEE VISA/DEB/REVERSAL                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV23", Operadora = "017", Descricao = "FEE VISA/DEB/CANCELAMENTO                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV31", Operadora = "017", Descricao = "FEE VISA/PARCELADO/COMPRA                                       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV32", Operadora = "017", Descricao = "FEE VISA/PARCELADO/REVERSAL                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "FV33", Operadora = "017", Descricao = "FEE VISA/PARCELADO/CANCELAMENTO                                 " });
            // M11 to M33 are the Mastercard cells of the grid without the fee prefix, and they use
            // spaces instead of slashes in their text.
            mot.Add(new MotivoAjusteCartao() { Codigo = "M11", Operadora = "017", Descricao = "MASTERCARD CRD COMPRA                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M12", Operadora = "017", Descricao = "MASTERCARD CRD REVERSAL                                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M13", Operadora = "017", Descricao = "MASTERCARD CRD CANCELAMENTO                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M21", Operadora = "017", Descricao = "MASTERCARD DEB COMPRA                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M22", Operadora = "017", Descricao = "MASTERCARD DEB REVERSAL                                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M23", Operadora = "017", Descricao = "MASTERCARD DEB CANCELAMENTO                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M31", Operadora = "017", Descricao = "MASTERCARD PARCELADO COMPRA                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M32", Operadora = "017", Descricao = "MASTERCARD PARCELADO REVERSAL                                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "M33", Operadora = "017", Descricao = "MASTERCARD PARCELADO CANCELAMENTO                               " });
            // R-prefixed codes adjust purchase cancellations. They exist only for operation 1
            // (purchase) in product 1 (credit) and product 3 (instalments), for each of the three
            // brands: RE11, RE31, RM11, RM31, RV11 and RV31. No R row covers the debit product.
            mot.Add(new MotivoAjusteCartao() { Codigo = "RE11", Operadora = "017", Descricao = "AJUSTE CANC ELO/CRD/COMPRA                                      " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "RE31", Operadora = "017", Descricao = "AJUSTE CANC ELO/PARCELADO/COMPRA                                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "RM11", Operadora = "017", Descricao = "AJUSTE CANC MASTERCARD CRD COMPRA                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "RM31", Operadora = "017", Descricao = "AJUSTE CANC MASTERCARD PARCELADO COMPRA                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "RV11", Operadora = "017", Descricao = "AJUSTE CANC VISA/CRD/COMPRA                                     " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "RV31", Operadora = "017", Descricao = "AJUSTE CANC VISA/PARCELADO/COMPRA SDFT SERVICE FEE DEFAULT      " });
            // V11 to V33 complete the grid for Visa, using slashes like the E rows.
            mot.Add(new MotivoAjusteCartao() { Codigo = "V11", Operadora = "017", Descricao = "VISA/CRD/COMPRA                                                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V12", Operadora = "017", Descricao = "VISA/CRD/REVERSAL                                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V13", Operadora = "017", Descricao = "VISA/CRD/CANCELAMENTO                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V21", Operadora = "017", Descricao = "VISA/DEB/COMPRA                                                 " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V22", Operadora = "017", Descricao = "VISA/DEB/REVERSAL                                               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V23", Operadora = "017", Descricao = "VISA/DEB/CANCELAMENTO                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V31", Operadora = "017", Descricao = "VISA/PARCELADO/COMPRA                                           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V32", Operadora = "017", Descricao = "VISA/PARCELADO/REVERSAL                                         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "V33", Operadora = "017", Descricao = "VISA/PARCELADO/CANCELAMENTO                                     " });
            // The four-digit numeric codes from here to 4799 are Amex chargeback reasons. They are
            // not in numeric order (4521, 4752, 4523 and so on), so a caller that needs sorted
            // output must sort them itself. An ordinal string sort would also place them ahead of
            // every code that starts with a letter.
            mot.Add(new MotivoAjusteCartao() { Codigo = "4521", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Autoriza " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4752", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Erro apr " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4523", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Número d " });
            // Each Amex Descricao is a category such as 'valor divergente' or 'venda duplicada',
            // followed by detail text that stops mid-word, so the full detail cannot be read from
            // this table. These rows also contain accented Portuguese characters, unlike most of
            // the upper-case rows above, so anything writing them out depends on its chosen text
            // encoding.
            mot.Add(new MotivoAjusteCartao() { Codigo = "4507", Operadora = "017", Descricao = "Débito Chargeback Amex: valor divergente Valor da transação ou  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4512", Operadora = "017", Descricao = "Débito Chargeback Amex: venda duplicada Transação com processam " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4527", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4534", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4544", Operadora = "017", Descricao = "Débito Chargeback Amex: pagamento periódico cancelado Transação " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4536", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Apresent " });
            // Several Amex codes share identical Descricao text: 4521 and 4755 both end in
            // 'Autoriza', 4527, 4534 and 4763 in 'Portador', and 4798 and 4799 in 'Transfer'.
            // Descricao is therefore not unique and cannot map back to a single code; only Codigo
            // tells these rows apart. 4530 has no detail text after its category.
            mot.Add(new MotivoAjusteCartao() { Codigo = "4530", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda          " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4540", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Cartão n " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4755", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Autoriza " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4516", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Pedido d " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4517", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Document " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4553", Operadora = "017", Descricao = "Débito Chargeback Amex: mercadoria/serviço não confere ou defei " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4554", Operadora = "017", Descricao = "Débito Chargeback Amex: serviço não prestado/produto não recebi " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4513", Operadora = "017", Descricao = "Débito Chargeback Amex: crédito não processado Crédito não proc " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4515", Operadora = "017", Descricao = "Débito Chargeback Amex: pagamento por outros meios Pagamento po " });
            // 4750 and 4754 cover a car-rental charge dispute and a legal dispute.
            mot.Add(new MotivoAjusteCartao() { Codigo = "4750", Operadora = "017", Descricao = "Débito Chargeback Amex: Taxa de aluguel de automóveis improcede " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4754", Operadora = "017", Descricao = "Débito Chargeback Amex: disputa legal Disputa Legal             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4763", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4798", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Transfer " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "4799", Operadora = "017", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Transfer " });
            // By its text, ACAX is the single Amex chargeback reversal and applies to all the Amex
            // codes above. Nothing in this table ties the other brand reversals, ACMC, ACMD and
            // ACVI, to particular CB rows.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACAX", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK AMEX Aplicável a todos Chargebacks Amex  " });
            // AC71 to AC81 extend the AC family with internal adjustments and withheld balances.
            // Despite the AC prefix, not all of them read as plain credits: AC72 settles a debit
            // through extrajudicial collection, and AC79/AC80 hold balances for fraud. Their
            // numbers continue past AC58 without clashing with earlier codes.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC71", Operadora = "017", Descricao = "CREDITO DEBITO PENDENTE                        " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC72", Operadora = "017", Descricao = "LIQUIDACAO DE DEBITO - COBRANCA EXTRA JUDICIAL " });
            // AC73 spells COBRANÇA with a cedilla, while AC74 and AC75 use COBRANCA, so a text
            // search for one spelling will not find the other.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC73", Operadora = "017", Descricao = "AJUSTE INTERNO COBRANÇA ALUGUEL                " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC74", Operadora = "017", Descricao = "AJUSTE INTERNO COBRANCA TAXA                   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC75", Operadora = "017", Descricao = "AJUSTE INTERNO COBRANCA TAXA ANTECIPACAO       " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC76", Operadora = "017", Descricao = "AJUSTE INTERNO ESTORNO MDR ANTECIPACAO         " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC77", Operadora = "017", Descricao = "AJUSTE INTERNO ESTORNO TAXA                    " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC78", Operadora = "017", Descricao = "AJUSTE INTERNO MULTA VOP                       " });
            // AC79 and AC80 withhold balances for fraud, from the current account and from a card
            // scheme respectively, and AC81 reverses a fraud chargeback.
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC79", Operadora = "017", Descricao = "SALDO RETIDO CONTA CORRENTE FRAUDE             " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC80", Operadora = "017", Descricao = "SALDO RETIDO CARD SCHEME NULO FRAUDE           " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "AC81", Operadora = "017", Descricao = "ESTORNO CBK FRAUDE                             " });
            // ACW4 to ACW7 reverse chargebacks on wallet and digital transactions, split into
            // credit and debit. They use the same REVERSAO DE CHARGEBACK wording as ACMC, ACVI and
            // ACAX.
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACW4", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK WALLET CREDITO  " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACW5", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK WALLET DEBITO   " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACW6", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK DIGITAL CREDITO " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "ACW7", Operadora = "017", Descricao = "REVERSAO DE CHARGEBACK DIGITAL DEBITO  " });
            // CBAA and CBAB are chargeback adjustments for fraud and for a consumer dispute.
            // Because letters follow CB, they do not collide with the numbered CB01 to CB50 run.
            // They are the last rows, so a caller that relies on list position finds them at the
            // end.
            mot.Add(new MotivoAjusteCartao() { Codigo = "CBAA", Operadora = "017", Descricao = "AJUSTE CBK FRAUDE               " });
            mot.Add(new MotivoAjusteCartao() { Codigo = "CBAB", Operadora = "017", Descricao = "AJUSTE CBK DISPUTA CONSUMIDOR   " });
            // The list is returned as built, and each call hands back its own instance. Callers
            // therefore never share it, and changes made by one caller are not seen by another
            // caller or by later calls.
            return mot;
        }
    }
}
