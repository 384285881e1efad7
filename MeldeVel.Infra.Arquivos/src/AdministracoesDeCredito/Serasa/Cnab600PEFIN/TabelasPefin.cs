/*
 * Supplies two fixed code tables that turn reason and rejection codes into readable descriptions
 * plus a title status. The write-off reason table has two-character codes, and the rejection table
 * has three-character codes. Neither method reads or writes any field, so they can be called in
 * any order and as often as needed. Each call builds new lists and new entry objects, so a caller
 * that edits what it gets back affects no other caller. Codes are strings that keep their leading
 * zeros, so a lookup must compare the exact padded text: "05" matches, while "5" or the number 5
 * does not.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{
    /// <summary>
    /// Stateless holder of the two tables. It has no fields and no constructor logic, so any
    /// instance behaves the same as any other. Creating one per use or sharing one gives identical
    /// results.
    /// </summary>
    public class TabelasPefin
    {
        /// <summary>
        /// Builds the reason table: 45 entries, with codes "00" through "30" and "86" through "99".
        /// Nothing is defined for 31 to 85, so a lookup for a code in that gap finds no entry and
        /// the caller must handle the miss. Every entry gets StatusTitulo set to the integer value
        /// of EnumAdminCreditoStatus.Confirmado. For example, a lookup of "05" yields "Correção de
        /// Endereço" with the Confirmado value, and "95" yields the same status. Whatever the
        /// reason, this table never yields a rejected status.
        /// </summary>
        public List<OcorrenciaBancariaMotivo> OcorrenciaBancariasMotivos()
        {
            // The collection initializer adds entries in the order written, so list order is
            // ascending by code. Codes are unique, but descriptions are not: "17" and "95" share
            // the text about a notice returned by the postal service. A reverse lookup from
            // description to code would therefore match two entries. Only a lookup by Codigo gives
            // a single answer. StatusTitulo here stores the plain enum-to-int cast. The error
            // table passes the same kind of cast through To<int>() as well.
            List<OcorrenciaBancariaMotivo> motivos = new List<OcorrenciaBancariaMotivo>
            {
                new OcorrenciaBancariaMotivo { Codigo = "00", Descricao = "Motivo Antes da Implantação",                            StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Pagamento da Dívida",                                    StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Renegociação da Dívida",                                 StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "Por Solicitação do Cliente",                             StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Ordem Judicial",                                         StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Correção de Endereço",                                   StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Atualização do Valor – Valorização",                    StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Atualização do Valor _ Pagamento Parcial",              StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Atualização de Data ",                                   StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Correção do Nome",                                       StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Correção do Número do Contrato",                         StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "Correção de Vários Dados (valor+datas+etc)",             StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Baixa por Perda de Controle de Base",                    StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Motivo não Identificado",                                StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "Pontualização da Dívida",                                StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Baixa por Concessão de Crédito",                         StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Incorporação / Mudança de Titularidade",                 StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Comunicado Devolvido dos Correios",                      StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Correção de Dados do Coobrigado / avalista.",           StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "Renegociação da Dívida por Acordo.",                     StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Pagamento da Dívida por Pagamento Bancário.",            StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Analise de Documentos.",                                 StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Correção de Dados pela Loja / Filial.",                  StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "23", Descricao = "Pagamento da Dívida por Emissão de Nota Promissória.",   StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "24", Descricao = "Análise de Documento por Seguro.",                       StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "Devolução ou Troca de Bem Financiado.",                  StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Email não Atribuido",                                    StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "27", Descricao = "Email não Enviado",                                      StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "Devedor sem SMS",                                        StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "SMS não Entregue",                                       StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Telefone ou Email não Atribuido",                        StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "86", Descricao = "Div. Não Comprovada",                                    StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "87", Descricao = "Manutenção Subjudice",                                   StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "88", Descricao = "Carta/Comprovante não Retornado dos Correios",           StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "89", Descricao = "Motivos Diversos",                                       StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "90", Descricao = "Falta de Documentação da Dívida",                        StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "91", Descricao = "Contestação/Declaração do Interessado",                  StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "92", Descricao = "Aditivo Contratual",                                     StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "93", Descricao = "Exclusão por Extinção do Contrato",                      StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "94", Descricao = "Decurso de Prazo Especial",                              StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "95", Descricao = "Comunicado Devolvido dos Correios",                      StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "96", Descricao = "Determinação Judicial",                                  StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "97", Descricao = "Decurso de Prazo",                                       StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "98", Descricao = "Decurso de Prazo Contratado",                            StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado},
                new OcorrenciaBancariaMotivo { Codigo = "99", Descricao = "Motivo de Baixa não Informado",                          StatusTitulo = (int) EnumAdminCreditoStatus.Confirmado}
            };

            // Returns the list built in this call. Because a new list and new entry objects are
            // created each time, sorting, filtering or editing a Descricao in the result leaves
            // the next call untouched. The cost is allocating all 45 entries again on every call.
            // A caller that looks codes up repeatedly may want to keep its own reference to one
            // result.
            return motivos;
        }

        /// <summary>
        /// Builds the rejection table: 197 entries with three-character codes from "000" to "799",
        /// added in ascending order with many gaps. Every entry gets StatusTitulo from
        /// EnumAdminCreditoStatus.Rejeitado, so finding a code here always means a rejected title
        /// status, even for entries worded as informational or as exclusions. Codes are unique
        /// within this table. The description "IDENTIFICACAO DO ARQUIVO INVALIDA" appears twice,
        /// under "018" and "263".
        /// </summary>
        public List<OcorrenciaErroAdminCredito> ErrosPefin()
        {
            // Starts empty and grows through successive Add calls, so the final order is exactly
            // the order of the calls below. Inserting a new code out of numeric sequence would
            // break the ascending order the current entries happen to keep. Nothing in this class
            // depends on that order.
            List<OcorrenciaErroAdminCredito> erros = new List<OcorrenciaErroAdminCredito>();

            // "000" is the first and lowest code. As a string it differs from "0" and "00", so a
            // zero read from a field must be padded to three characters before comparing. It is
            // the only "REGISTRO AR" entry outside the 316–331 block further down. Like every
            // entry here, its status is the Rejeitado cast to int and passed through To<int>().
            // The same expression repeats on every Add below.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "000", Descricao = "REGISTRO AR - ASSINADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Codes 002–005 describe the layout of the whole file rather than any data field. The
            // first record must be a header with sequence 1, and record types other than 0, 1 and
            // 9 are refused. Records must stay in sequence, and a trailer must be present. Codes
            // 033, 034 and 081 complete this structural group.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "002", Descricao = "PRIMEIRO REGISTRO NAO E HEADER/SEQUENCIA DIFERENTE DE 1", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Per its description, 003 admits only record types 0, 1 and 9. Codes 703, 705 and 706
            // show that boleto data also uses record types 2 and 3, which are validated by their
            // own codes.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "003", Descricao = "REGISTRO DIFERENTE DE 0, 1 E 9", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "004", Descricao = "REGISTRO FORA DE SEQUENCIA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 005 covers a missing trailer. 033 covers a trailer out of sequence, and 081 covers
            // any record found after the trailer. Together they require exactly one trailer,
            // placed last.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "005", Descricao = "REGISTRO TRAILLER NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 008 allows only the operation letters E and I. Codes 022 and 059 name the state
            // conflicts for exclusion and inclusion: excluding a record that does not exist, and
            // including one that already exists.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "008", Descricao = "CODIGO DE OPERACAO DIFERENTE DE E, I", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 009 and 010 check the person type, F or J, for the principal and for the co-obligor.
            // 115 and 116 are narrower variants that admit only F. 171 applies the same F-or-J
            // rule to the creditor, and 113 covers a missing person type.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "009", Descricao = "TIPO DE PESSOA PRINCIPAL DIFERENTE DE F, J", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "010", Descricao = "TIPO DE PESSOA COOBRIGADO DIFERENTE DE F, J", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Separate codes distinguish a malformed name (011) from a blank one (012). The
            // creditor has the parallel pair 176 and 175.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "011", Descricao = "NOME INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "012", Descricao = "NOME NAO PODE SER BRANCOS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 013 applies to the date in the header, and 014 applies to the date of the occurrence
            // itself. The codes below refine the occurrence date further.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "013", Descricao = "DATA DO HEADER INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "014", Descricao = "DATA DA OCORRENCIA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 016 rejects an occurrence date later than today, and 017 rejects one whose term has
            // already lapsed. 156 adds that the occurrence must be at least one day old. 290
            // reports an exclusion caused by a lapsed occurrence date.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "016", Descricao = "DATA DA OCORRENCIA MAIOR QUE A ATUAL", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "017", Descricao = "DATA DA OCORRENCIA JA DECURSADA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Code 018 has the same description as code 263. Looking up either code returns this
            // text, but searching by text finds both codes.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "018", Descricao = "IDENTIFICACAO DO ARQUIVO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 019 and 020 describe the remittance number: it must be numeric, non-zero, and
            // greater than the last one accepted. For example, after remittance 41 the next must
            // be 42 or higher.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "019", Descricao = "REMESSA NAO POSTERIOR A ULTIMA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "020", Descricao = "REMESSA NAO NUMERICA OU IGUAL A ZERO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 021 requires the remittance's receiving field to hold exactly 'E'.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "021", Descricao = "CAMPO DE RECEBIMENTO DA REMESSA DIFERENTE DE 'E'", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 022 reports an exclusion for a record that does not exist. It is the exclusion-side
            // counterpart of 059.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "022", Descricao = "EXCLUSAO PARA REGISTRO INEXISTENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 024 reports an invalid CNPJ in the header. 025 reports a valid-looking CNPJ that is
            // absent from the remittance table. 394 adds a mismatch between the CNPJ and the
            // client code.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "024", Descricao = "CNPJ DO HEADER INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "025", Descricao = "CNPJ NAO CADASTRADO NO SISTEMA (TABELA DE REMESSA)", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 028 to 031 follow a pattern used throughout the table: one code for a document that
            // is not numeric, and one for a numeric document that fails validation. The pattern
            // applies to the principal (028/029) and co-obligor (030/031) here, the creditor
            // (173/174), and the debtor (209/210).
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "028", Descricao = "DOCUMENTO DO PRINCIPAL NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "029", Descricao = "DOCUMENTO DO PRINCIPAL INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "030", Descricao = "DOCUMENTO DO COOBRIGADO NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "031", Descricao = "DOCUMENTO DO COOBRIGADO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 033 and 034 concern sequence numbers: the trailer out of order, and a sequence field
            // that is not numeric.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "033", Descricao = "TRAILLER FORA DE SEQUENCIA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "034", Descricao = "SEQUENCIA NAO NUMERICA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 035 is a generally invalid nature. 036 is a nature that exists but is not allowed
            // for the CNPJ sent. 170 ties the nature DE/DC to the bank.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "035", Descricao = "NATUREZA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "036", Descricao = "NATUREZA INVALIDA PARA O CNPJ INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 040 rejects the whole occurrence when either its principal or its co-obligor part
            // has an error. A failure on one party therefore prevents the update for both. 298
            // shows a related dependency.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "040", Descricao = "REG. NAO ATUALIZADO. ERRO NO PRINCIPAL OU COOBRIGADO DA OCORRENCIA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Agency and account checks follow the pattern of distinct codes for each failure: 044
            // invalid agency, 047 non-numeric account, 064 invalid account. 142 covers a bank that
            // does not work with current accounts.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "044", Descricao = "AGENCIA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "047", Descricao = "CONTA NAO NUMERICA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 051, 052 and 053 reject invalid values in three enumerated fields: the participant
            // type of the listed party, the communication channel, and the movement type.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "051", Descricao = "TIPO DE PARTICIPANTE DO DENUNCIADO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "052", Descricao = "MEIO DE COMUNICACAO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "053", Descricao = "TIPO DE MOVIMENTO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 057 applies when the value is not numeric at all. 219 covers a title value that
            // parses but is invalid.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "057", Descricao = "VALOR NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 059 reports an inclusion for a record that already exists. It is the inclusion-side
            // counterpart of 022.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "059", Descricao = "INCLUSAO PARA REGISTRO JA EXISTENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "064", Descricao = "CONTA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 065 and 072 are cheque-specific checks: an invalid cheque, and an invalid
            // return-reason clause (alínea).
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "065", Descricao = "CHEQUE INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "072", Descricao = "ALINEA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 081 reports any record after the trailer. It closes the structural group started at
            // 002.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "081", Descricao = "REGISTRO APOS TRAILLER", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 085 is an invalid contract or title number. 102 is a contract or title number that
            // is missing. A blank number is reported as 102, not 085.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "085", Descricao = "NUMERO DO CONTRATO/TITULO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 089 rejects a company that does not take part in the agreement. 106 rejects movement
            // after the agreement was rescinded.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "089", Descricao = "EMPRESA NAO PARTICIPANTE DO CONVENIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "102", Descricao = "NUMERO DO CONTRATO/TITULO EH OBRIGATORIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 103 rejects an invalid document type.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "103", Descricao = "TIPO DE DOCUMENTO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 105 blocks inclusions because of an administrative determination. 776 is a similar
            // client-level administrative block.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "105", Descricao = "INCLUSAO BLOQUEADA FACE A DETERMINACAO ADMINISTRATIVA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "106", Descricao = "MOVIMENTO APOS RESCISAO DE CONTRATO DO CONVENIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 109, 111 and 112 report missing address parts: the address itself, its state (UF)
            // and its postal code (CEP). 119 then covers a CEP that is present but invalid, and
            // 491 covers a municipality that does not match the CEP or UF.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "109", Descricao = "FALTA ENDERECO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "111", Descricao = "FALTA UF DO ENDERECO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "112", Descricao = "FALTA CEP DO ENDERECO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 113 reports that the person type was not sent at all. 009, 010, 115 and 116 cover a
            // type that was sent with a value not allowed.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "113", Descricao = "FALTA INFORMACAO TIPO DE PESSOA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 115 and 116 accept only F, unlike 009 and 010, which also accept J. Which pair
            // applies depends on context outside this table.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "115", Descricao = "TIPO DE PESSOA DO PRINCIPAL DIFERENTE DE F", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "116", Descricao = "TIPO DE PESSOA DO COOBRIGADO DIFERENTE DE F", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "119", Descricao = "CEP DO ENDERECO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 121 rejects a birth date showing the person is under 18.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "121", Descricao = "DATA DE NASCIMENTO INFERIOR A 18 ANOS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "142", Descricao = "BANCO NAO TRABALHA COM CONTA CORRENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 156 rejects an occurrence date less than one day before processing.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "156", Descricao = "DATA OCORRENCIA INFERIOR A 1 DIA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 166 rejects an invalid contract end date.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "166", Descricao = "DATA DE TERMINO DO CONTRATO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 169 rejects the movement because of an error in the reporting area of the
            // remittance.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "169", Descricao = "AREA INFORMANTE DA REMESSA C/ ERRO. MOVIMENTO REJEITADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 170 rejects a bank that is invalid for the DE/DC nature.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "170", Descricao = "BANCO INVALIDO P/ NATUREZA DE/DC", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 171 to 176 validate the creditor: person type, document type, non-numeric document,
            // invalid document, missing name, and invalid name.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "171", Descricao = "TIPO DE PESSOA DO CREDOR DIFERENTE DE F, J", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "172", Descricao = "TIPO DE DOCUMENTO DO CREDOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "173", Descricao = "DOCUMENTO DO CREDOR NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "174", Descricao = "DOCUMENTO DO CREDOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "175", Descricao = "NOME DO CREDOR EH OBRIGATORIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "176", Descricao = "NOME DO CREDOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 200 is an invalid bank in the header, and 205 is a bank missing from the bank table.
            // Boleto data has its own bank codes, 650 to 653.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "200", Descricao = "BANCO DO HEADER INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "205", Descricao = "BANCO NAO CADASTRADO NO SISTEMA (TABELA DE BANCOS)", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 209 and 210 are the debtor's document pair: non-numeric, then invalid.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "209", Descricao = "DOCUMENTO DO DEVEDOR NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "210", Descricao = "DOCUMENTO DO DEVEDOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 219 covers a numeric title value that is still invalid. 057 covers one that is not
            // numeric.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "219", Descricao = "VALOR DO TITULO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 263 repeats the description of 018. Code lookups stay unique, but text lookups are
            // ambiguous.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "263", Descricao = "IDENTIFICACAO DO ARQUIVO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 274 to 279 report that a CNPJ, CPF or branch is not found in the CNPJ/CPF registry
            // as of the processing date. 274–276 apply to the listed party, and 277–279 to the
            // creditor or assignor.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "274", Descricao = "CNPJ NAO EXISTE NO CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "275", Descricao = "CPF NAO EXISTE NO CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "276", Descricao = "FILIAL NAO EXISTE NO CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "277", Descricao = "CNPJ CREDOR/CEDENTE NAO EXISTE NO CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "278", Descricao = "CPF CREDOR/CEDENTE NAO EXISTE NO CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "279", Descricao = "FILIAL CREDOR/CEDENTE NAO EXISTE CADASTRO DE CNPJ/CPF ATE ESTA DATA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 286 rejects a creditor document equal to the document of the party being listed.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "286", Descricao = "DOCUMENTO DO CREDOR IGUAL AO DO NEGATIVADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 290, 291 and 292 are worded as exclusions: a lapsed date, a court order, and a
            // request from the participant. Like every entry in this table, they carry the
            // Rejeitado status.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "290", Descricao = "EXCLUSAO POR DATA DE OCORRENCIA JA DECURSADA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "291", Descricao = "EXCLUSAO POR DETERMINACAO JUDICIAL", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "292", Descricao = "EXCLUSAO POR SOLICITACAO DA EMPRESA PARTICIPANTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 295 and 296 reject a name that does not match its document: the company name for a
            // CNPJ, the person's name for a CPF.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "295", Descricao = "RAZAO SOCIAL NAO CORRESPONDE AO CNPJ INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "296", Descricao = "NOME NAO CORRESPONDE AO CPF INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 298 rejects a co-obligor because the principal was not found. A co-obligor can only
            // be included against an existing principal.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "298", Descricao = "COOBRIGADO NAO INCLUIDO - PRINCIPAL NAO ENCONTRADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 301 to 314 are special records for a postal notice that came back. Each code carries
            // one return reason, such as moved, unknown, refused or deceased.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "301", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - MUDOU-SE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "302", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - END INSUFICIENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "303", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - NR INEXISTENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "304", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - DESCONHECIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "305", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - RECUSADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "306", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - NAO PROCURADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "307", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - AUSENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "308", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - FALECIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "309", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO CORREIO - INFORM P/ PORTEIRO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "310", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - END N CONHECIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "311", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - CEP INCORRETO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "312", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO DO CORREIO - N ESPECIFICADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "313", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO CORREIO - CX POSTAL INEXIST", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "314", Descricao = "REGISTRO ESPECIAL - DEVOLUCAO COMUNICADO CORREIO - IMOVEL INEXISTENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 315 is the general code for a returned postal notice, without a specific reason. 331
            // is its counterpart in the AR block.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "315", Descricao = "DEVIDO A DEVOLUCAO DO COMUNICADO DO CORREIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 316 to 331 form the return-receipt (AR) block. Together with 000, they are all the
            // entries whose description starts with "REGISTRO AR".
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "316", Descricao = "REGISTRO AR - EXTRAVIADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "317", Descricao = "REGISTRO AR - ROUBADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "318", Descricao = "REGISTRO AR - AUSENTE - ENCAMINHADO PARA ENTREGA INTERNA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "319", Descricao = "REGISTRO AR - REFUGADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "320", Descricao = "REGISTRO AR - ENDERECO INCORRETO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "321", Descricao = "REGISTRO AR - NAO PROCURADO – DEVOLVIDO AO REMETENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "322", Descricao = "REGISTRO AR - DOCUMENTACAO NAO FORNECIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "323", Descricao = "REGISTRO AR - MUDOU-SE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "324", Descricao = "REGISTRO AR - DESCONHECIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "325", Descricao = "REGISTRO AR - RECUSADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "326", Descricao = "REGISTRO AR - ENDERECO INSUFICIENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "327", Descricao = "REGISTRO AR - NAO EXISTE O NUMERO INDICADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "328", Descricao = "REGISTRO AR - AUSENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "329", Descricao = "REGISTRO AR - NAO PROCURADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "330", Descricao = "REGISTRO AR - FALECIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 331 closes the AR block and repeats the meaning of 315 for return receipts.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "331", Descricao = "REGISTRO AR - DEVIDO A DEVOLUCAO DO COMUNICADO DO CORREIO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 356, 357 and 358 check the commitment: a date later than today, an invalid date, and
            // a non-numeric value.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "356", Descricao = "DATA DO COMPROMISSO MAIOR QUE A ATUAL", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "357", Descricao = "DATA DO COMPROMISSO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "358", Descricao = "VALOR DO COMPROMISSO NAO NUMERICO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 359 rejects an invalid area code (DDD), and 360 an invalid phone number. 740
            // separately covers a mobile number that does not exist.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "359", Descricao = "DDD INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "360", Descricao = "TELEFONE INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 381 and 396 both reject an inclusion whose value is considered high. 396 adds that
            // the listing is a primary one.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "381", Descricao = "INCLUSAO REJEITADA - VLR CONSID.ELEVADO - INCLUIR PELO SISCONVEM", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 390 refuses an inclusion from a participant whose logon is blocked.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "390", Descricao = "INCLUSAO RECUSADA - PARTICIPANTE COM LOGON BLOQUEADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 391 rejects the record because of an inconsistency in the header. A header error
            // therefore affects detail records too.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "391", Descricao = "REGISTRO REJEITADO - INCONSISTENCIA NO HEADER", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 392 requires a client code that is present and exactly five characters long. 394
            // then requires the CNPJ to match that code.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "392", Descricao = "FALTA CODIGO CLIENTE NA RSREMESSA OU CODIGO NAO TEM 5 CARACTERE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "394", Descricao = "CNPJ NAO CORRESPONDE AO CODIGO DE CLIENTE INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 396 is the primary-listing variant of 381. Both use the Rejeitado status.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "396", Descricao = "INCLUSAO REJEITADA-VLR.CONS.ELEVADO-NEGAT.PRIMARIA-INCL.SISCONVEM", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 488 and 490 concern the creditor: the participant lacks the creditor's power of
            // attorney, or the creditor's registration data is missing.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "488", Descricao = "PARTICIPANTE NAO POSSUI PROCURACAO DO CREDOR", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 489 rejects an invalid state (UF) on the identity document.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "489", Descricao = "UF DO RG INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "490", Descricao = "FALTAM DADOS CADASTRAIS DO CREDOR DA DIVIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 491 rejects a municipality that does not match the CEP and/or UF sent.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "491", Descricao = "MUNICIPIO NAO CORRESPONDE AO CEP E/OU UF INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 572 to 574 govern the complementary-data indicator, which may be blank, 'S' or 'N'.
            // Data without the indicator is rejected (572), any other value is rejected (573), and
            // the indicator without the data is rejected (574).
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "572", Descricao = "EXISTEM DADOS COMPLEMENTARES MAS O INDICATIVO NÃO FOI INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "573", Descricao = "INDICATIVO DE DADOS COMPLEMENTARES DIFERENTE DE BRANCO, ‘S’ E ‘N’", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "574", Descricao = "INDICATIVO DE DADOS COMPLEMENTARES ENVIADO, MAS SEM OS DADOS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 575 and 576 reject invalid opt-in dates for e-mail and for SMS.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "575", Descricao = "DATA DE OPT-IN DO E-MAIL INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "576", Descricao = "DATA DE OPT-IN DO SMS INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 600 reports a message not supplied by the manager.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "600", Descricao = "MENSAGEM NAO INFORMADA PELO GERENCIADOR", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 610 makes inclusion conditional on presenting a document of the debt.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "610", Descricao = "INCLUSAO CONDICIONADA A APRESENTACAO DE DOCTO DA DIVIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 650 to 687 validate boleto data: the bank, the typeable line, the due date, the
            // assignor, document fields, currency, amounts and the drawer. These codes start at
            // 650, leaving 611–649 unused.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "650", Descricao = "CODIGO DO BANCO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "651", Descricao = "BANCO NAO CADASTRADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "652", Descricao = "DIGITO DO CODIGO DO BANCO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "653", Descricao = "NOME DO BANCO NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 654 rejects invalid characters in the typeable line. 655 to 658 each name one of
            // four check digits, first through fourth, so the code identifies which digit
            // diverged.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "654", Descricao = "CARACTERES DA LINHA DIGITAVEL INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "655", Descricao = "PRIMEIRO DIGITO DA LINHA DIGITAVEL DIVERGENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "656", Descricao = "SEGUNDO DIGITO DA LINHA DIGITAVEL DIVERGENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "657", Descricao = "TERCEIRO DIGITO DA LINHA DIGITAVEL DIVERGENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "658", Descricao = "QUARTO DIGITO DA LINHA DIGITAVEL DIVERGENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "659", Descricao = "TEXTO DO LOCAL DE PAGAMENTO NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 660 rejects an invalid boleto due date. 661 rejects a valid due date that falls
            // before today.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "660", Descricao = "DATA DE VENCIMENTO DO BOLETO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "661", Descricao = "DATA DE VENCIMENTO DO BOLETO MENOR QUE A DATA DE HOJE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 662 to 666 check the assignor (cedente): person type, document type against person
            // type, the document, its check digit, and the agency plus assignor code. 684 to 687
            // repeat the first four checks for the drawer.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "662", Descricao = "TIPO DE PESSOA DO DOCUMENTO DO CEDENTE INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "663", Descricao = "TIPO DE DOCUMENTO DO CEDENTE DIVERGENTE DO TIPO DE PESSOA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "664", Descricao = "DOCUMENTO DO CEDENTE INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "665", Descricao = "DIGITO DO DOCUMENTO DO CEDENTE INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "666", Descricao = "AGENCIA E CODIGO DO CEDENTE NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 667 to 670 check the document date, the document number, the processing date and the
            // "nosso número".
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "667", Descricao = "DATA DO DOCUMENTO INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "668", Descricao = "NUMERO DO DOCUMENTO NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "669", Descricao = "DATA DO PROCESSAMENTO INFORMADA E INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "670", Descricao = "NOSSO NUMERO NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 671 to 677 check the currency: quantity missing or invalid, decimals missing or
            // invalid, more than 5 decimal places (675), and value missing or invalid. For
            // example, 6 decimals fails 675.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "671", Descricao = "QUANTIDADE DE MOEDA NAO INFORMADA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "672", Descricao = "QUANTIDADE DE MOEDA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "673", Descricao = "QUANTIDADE DE DECIMAIS DA MOEDA NAO INFORMADA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "674", Descricao = "QUANTIDADE DE DECIMAIS DA MOEDA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "675", Descricao = "QUANTIDADE DE DECIMAIS DA MOEDA MAIOR QUE 5 CASAS DECIMAIS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "676", Descricao = "VALOR DA MOEDA NAO INFORMADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "677", Descricao = "VALOR DA MOEDA INVALIDA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 678 to 683 each reject one invalid amount field: document value, other additions,
            // discounts or rebates, other deductions, interest or penalty, and amount charged.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "678", Descricao = "VALOR DO DOCUMENTO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "679", Descricao = "VALOR DE OUTROS ACRESCIMOS INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "680", Descricao = "VALOR DE DESCONTOS/ABATIMENTO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "681", Descricao = "VALOR DE OUTRAS DEDUCOES INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "682", Descricao = "VALOR DE MORA/MULTA INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "683", Descricao = "VALOR COBRADO INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 684 to 687 mirror 662 to 665 for the drawer (sacador): person type, document type
            // against person type, the document, and its check digit.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "684", Descricao = "TIPO DE PESSOA DO DOCUMENTO DO SACADOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "685", Descricao = "TIPO DE DOCUMENTO DO SACADOR DIVERGENTE DO TIPO DE PESSOA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "686", Descricao = "DOCUMENTO DO SACADOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "687", Descricao = "DIGITO DO DOCUMENTO DO SACADOR INVALIDO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 701 to 707 govern the communication-type indicator, which may be blank or 'B'.
            // Choosing boleto requires record types 2 and/or 3, each with a matching type 1
            // record, and a contract for boleto notices. Boleto is not allowed for a co-obligor
            // (704).
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "701", Descricao = "EXISTE DADOS BOLETO E NAO INFORMADO INDICATIVO DE TIPO DE COMUNICADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "702", Descricao = "INDICATIVO DE TIPO DE COMUNICADO DIFERENTE DE BRANCO OU 'B'", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "703", Descricao = "TIPO DE COMUNICADO COMO BOLETO E NAO FOI INFORMADO O REG.TP 2 E/OU 3", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "704", Descricao = "TIPO DE COMUNICADO BOLETO NAO PERMITIDO PARA COOBRIGADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "705", Descricao = "REG BOLETO TIPO 2 ENCONTRADO, SEM REGISTRO TIPO 1 CORRESPONDENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "706", Descricao = "REG BOLETO TIPO 3 ENCONTRADO, SEM REGISTRO TIPO 1 CORRESPONDENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "707", Descricao = "PARTICIPANTE NAO POSSUI CONTRATO PARA EMISSAO DE COMUNICADO COM BOLETO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 721 rejects an assignor address that is not registered.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "721", Descricao = "ENDERECO DO CEDENTE NAO CADASTRADO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 739 rejects SMS when the participant has no contract for it. 740 covers a mobile
            // number that does not exist.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "739", Descricao = "PARTICIPANTE NAO POSSUI CONTRATO PARA EMISSAO DE SMS.", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "740", Descricao = "TELEFONE CELULAR INEXISTENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 745 lists inclusions rejected from a collection office.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "745", Descricao = "INCLUSOES REJEITADAS - ESCRITORIO DE COBRANCA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 772 to 780, 795 and 796 reject inclusions in compliance with the regional laws or
            // regulator deliberation named in each description. The codes are not contiguous: for
            // example, 777, 778 and 781–794 have no entry.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "772", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI DISTRITAL 3.335/2004-DF", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "773", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI ESTADUAL 7.160/2002-ES", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "774", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI ESTADUAL 3.749/2009-MS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "775", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI ESTADUAL 4.054/2011-MS", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "776", Descricao = "INCLUSAO REJEITADA POR BLOQUEIO ADMINISTRATIVO DO CLIENTE", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "779", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO DA LEI ESTADUAL 11.150/2020-MT", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "780", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI ESTADUAL 04.793/2020-RO", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "795", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A LEI NRO. 471/2020- JUNDIA - AL", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "796", Descricao = "INCLUSAO REJEITADA EM CUMPRIMENTO A DELIBERACAO ARSESP-1.146", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // 799 is the last and highest code, a write-off reason reserved for the bureau's own
            // use. Any code above 799 has no entry in this table.
            erros.Add(new OcorrenciaErroAdminCredito() { Codigo = "799", Descricao = "MOTIVO DE BAIXA DE USO EXCLUSIVO SERASA", StatusTitulo = ((int)EnumAdminCreditoStatus.Rejeitado).To<int>() });

            // Returns this call's freshly built list of 197 entries. Changes a caller makes to it,
            // or to its entries, never reach another call. Each call pays again for building every
            // entry.
            return erros;            
        }
    }
}
