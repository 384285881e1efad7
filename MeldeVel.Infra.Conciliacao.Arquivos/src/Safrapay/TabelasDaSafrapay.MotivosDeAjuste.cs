/*
 * Builds the fixed table of card adjustment-reason codes for operator "009" as MotivoAjusteCartao
 * records, by overriding ObterMotivosDeAjuste from TabelasOperadoraCartao. The method keeps no
 * state: each call creates a new list and new records, appends 225 entries in the order written
 * here and returns the list, so calls share nothing and a caller may change its own copy freely.
 * Each record sets only Codigo, Operadora and Descricao, and Operadora is the same string on every
 * entry. Codigo is the one field that separates entries, because several descriptions repeat word
 * for word.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay
{
    public partial class TabelasDaSafrapay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns the whole reason table. The method takes no input, so there is no empty, null or
        /// failing case to handle, and the result is never empty. All 225 records are rebuilt on
        /// every call, so a caller that needs the table many times pays for that allocation each
        /// time unless it keeps the returned list. Only Codigo tells entries apart reliably: as the
        /// entries further down show, Descricao is not unique, and the numbering inside each code
        /// family has gaps.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // The list is created fresh on each call and is not stored in a field. Records
            // returned by one call are therefore never the same objects as those of another, and
            // editing a Descricao in one result leaves later results untouched. Entries are
            // appended in source order and List keeps that order. The returned sequence therefore
            // follows the order written here, which is neither alphabetical nor numeric by Codigo.
            var registros = new List<MotivoAjusteCartao>();

            // Every Operadora is the three-character string "009" with its leading zeros. As a
            // string it is not equal to "9" or "09", so any value compared with it must have the
            // same form. Descricao is stored exactly as written, trailing spaces included. ALAJ
            // and SLAJ end with a single space, while most later texts are padded with many spaces
            // to a common width. An untrimmed equality test on description text would have to
            // reproduce that padding exactly.
            registros.Add(new MotivoAjusteCartao() { Codigo = "ALAJ", Operadora = "009", Descricao = "LIQUIDACAO DE AJUSTES " });
            // SLAJ and ALAJ both end in AJ and both texts name AJUSTES, one for settlement and one
            // for the open balance. Neither has a numbered sibling anywhere in the table.
            registros.Add(new MotivoAjusteCartao() { Codigo = "SLAJ", Operadora = "009", Descricao = "SALDO EM ABERTO - AJUSTES " });
            // 4111 is a numeric-looking Codigo stored as a string among letter codes. It is not
            // part of the 45xx/47xx chargeback run near the end, and its text is a single English
            // word. Because Codigo is a string, "4111" compares as text. Ordering the table by
            // Codigo would place it, like the other digit-led codes, before every code that starts
            // with a letter.
            registros.Add(new MotivoAjusteCartao() { Codigo = "4111", Operadora = "009", Descricao = "ADJUSTMENT                                                      " });
            // ACMC, ACMD and ACVI are chargeback reversals, one per brand named in the text.
            // Reversal codes are scattered through the list rather than grouped together: ACAX and
            // ACW4 to ACW7 are appended much later. Code that needs every reversal reason cannot
            // rely on where these entries sit in the list.
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACMC", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK MASTERCARD                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACMD", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK MAESTRO                                  " });
            // ACM1, ACM2, ACV1 and ACV2 each line up with ADM1, ADM2, ADV1 and ADV2 further down
            // by the same brand letter and digit. Here the text reads PAGAMENTO NAO PROCESSADO,
            // and there REGULARIZACAO DE CREDITO INDEVIDO. For example, ACM2 and ADM2 carry the
            // same brand word. The brand word of ACV2 and ADV2 is spelled differently in the two
            // texts, so pairing these entries by text fails where pairing by code suffix works.
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACM1", Operadora = "009", Descricao = "MASTERCARD PAGAMENTO NAO PROCESSADO                             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACM2", Operadora = "009", Descricao = "MAESTRO PAGAMENTO NAO PROCESSADO                                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACVI", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK VISA                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACV1", Operadora = "009", Descricao = "VISA PAGAMENTO NAO PROCESSADO                                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACV2", Operadora = "009", Descricao = "VISA ELECTRON PGTO NAO PROCESSADO                               " });
            // The AC-numbered run starts here. Its numbers are not contiguous: AC03, AC12, AC13
            // and AC31, among others, are absent, so looking up a missing number finds nothing
            // rather than a neighbour. For several numbers the AC text is ESTORNO followed by the
            // AD text of the same number. For example, AC05 reads ESTORNO TARIFA DE INSTALACAO and
            // AD05 reads TARIFA DE INSTALACAO. This does not hold for every number, as AC08 and
            // AC14 show.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC01", Operadora = "009", Descricao = "ESTORNO TAXA ADMINISTRATIVA                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC02", Operadora = "009", Descricao = "ESTORNO TARIFA ADMINISTRATIVA                                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC04", Operadora = "009", Descricao = "ESTORNO TARIFA SERVICO DE CONECTIVIDADE                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC05", Operadora = "009", Descricao = "ESTORNO TARIFA DE INSTALACAO                                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC06", Operadora = "009", Descricao = "ESTORNO TARIFA DE SERVICOS DE INFORMACOES                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC07", Operadora = "009", Descricao = "ESTORNO TARIFA DE SERVICOS DE ATENDIMENTO                       " });
            // AC08 and AC10 put a brand word before the colon, while AC09 has none. AC09 is
            // ESTORNO plus the AD09 text, but AC08 is not ESTORNO plus the AD08 text, which
            // carries no brand word and a longer wording. Sharing a number across the AC and AD
            // runs therefore does not guarantee matching texts.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC08", Operadora = "009", Descricao = "VISA: ESTORNO TAXA DE ANTECIPACAO                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC09", Operadora = "009", Descricao = "ESTORNO TARIFA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC10", Operadora = "009", Descricao = "MASTERCARD: ESTORNO TAXA DE ANTECIPACAO                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC11", Operadora = "009", Descricao = "ESTORNO COMPENSACAO DE DEBITOS PENDENTES                        " });
            // AC14 to AC18 reverse rental charges and line up with AL01 to AL05 at an offset of
            // 13. AC14 ESTORNO ALUGUEL POS FIXO matches AL01 ALUGUEL POS FIXO, and AC18 matches
            // AL05 CHECKOUT MOVEL. AL06 has no reversal entry in this table. AD14, by contrast, is
            // AJUSTE CANCELAMENTO DE VENDA and has nothing to do with AC14's rental text. The same
            // device is spelled PINPAD in AC16 and AL03 but PIN PAD in AC21 and AC29.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC14", Operadora = "009", Descricao = "ESTORNO ALUGUEL POS FIXO                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC15", Operadora = "009", Descricao = "ESTORNO ALUGUEL POS MOVEL                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC16", Operadora = "009", Descricao = "ESTORNO ALUGUEL PINPAD                                          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC17", Operadora = "009", Descricao = "ESTORNO ALUGUEL MPOS MOBILE                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC18", Operadora = "009", Descricao = "ESTORNO ALUGUEL CHECKOUT MOVEL                                  " });
            // AC19 to AC26 are unconditional discounts and AC27 to AC34 conditional ones. Each
            // item found in both runs sits exactly 8 numbers apart: AC19 and AC27 for TARIFA
            // ALUGUEL POS, and AC26 and AC34 for TARIFA SERVICO CONECTIVIDADE. AC23 (TARIFA
            // ADESAO) has no conditional counterpart. AC31, where the offset would put that
            // counterpart, is not in the list, so the conditional run has seven entries against
            // eight.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC19", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL POS                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC20", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL TEF                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC21", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA ALUGUEL PIN PAD                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC22", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA SERVICO INSTALACAO               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC23", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA ADESAO                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC24", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA POR INATIVIDADE                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC25", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA POR MANUTENCAO                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC26", Operadora = "009", Descricao = "DESCONTO INCONDICIONAL: TARIFA SERVICO CONECTIVIDADE            " });
            // The two runs differ only by the letters IN. A text search for CONDICIONAL alone
            // matches both runs, because INCONDICIONAL contains it. A search for DESCONTO
            // CONDICIONAL, with the space, matches only AC27 to AC34.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC27", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL POS                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC28", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL TEF                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC29", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA ALUGUEL PIN PAD                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC30", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA SERVICO INSTALACAO                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC32", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA POR INATIVIDADE                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC33", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA POR MANUTENCAO                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC34", Operadora = "009", Descricao = "DESCONTO CONDICIONAL: TARIFA SERVICO CONECTIVIDADE              " });
            // From AC42 through AC58 the descriptions are padded to a shorter width than the
            // entries above. AC51 to AC58 are also written in mixed case. Descricao keeps both
            // exactly as written, so a case-sensitive comparison treats Estorno and ESTORNO as
            // different text.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC42", Operadora = "009", Descricao = "ESTORNO COBRANCA TERMINAL DANIFICADO " });
            // AC51 to AC58 each reverse a fine for one brand and product, with debit and credit
            // listed separately (Deb in AC53, Cred in AC56). The table has no matching per-brand
            // codes for charging these fines. AC78 near the end is a single internal adjustment
            // code for the same fine.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC51", Operadora = "009", Descricao = "Estorno Multa de VOP Maestro         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC52", Operadora = "009", Descricao = "Estorno Multa de VOP VISA ELECT      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC53", Operadora = "009", Descricao = "Estorno Multa de VOP ELO Deb         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC54", Operadora = "009", Descricao = "Estorno Multa de VOP Mastercard      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC55", Operadora = "009", Descricao = "Estorno Multa de VOP Visa            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC56", Operadora = "009", Descricao = "Estorno Multa de VOP ELO Cred        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC57", Operadora = "009", Descricao = "Estorno Multa de VOP Amex Cred       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC58", Operadora = "009", Descricao = "Estorno Multa de VOP Hipercard Cred  " });
            // AC99 and AD99 are the catch-all codes of their runs, for other credit adjustments
            // and other debit adjustments. In the AC run, 99 comes after the highest specific
            // number written so far. AC71 to AC81 are appended later with lower numbers, though,
            // so numeric order and list order disagree for the AC codes.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC99", Operadora = "009", Descricao = "OUTROS AJUSTES A CREDITO                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ADM1", Operadora = "009", Descricao = "MASTERCARD REGULARIZACAO DE CREDITO INDEVIDO                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ADM2", Operadora = "009", Descricao = "MAESTRO REGULARIZACAO DE CREDITO INDEVIDO                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ADV1", Operadora = "009", Descricao = "VISA REGULARIZACAO DE CREDITO INDEVIDO                          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ADV2", Operadora = "009", Descricao = "VISA ELETRON REGULARIZACAO DE CREDITO INDEVIDO                  " });
            // The AD run holds charges rather than reversals. Its numbers skip AD03, AD10 to AD13,
            // AD15 and AD16. AD17 to AD19 are the maintenance, adhesion and inactivity fees. The
            // AC run covers these only as discounts (AC25, AC23 and AC24, plus the conditional
            // AC33 and AC32), not as ESTORNO entries.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD01", Operadora = "009", Descricao = "TAXA ADMINISTRATIVA                                             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD02", Operadora = "009", Descricao = "TARIFA ADMINISTRATIVA                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD04", Operadora = "009", Descricao = "TARIFA DE CONECTIVIDADE                                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD05", Operadora = "009", Descricao = "TARIFA DE INSTALACAO                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD06", Operadora = "009", Descricao = "TARIFA DE SERVICOS DE INFORMACOES                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD07", Operadora = "009", Descricao = "TARIFA DE SERVICOS DE ATENDIMENTO                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD08", Operadora = "009", Descricao = "TAXA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD09", Operadora = "009", Descricao = "TARIFA DE ANTECIPACAO DE RECEBIMENTO DE VENDAS                  " });
            // AD14 sits among the fee codes but describes a sale-cancellation adjustment. The
            // sale-cancellation entries that carry brand and product detail are the RE, RM and RV
            // codes further down.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD14", Operadora = "009", Descricao = "AJUSTE CANCELAMENTO DE VENDA                                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD17", Operadora = "009", Descricao = "TARIFA POR MANUTENCAO                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD18", Operadora = "009", Descricao = "TARIFA ADESAO                                                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD19", Operadora = "009", Descricao = "TARIFA POR INATIVIDADE                                          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AD99", Operadora = "009", Descricao = "OUTROS AJUSTES A DEBITO                                         " });
            // AL is a two-character Codigo, the shortest in the table. E11, M11 and V11 have three
            // characters and most other codes four, so the table sets no fixed width for Codigo.
            // AL is also the start of AL01 to AL06. A prefix match on AL therefore returns all
            // seven rental entries, while exact equality returns only this generic one.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL", Operadora = "009", Descricao = "SERVICO DE ALUGUEL                                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL01", Operadora = "009", Descricao = "ALUGUEL POS FIXO                                                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL02", Operadora = "009", Descricao = "ALUGUEL POS MOVEL                                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL03", Operadora = "009", Descricao = "ALUGUEL PINPAD                                                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL04", Operadora = "009", Descricao = "ALUGUEL MPOS MOBILE                                             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL05", Operadora = "009", Descricao = "ALUGUEL CHECKOUT MOVEL                                          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AL06", Operadora = "009", Descricao = "ALUGUEL SMARTPOS                                                " });
            // CB01 to CB50 are chargeback reasons. Each description starts with a number that is
            // part of the text, not a separate field. These numbers do not identify an entry: 70
            // starts both CB21 and CB35, 71 starts both CB22 and CB36, and 95 starts both CB28 and
            // CB29. Only Codigo is unique.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB01", Operadora = "009", Descricao = "4807 CARTAO EM BOLETIM DE OPERACAO                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB02", Operadora = "009", Descricao = "4808 AUTORIZACAO SOLICITADA NAO FOI OBTIDA                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB03", Operadora = "009", Descricao = "4812 NUMERO DE CARTAO NAO CONSTA NO ARQUIVO                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB04", Operadora = "009", Descricao = "4831 VALOR DA TRANSACAO DIVERGENTE OU PAGTO POR OUTROSMEIOS     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB05", Operadora = "009", Descricao = "4834 TRANSACAO COM PROCESSAMENTO DUPLICADO                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB06", Operadora = "009", Descricao = "4837 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB07", Operadora = "009", Descricao = "4840 PROCESSO FRAUDELENTO DE TRANSACOES                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB08", Operadora = "009", Descricao = "4841 TRANSACAO DE PAGAMENTO PERIODICO CANCELADO                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB09", Operadora = "009", Descricao = "4842 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB10", Operadora = "009", Descricao = "4846 ERRO EM CODIGO DA MOEDA                                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB11", Operadora = "009", Descricao = "4849 ESTABELECIMENTO COMERCIAL COM ATIVIDADE DUVIDOSA           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB12", Operadora = "009", Descricao = "4850 DISPUTA DE PARCELAS                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB13", Operadora = "009", Descricao = "4853 MERCADORIA SERVICO DIFERENTE DO DESCRITO OU C DEFEITO      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB14", Operadora = "009", Descricao = "4855 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB15", Operadora = "009", Descricao = "4859 NO SHOW COBRANCA DE TAXA HOTEL POR NAO COMPARECIMENTO      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB16", Operadora = "009", Descricao = "4860 CREDITO NAO PROCESSADO                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB17", Operadora = "009", Descricao = "4863 PORTADOR NAO RECONHECE FRAUDE EM POTENCIAL                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB18", Operadora = "009", Descricao = "4870 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB19", Operadora = "009", Descricao = "4871 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP SENHA            " });
            // From CB20 on, each description ends with a brand word: one word for CB20 to CB29 and
            // another for CB30 to CB50, while CB01 to CB19 name no brand. The leading numbers here
            // have two digits rather than the four digits of CB01 to CB19. They are not in numeric
            // order across the two brand runs: 95 in CB29 is followed by 30 in CB30.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB20", Operadora = "009", Descricao = "03 CORRECAO DE UM CHARGEBACK MAESTRO                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB21", Operadora = "009", Descricao = "70 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP MAESTRO            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB22", Operadora = "009", Descricao = "71 VALOR DA TRANSACAO DIVERGENTE MAESTRO                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB23", Operadora = "009", Descricao = "73 TRANSACAO COM PROCESSAMENTO DUPLICADO MAESTRO                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB24", Operadora = "009", Descricao = "74 TRANSACAO SEM AUTORIZACAO DO PORTADOR MAESTRO                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB25", Operadora = "009", Descricao = "75 CREDITO NAO PROCESSADO MAESTRO                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB26", Operadora = "009", Descricao = "79 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO MAESTRO    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB27", Operadora = "009", Descricao = "80 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO MAESTRO         " });
            // CB28 and CB29 share the leading number 95. They differ only in the reason after
            // AJUSTE INVALIDO: CONTA ENCERRADA in one and SALDO INSUFICIENTE in the other.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB28", Operadora = "009", Descricao = "95 AJUSTE INVALIDO CONTA ENCERRADA MAESTRO                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB29", Operadora = "009", Descricao = "95 AJUSTE INVALIDO SALDO INSUFICIENTE MAESTRO                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB30", Operadora = "009", Descricao = "30 MERCADORIA NAO RECEBIDA E OU SERVICO NAO PRESTADO VISA       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB31", Operadora = "009", Descricao = "41 TRANSACAO DE PAGAMENTO PERIODICO CANCELADO VISA              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB32", Operadora = "009", Descricao = "53 MERCADORIA SERV N CONFEREM C DESCRITO OU DEFEITUOSA VISA     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB33", Operadora = "009", Descricao = "57 PROCESSO FRAUDELENTO DE TRANSACOES VISA                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB34", Operadora = "009", Descricao = "62 TRANSFERENCIA DE RESPONSABILIDADE DO CHIP VISA               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB35", Operadora = "009", Descricao = "70 CARTAO EM BOLETIM DE OPERACAO VISA                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB36", Operadora = "009", Descricao = "71 AUTORIZACAO SOLICITADA NAO FOI OBTIDA DECLINADA VISA         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB37", Operadora = "009", Descricao = "72 AUTORIZACAO SOLICITADA NAO FOI OBTIDA NAO AUTORIZADA VISA    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB38", Operadora = "009", Descricao = "73 NUMERO DE CARTAO NAO CONSTA NO ARQUIVO VISA                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB39", Operadora = "009", Descricao = "74 APRESENTACAO COM ATRASO PROCESSAMENTO TARDIO VISA            " });
            // CB40 and CB44 have the same text after their leading numbers. With those numbers
            // removed the two descriptions would collide, so the difference lies only in Codigo
            // and in the 75 and 81 prefixes.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB40", Operadora = "009", Descricao = "75 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR VISA            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB41", Operadora = "009", Descricao = "76 CODIGO DA MOEDA DA TRANSACAO NAO FORNECIDO VISA              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB42", Operadora = "009", Descricao = "77 CARTAO INVALIDO OU VENCIDO VISA                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB43", Operadora = "009", Descricao = "80 VALOR DA TRANSACAO DIVERGENTE VISA                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB44", Operadora = "009", Descricao = "81 FRAUDE TRANSACAO SEM AUTORIZACAO DO PORTADOR VISA            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB45", Operadora = "009", Descricao = "82 TRANSACAO COM PROCESSAMENTO DUPLICADO VISA                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB46", Operadora = "009", Descricao = "83 PORTADOR NAO RECONHECE FRAUDE EM POTENCIAL VISA              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB47", Operadora = "009", Descricao = "85 CREDITO NAO PROCESSADO VISA                                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB48", Operadora = "009", Descricao = "86 PAGAMENTO POR OUTROS MEIOS VISA                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB49", Operadora = "009", Descricao = "93 SERVICO DE IDENTIFICACAO DE RISCO VISA                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "CB50", Operadora = "009", Descricao = "96 TRANSACAO EXCEDE O LIMITE DO TERMINAL VISA                   " });
            // The E, M and V families, and the FE, FM and FV fee families below, use a two-digit
            // suffix that tracks the text. The first digit is 1 for CRD, 2 for DEB and 3 for
            // PARCELADO. The second digit is 1 for COMPRA, 2 for REVERSAL and 3 for CANCELAMENTO.
            // For example, E22 reads ELO/DEB/REVERSAL and FV31 ends in PARCELADO/COMPRA. All nine
            // combinations appear in each of these six families.
            registros.Add(new MotivoAjusteCartao() { Codigo = "E11", Operadora = "009", Descricao = "ELO/CRD/COMPRA                                                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E12", Operadora = "009", Descricao = "ELO/CRD/REVERSAL                                                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E13", Operadora = "009", Descricao = "ELO/CRD/CANCELAMENTO                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E21", Operadora = "009", Descricao = "ELO/DEB/COMPRA                                                  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E22", Operadora = "009", Descricao = "ELO/DEB/REVERSAL                                                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E23", Operadora = "009", Descricao = "ELO/DEB/CANCELAMENTO                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E31", Operadora = "009", Descricao = "ELO/PARCELADO/COMPRA                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E32", Operadora = "009", Descricao = "ELO/PARCELADO/REVERSAL                                          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "E33", Operadora = "009", Descricao = "ELO/PARCELADO/CANCELAMENTO                                      " });
            // Each FE code is F followed by the E code with the same suffix, and its text is FEE
            // followed by the E text. For example, FE13 reads FEE ELO/CRD/CANCELAMENTO against E13
            // ELO/CRD/CANCELAMENTO.
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE11", Operadora = "009", Descricao = "FEE ELO/CRD/COMPRA                                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE12", Operadora = "009", Descricao = "FEE ELO/CRD/REVERSAL                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE13", Operadora = "009", Descricao = "FEE ELO/CRD/CANCELAMENTO                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE21", Operadora = "009", Descricao = "FEE ELO/DEB/COMPRA                                              " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE22", Operadora = "009", Descricao = "FEE ELO/DEB/REVERSAL                                            " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE23", Operadora = "009", Descricao = "FEE ELO/DEB/CANCELAMENTO                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE31", Operadora = "009", Descricao = "FEE ELO/PARCELADO/COMPRA                                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE32", Operadora = "009", Descricao = "FEE ELO/PARCELADO/REVERSAL                                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FE33", Operadora = "009", Descricao = "FEE ELO/PARCELADO/CANCELAMENTO                                  " });
            // FM texts separate brand, product and action with slashes, but the M entries further
            // down use spaces. FM11 reads FEE followed by a slash-separated text, while M11 reads
            // the same words with spaces. Removing FEE from an FM text therefore does not give the
            // M text; the pairing is carried by the codes, not by the texts.
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM11", Operadora = "009", Descricao = "FEE MASTERCARD/CRD/COMPRA                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM12", Operadora = "009", Descricao = "FEE MASTERCARD/CRD/REVERSAL                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM13", Operadora = "009", Descricao = "FEE MASTERCARD/CRD/CANCELAMENTO                                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM21", Operadora = "009", Descricao = "FEE MASTERCARD/DEB/COMPRA                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM22", Operadora = "009", Descricao = "FEE MASTERCARD/DEB/REVERSAL                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM23", Operadora = "009", Descricao = "FEE MASTERCARD/DEB/CANCELAMENTO                                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM31", Operadora = "009", Descricao = "FEE MASTERCARD/PARCELADO/COMPRA                                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM32", Operadora = "009", Descricao = "FEE MASTERCARD/PARCELADO/REVERSAL                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FM33", Operadora = "009", Descricao = "FEE MASTERCARD/PARCELADO/CANCELAMENTO                           " });
            // FV follows the FE pattern exactly: FV21 is FEE followed by the V21 text, with the
            // same slash layout on both.
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV11", Operadora = "009", Descricao = "FEE VISA/CRD/COMPRA                                             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV12", Operadora = "009", Descricao = "FEE VISA/CRD/REVERSAL                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV13", Operadora = "009", Descricao = "FEE VISA/CRD/CANCELAMENTO                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV21", Operadora = "009", Descricao = "FEE VISA/DEB/COMPRA                                             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV22", Operadora = "009", Descricao = "FEE VISA/DEB/REVERSAL                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV23", Operadora = "009", Descricao = "FEE VISA/DEB/CANCELAMENTO                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV31", Operadora = "009", Descricao = "FEE VISA/PARCELADO/COMPRA                                       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV32", Operadora = "009", Descricao = "FEE VISA/PARCELADO/REVERSAL                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "FV33", Operadora = "009", Descricao = "FEE VISA/PARCELADO/CANCELAMENTO                                 " });
            // The M family is the only brand family here written with spaces instead of slashes.
            // Its digit pattern matches E and V, so M32 reads brand, PARCELADO, REVERSAL.
            registros.Add(new MotivoAjusteCartao() { Codigo = "M11", Operadora = "009", Descricao = "MASTERCARD CRD COMPRA                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M12", Operadora = "009", Descricao = "MASTERCARD CRD REVERSAL                                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M13", Operadora = "009", Descricao = "MASTERCARD CRD CANCELAMENTO                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M21", Operadora = "009", Descricao = "MASTERCARD DEB COMPRA                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M22", Operadora = "009", Descricao = "MASTERCARD DEB REVERSAL                                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M23", Operadora = "009", Descricao = "MASTERCARD DEB CANCELAMENTO                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M31", Operadora = "009", Descricao = "MASTERCARD PARCELADO COMPRA                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M32", Operadora = "009", Descricao = "MASTERCARD PARCELADO REVERSAL                                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "M33", Operadora = "009", Descricao = "MASTERCARD PARCELADO CANCELAMENTO                               " });
            // The RE, RM and RV sale-cancellation adjustments exist only for suffixes 11 and 31,
            // that is CRD COMPRA and PARCELADO COMPRA. There is no debit or reversal variant. RM
            // texts use spaces like the M family, while RE and RV texts use slashes like E and V.
            registros.Add(new MotivoAjusteCartao() { Codigo = "RE11", Operadora = "009", Descricao = "AJUSTE CANC ELO/CRD/COMPRA                                      " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "RE31", Operadora = "009", Descricao = "AJUSTE CANC ELO/PARCELADO/COMPRA                                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "RM11", Operadora = "009", Descricao = "AJUSTE CANC MASTERCARD CRD COMPRA                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "RM31", Operadora = "009", Descricao = "AJUSTE CANC MASTERCARD PARCELADO COMPRA                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "RV11", Operadora = "009", Descricao = "AJUSTE CANC VISA/CRD/COMPRA                                     " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "RV31", Operadora = "009", Descricao = "AJUSTE CANC VISA/PARCELADO/COMPRA SDFT SERVICE FEE DEFAULT      " });
            // V11 to V33 complete the brand families. E, M and V together give 27 transaction
            // codes, and FE, FM and FV another 27 fee codes.
            registros.Add(new MotivoAjusteCartao() { Codigo = "V11", Operadora = "009", Descricao = "VISA/CRD/COMPRA                                                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V12", Operadora = "009", Descricao = "VISA/CRD/REVERSAL                                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V13", Operadora = "009", Descricao = "VISA/CRD/CANCELAMENTO                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V21", Operadora = "009", Descricao = "VISA/DEB/COMPRA                                                 " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V22", Operadora = "009", Descricao = "VISA/DEB/REVERSAL                                               " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V23", Operadora = "009", Descricao = "VISA/DEB/CANCELAMENTO                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V31", Operadora = "009", Descricao = "VISA/PARCELADO/COMPRA                                           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V32", Operadora = "009", Descricao = "VISA/PARCELADO/REVERSAL                                         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "V33", Operadora = "009", Descricao = "VISA/PARCELADO/CANCELAMENTO                                     " });
            // The 45xx and 47xx codes are chargeback debits for one brand. Like 4111 they are
            // numeric strings, but they are appended out of numeric order (4521, 4752, 4523, 4507
            // and so on), so finding a number means scanning the whole run. Their texts contain
            // accented characters, which take two bytes each in UTF-8, so their byte length is
            // greater than their character count. Outside this run only ACAX and AC73 contain
            // accents.
            registros.Add(new MotivoAjusteCartao() { Codigo = "4521", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Autoriza " });
            // Several texts in this run are identical: 4521 and 4755 share one text, 4527, 4534
            // and 4763 share another, and 4798 and 4799 share a third. A search by Descricao finds
            // more than one entry for each of these texts, so only Codigo separates them.
            registros.Add(new MotivoAjusteCartao() { Codigo = "4752", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Erro apr " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4523", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Número d " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4507", Operadora = "009", Descricao = "Débito Chargeback Amex: valor divergente Valor da transação ou  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4512", Operadora = "009", Descricao = "Débito Chargeback Amex: venda duplicada Transação com processam " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4527", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4534", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4544", Operadora = "009", Descricao = "Débito Chargeback Amex: pagamento periódico cancelado Transação " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4536", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Apresent " });
            // 4530 is the only text in this run where the phrase portador não reconhece a venda is
            // followed by nothing but padding. Every other entry with that phrase continues with
            // more words. A search for the phrase therefore matches 4530 and all of its longer
            // siblings alike.
            registros.Add(new MotivoAjusteCartao() { Codigo = "4530", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda          " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4540", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Cartão n " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4755", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Autoriza " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4516", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Pedido d " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4517", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Document " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4553", Operadora = "009", Descricao = "Débito Chargeback Amex: mercadoria/serviço não confere ou defei " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4554", Operadora = "009", Descricao = "Débito Chargeback Amex: serviço não prestado/produto não recebi " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4513", Operadora = "009", Descricao = "Débito Chargeback Amex: crédito não processado Crédito não proc " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4515", Operadora = "009", Descricao = "Débito Chargeback Amex: pagamento por outros meios Pagamento po " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4750", Operadora = "009", Descricao = "Débito Chargeback Amex: Taxa de aluguel de automóveis improcede " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4754", Operadora = "009", Descricao = "Débito Chargeback Amex: disputa legal Disputa Legal             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4763", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Portador " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4798", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Transfer " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "4799", Operadora = "009", Descricao = "Débito Chargeback Amex: portador não reconhece a venda Transfer " });
            // ACAX is a single reversal code for this brand; its text says it applies to all of
            // that brand's chargebacks. Like ACMC, ACMD and ACVI it is per brand, not per reason,
            // so the code alone does not say which 45xx or 47xx reason it reverses.
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACAX", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK AMEX Aplicável a todos Chargebacks Amex  " });
            // AC71 to AC81 continue the AC run after the 45xx/47xx entries, so AC codes sit in two
            // separate places in the list. These texts are padded to a shorter width than most
            // earlier entries.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC71", Operadora = "009", Descricao = "CREDITO DEBITO PENDENTE                        " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC72", Operadora = "009", Descricao = "LIQUIDACAO DE DEBITO - COBRANCA EXTRA JUDICIAL " });
            // AC73 spells COBRANÇA with a cedilla, while AC72 and AC74 spell COBRANCA without one.
            // An ordinal comparison treats the two spellings as different strings. A text filter
            // for COBRANCA finds AC72 and AC74 but not AC73.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC73", Operadora = "009", Descricao = "AJUSTE INTERNO COBRANÇA ALUGUEL                " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC74", Operadora = "009", Descricao = "AJUSTE INTERNO COBRANCA TAXA                   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC75", Operadora = "009", Descricao = "AJUSTE INTERNO COBRANCA TAXA ANTECIPACAO       " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC76", Operadora = "009", Descricao = "AJUSTE INTERNO ESTORNO MDR ANTECIPACAO         " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC77", Operadora = "009", Descricao = "AJUSTE INTERNO ESTORNO TAXA                    " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC78", Operadora = "009", Descricao = "AJUSTE INTERNO MULTA VOP                       " });
            // AC79 and AC80 describe retained balances and AC81 a fraud chargeback reversal.
            // Together with CBAA below, these are the only entries outside CB01 to CB50 whose text
            // contains FRAUDE.
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC79", Operadora = "009", Descricao = "SALDO RETIDO CONTA CORRENTE FRAUDE             " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC80", Operadora = "009", Descricao = "SALDO RETIDO CARD SCHEME NULO FRAUDE           " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "AC81", Operadora = "009", Descricao = "ESTORNO CBK FRAUDE                             " });
            // ACW4 to ACW7 split chargeback reversals by wallet or digital and by credit or debit:
            // ACW4 and ACW6 are credit, ACW5 and ACW7 are debit. The table has no ACW1 to ACW3.
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACW4", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK WALLET CREDITO  " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACW5", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK WALLET DEBITO   " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACW6", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK DIGITAL CREDITO " });
            registros.Add(new MotivoAjusteCartao() { Codigo = "ACW7", Operadora = "009", Descricao = "REVERSAO DE CHARGEBACK DIGITAL DEBITO  " });
            // CBAA and CBAB have letters after CB, unlike CB01 to CB50. Parsing the two characters
            // after CB as an integer works for CB01 to CB50 but not for these two. Their texts
            // name a fraud adjustment and a consumer-dispute adjustment.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CBAA", Operadora = "009", Descricao = "AJUSTE CBK FRAUDE               " });
            // CBAB is the last record added, so it is the final element of the returned list.
            // Entries appended after it leave every existing position unchanged.
            registros.Add(new MotivoAjusteCartao() { Codigo = "CBAB", Operadora = "009", Descricao = "AJUSTE CBK DISPUTA CONSUMIDOR   " });

            // The list is returned as built: 225 records, none of them null. It is a plain List,
            // not a read-only view, so a caller can add to or remove from its own copy without
            // affecting later calls.
            return registros;
        }
    }
}
