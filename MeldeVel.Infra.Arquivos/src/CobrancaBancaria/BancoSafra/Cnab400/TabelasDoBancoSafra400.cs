/*
 * Supplies one bank's fixed CNAB 400 code tables by overriding the four table methods of
 * TabelasDoBanco. Two tables cover document species, one with full names and one with two-letter
 * abbreviations. A third lists the instruction codes a remittance may carry. The fourth lists the
 * occurrence codes the bank reports back, each with the title status it implies and, for rejected
 * entries, a nested list of reasons. Every method builds a new collection on each call, so the
 * tables share no state, can be requested in any order, and a caller may change a result without
 * affecting later calls.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400
{
    /// <summary>
    /// Has no fields or constructor; all of its behaviour is the four overrides below, each
    /// returning a literal table. Code written against TabelasDoBanco receives these tables when
    /// handed an instance of this class, so adding or changing a code here changes what that shared
    /// code sees for this bank. Every key in every table is a zero-padded string, "01" rather than
    /// "1", so callers have to format numeric codes to two characters, or three for the reasons,
    /// before looking them up.
    /// </summary>
    public class TabelasDoBancoSafra400 : TabelasDoBanco
    {
        /// <summary>
        /// Maps a two-character species code to its full name. Its keys are exactly the keys of
        /// ObterSiglaEspeciesDeDocumentos (01, 02, 03, 05 and 09), so the two tables can be joined
        /// on the code: 09 yields DUPLICATA DE SERVIÇOS here and DS there. Codes in the gaps, such
        /// as 04 or 06, have no entry; the Dictionary indexer throws KeyNotFoundException for them
        /// while TryGetValue returns false. The default string comparer is ordinal and
        /// case-sensitive, so "9" or " 09" will not find "09".
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Shorter names carry trailing spaces, while the longest, DUPLICATA DE SERVIÇOS, has
            // none. Trim a value before comparing it with user input or placing it in a narrower
            // field. For example, "RECIBO" equals the entry for 05 only after TrimEnd. Keep any
            // new entry in the same padded form if other code relies on a fixed display width.
            return new Dictionary<string, string>
            {
                { "01", "DUPLICATA MERCANTIL  " },
                { "02", "NOTA PROMISSÓRIA     " },
                { "03", "NOTA DE SEGURO       " },
                { "05", "RECIBO               "},
                { "09", "DUPLICATA DE SERVIÇOS"},
            };
        }

        /// <summary>
        /// Returns the two-letter abbreviation for each species code. Its key set must stay
        /// identical to the one in ObterEspeciesDeDocumentos. If a species is added to one table
        /// and not the other, a code ends up with a name but no abbreviation, or the reverse, and a
        /// lookup in the missing table fails for that code. For example, adding "04" only to the
        /// full-name table makes the indexer here throw for "04".
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Values are unpadded and each is exactly two uppercase letters, so unlike the full
            // names they can be compared directly without trimming. Each abbreviation is distinct,
            // so one can be mapped back to its code if needed.
            return new Dictionary<string, string>
            {
                { "01", "DM"},
                { "02", "NP"},
                { "03", "NS"},
                { "05", "RC"},
                { "09", "DS"},
            };
        }

        /// <summary>
        /// Maps each instruction code a remittance record may send to a description of the action
        /// it asks for. Codes run 01 to 21 without a break, then 23, 24, 30, 31, 33 to 35 and 40 to
        /// 46. Codes 22, 25 to 29, 32 and 36 to 39 are absent, so a lookup of "22" finds nothing
        /// and the indexer throws. Keys are matched ordinally, like the other tables.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Descriptions are padded with trailing spaces, while the longest, the one for 46, has
            // none, so trim before display or comparison. The text for 19 contains an en dash
            // where the text for 20 uses a plain hyphen. Any code that searches descriptions for
            // "Prazo Limite de Recebimento -" therefore matches 20 but not 19.
            return new Dictionary<string, string>
            {
                { "01", "Entrada de Títulos                                    " },
                { "02", "Pedido de Baixa                                       " },
                { "03", "Protesto para Fins Falimentares                       " },
                { "04", "Concessão de Abatimento                               " },
                { "05", "Cancelamento de Abatimento                            " },
                { "06", "Alteração de Vencimento                               " },
                { "07", "Concessão de Desconto                                 " },
                { "08", "Cancelamento de Desconto                              " },
                { "09", "Protesto                                              " },
                { "10", "Sustar Protesto e Baixar Título                       " },
                { "11", "Sustar Protesto e Manter em Carteira                  " },
                { "12", "Alteração de Juros de Mora                            " },
                { "13", "Dispensar Cobrança de Juros de Mora                   " },
                { "14", "Alteração de Valor/Percentual de Multa                " },
                { "15", "Dispensar Cobrança de Multa                           " },
                { "16", "Alteração de Valor/Data de Desconto                   " },
                { "17", "Não conceder Desconto                                 " },
                { "18", "Alteração do Valor de Abatimento                      " },
                { "19", "Prazo Limite de Recebimento – Alterar                 " },
                { "20", "Prazo Limite de Recebimento - Dispensar               " },
                { "21", "Alterar número do título dado pelo cedente            " },
                { "23", "Alterar número controle do Participante               " },
                { "24", "Alterar dados do Sacado                               " },
                { "30", "Recusa da Alegação do Sacado                          " },
                { "31", "Alteração de Outros Dados                             " },
                { "33", "Alteração dos Dados do Rateio de Crédito              " },
                { "34", "Pedido de Cancelamento dos Dados do Rateio de Crédito " },
                { "35", "Pedido de Desagendamento do Débito Automático         " },
                { "40", "Alteração de Carteira                                 " },
                { "41", "Cancelar protesto                                     " },
                { "42", "Alteração de Espécie de Título                        " },
                { "43", "Transferência de carteira/modalidade de cobrança      " },
                { "44", "Alteração de contrato de cobrança                     " },
                { "45", "Negativação Sem Protesto                              " },
                { "46", "Solicitação de Baixa de Título Negativado Sem Protesto" },
            };
        }

        /// <summary>
        /// Builds the table of occurrences the bank reports back per title. Each entry pairs a
        /// two-character code with a description and a StatusTitulo, which is an int cast from
        /// StatusDeBoletoEnum. By code: 02 gives Confirmado; 03 and 45 give Rejeitado; 06 and 41
        /// give Baixado; 09, 10 and 40 give Cancelado; 15 gives BaixaEmCartorio; the other twenty
        /// codes give NaoAlterar. For example, a returned "06" finds LIQUIDAÇÃO NORMAL and Baixado.
        /// Because the result is a List, finding a code means scanning it, and the type does not
        /// prevent duplicates. The codes listed here are all distinct, so the first match is the
        /// only one.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Only the 03 entry fills Motivos; the other entries leave it at its default. Its
            // reasons use three-digit codes from 001 to 103, so they must be matched as
            // three-character strings such as "007", not "7" or "07". Each reason has its own
            // StatusTitulo: every one is Rejeitado except 061, which is NaoAlterar. So where the
            // reason's status is applied in place of the occurrence's, 03 with 061 leaves the
            // title unchanged rather than rejected. The reasons 062 and 085 share the same
            // description, so the text alone cannot identify a reason. Descriptions are
            // space-padded except the one for 102.
            return new List<OcorrenciaBancaria>
            {
                // Confirmado
                new OcorrenciaBancaria{Codigo = "02", Descricao = "ENTRADA CONFIRMADA                        ", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},

                // Rejeitado
                new OcorrenciaBancaria{
                    Codigo = "03",
                    Descricao = "ENTRADA REJEITADA                         ",
                    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado,
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{Codigo = "001", Descricao = "MOEDA INVÁLIDA                                                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "002", Descricao = "MOEDA INVÁLIDA PARA CARTEIRA                                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "007", Descricao = "CEP NÃO CORRESPONDE UF                                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "008", Descricao = "VALOR JUROS AO DIA MAIOR QUE 5% DO VALOR DO TÍTULO                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "009", Descricao = "USO EXCLUSIVO NÃO NUMÉRICO PARA COBRANCA EXPRESS                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "010", Descricao = "IMPOSSIBILIDADE DE REGISTRO - CONTATE O SEU GERENTE                                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "011", Descricao = "NOSSO NÚMERO FORA DA FAIXA                                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "012", Descricao = "CEP DE CIDADE INEXISTENTE                                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "013", Descricao = "CEP FORA DE FAIXA DA CIDADE                                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "014", Descricao = "UF INVÁLIDO PARA CEP DA CIDADE                                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "015", Descricao = "CEP ZERADO                                                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "016", Descricao = "CEP NÃO CONSTA NA TABELA SAFRA                                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "017", Descricao = "CEP NÃO CONSTA TABELA BANCO CORRESPONDENTE                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "019", Descricao = "PROTESTO IMPRATICÁVEL                                                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "020", Descricao = "PRIMEIRA INSTRUÇÃO DE COBRANÇA INVALIDA                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "021", Descricao = "SEGUNDA INSTRUÇÃO DE COBRANÇA INVÁLIDA                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "023", Descricao = "TERCEIRA INSTRUÇÃO DE COBRANÇA INVÁLIDA                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "026", Descricao = "CÓDIGO DE OPERAÇÃO/OCORRÊNCIA INVÁLIDO                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "027", Descricao = "OPERAÇÃO INVÁLIDA PARA O CLIENTE                                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "028", Descricao = "NOSSO NÚMERO NÃO NUMÉRICO OU ZERADO                                                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "029", Descricao = "NOSSO NÚMERO COM DÍGITO DE CONTROLE ERRADO/INCONSISTENTE                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "030", Descricao = "VALOR DO ABATIMENTO NÃO NUMÉRICO OU ZERADO                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "031", Descricao = "SEU NÚMERO EM BRANCO                                                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "032", Descricao = "CÓDIGO DA CARTEIRA INVÁLIDO                                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "036", Descricao = "DATA DE EMISSÃO INVÁLIDA                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "037", Descricao = "DATA DE VENCIMENTO INVÁLIDA                                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "038", Descricao = "DEPOSITÁRIA INVÁLIDA                                                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "039", Descricao = "DEPOSITÁRIA INVÁLIDA PARA O CLIENTE                                                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "040", Descricao = "DEPOSITÁRIA NÃO CADASTRADA NO BANCO                                                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "041", Descricao = "CÓDIGO DE ACEITE INVÁLIDO                                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "042", Descricao = "ESPÉCIE DE TÍTULO INVÁLIDO                                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "043", Descricao = "INSTRUÇÃO DE COBRANÇA INVÁLIDA                                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "044", Descricao = "VALOR DO TÍTULO NÃO NUMÉRICO OU ZERADO                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "046", Descricao = "VALOR DE JUROS NÃO NUMÉRICO OU ZERADO                                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "047", Descricao = "DATA LIMITE PARA DESCONTO INVÁLIDA                                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "048", Descricao = "VALOR DO DESCONTO INVÁLIDO                                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "049", Descricao = "VALOR IOF. NÃO NUMÉRICO OU ZERADO (SEGUROS)                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "051", Descricao = "CÓDIGO DE INSCRIÇÃO DO SACADO INVÁLIDO                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "053", Descricao = "NÚMERO DE INSCRIÇÃO DO SACADO NÃO NÚMERICO OU DÍGITO ERRADO                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "054", Descricao = "NOME DO SACADO EM BRANCO                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "055", Descricao = "ENDEREÇO DO SACADO EM BRANCO                                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "056", Descricao = "CLIENTE NÃO CADASTRADO                                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "058", Descricao = "PROCESSO DE CARTÓRIO INVÁLIDO                                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "059", Descricao = "ESTADO DO SACADO INVÁLIDO                                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "060", Descricao = "CEP/ENDEREÇO DIVERGEM DO CORREIO                                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "061", Descricao = "INSTRUÇÃO AGENDADA PARA AGÊNCIA                                                                     ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},
                        new OcorrenciaBancariaMotivo{Codigo = "062", Descricao = "OPERAÇÃO INVÁLIDA PARA A CARTEIRA                                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "064", Descricao = "TÍTULO INEXISTENTE (TFC)                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "065", Descricao = "OPERAÇÃO / TITULO JÁ EXISTENTE                                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "066", Descricao = "TÍTULO JÁ EXISTE (TFC)                                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "067", Descricao = "DATA DE VENCIMENTO INVÁLIDA PARA PROTESTO                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "068", Descricao = "CEP DO SACADO NÃO CONSTA NA TABELA                                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "069", Descricao = "PRAÇA NÃO ATENDIDA PELO SERVIÇO CARTÓRIO                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "070", Descricao = "AGÊNCIA INVÁLIDA                                                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "072", Descricao = "TÍTULO JÁ EXISTE (COB)                                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "074", Descricao = "TÍTULO FORA DE SEQÜÊNCIA                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "078", Descricao = "TÍTULO INEXISTENTE (COB)                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "079", Descricao = "OPERAÇÃO NÃO CONCLUÍDA                                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "080", Descricao = "TÍTULO JÁ BAIXADO                                                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "083", Descricao = "PRORROGAÇÃO/ALTERAÇÃO DE VENCIMENTO INVÁLIDA                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "085", Descricao = "OPERAÇÃO INVÁLIDA PARA A CARTEIRA                                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "086", Descricao = "ABATIMENTO MAIOR QUE VALOR DO TÍTULO                                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "088", Descricao = "TÍTULO RECUSADO COMO GARANTIA (SACADO/NOVO/EXCLUSIVO/ALÇADA COMITÊ)                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "089", Descricao = "ALTERAÇÃO DE DATA DE PROTESTO INVÁLIDA                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "094", Descricao = "ENTRADA TÍTULO COBRANÇA DIRETA INVÁLIDA                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "095", Descricao = "BAIXA TÍTULO COBRANÇA DIRETA INVÁLIDA                                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "096", Descricao = "VALOR DO TÍTULO INVÁLIDO                                                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "098", Descricao = "PCB DO TFC DIVERGEM DA PCB DO COB                                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "100", Descricao = "INSTRUÇÃO NÃO PERMITIDA - TÍT COM PROTESTO (SE TÍTULO PROTESTADO NÃO PODE NEGATIVAR)                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "101", Descricao = "INSTRUÇÃO INCOMPATÍVEL - NÃO EXISTE INSTRUÇÃO DE NEGATIVAR PARA O TÍTULO                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "102", Descricao = "INSTRUÇÃO NÃO PERMITIDA - PRAZO INVÁLIDO PARA NEGATIVAÇÃO (MÍNIMO 2 DIAS CORRIDOS APÓS O VENCIMENTO)", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "103", Descricao = "INSTRUÇÃO NÃO PERMITIDA - TÍT INEXISTENTE                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                    }
                },

                new OcorrenciaBancaria{Codigo = "04", Descricao = "TRANSFERÊNCIA DE CARTEIRA (ENTRADA)       ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},
                new OcorrenciaBancaria{Codigo = "05", Descricao = "TRANSFERÊNCIA DE CARTEIRA (BAIXA)         ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},
                new OcorrenciaBancaria{Codigo = "06", Descricao = "LIQUIDAÇÃO NORMAL                         " , StatusTitulo = (int)StatusDeBoletoEnum.Baixado},
                new OcorrenciaBancaria{Codigo = "09", Descricao = "BAIXADO AUTOMATICAMENTE                   ", StatusTitulo = (int)StatusDeBoletoEnum.Cancelado},
                new OcorrenciaBancaria{Codigo = "10", Descricao = "BAIXADO CONFORME INSTRUÇÕES               ", StatusTitulo = (int)StatusDeBoletoEnum.Cancelado },
                new OcorrenciaBancaria{Codigo = "11", Descricao = "TÍTULOS EM SER (PARA ARQUIVO MENSAL)      ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},
                new OcorrenciaBancaria{Codigo = "12", Descricao = "ABATIMENTO CONCEDIDO                      " , StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},
                new OcorrenciaBancaria{Codigo = "13", Descricao = "ABATIMENTO CANCELADO                      ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "14", Descricao = "VENCIMENTO ALTERADO                       ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "15", Descricao = "LIQUIDAÇÃO EM CARTÓRIO                    ", StatusTitulo = (int)StatusDeBoletoEnum.BaixaEmCartorio },
                new OcorrenciaBancaria{Codigo = "19", Descricao = "CONFIRMAÇÃO DE INSTRUÇÃO DE PROTESTO      ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "20", Descricao = "CONFIRMAÇÃO DE SUSTAR PROTESTO            ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "21", Descricao = "TRANSFERÊNCIA DE BENEFICIÁRIO             ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar  },
                new OcorrenciaBancaria{Codigo = "23", Descricao = "TÍTULO ENVIADO A CARTÓRIO                 ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "40", Descricao = "BAIXA DE TÍTULO PROTESTADO                ", StatusTitulo = (int)StatusDeBoletoEnum.Cancelado },
                new OcorrenciaBancaria{Codigo = "41", Descricao = "LIQUIDAÇÃO DE TÍTULO BAIXADO              ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado },
                new OcorrenciaBancaria{Codigo = "42", Descricao = "TÍTULO RETIRADO DO CARTÓRIO               ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "43", Descricao = "DESPESA DE CARTÓRIO                       ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "44", Descricao = "ACEITE DO TÍTULO DDA PELO PAGADOR         ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "45", Descricao = "NÃO ACEITE DO TÍTULO DDA PELO PAGADOR     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado },
                new OcorrenciaBancaria{Codigo = "51", Descricao = "VALOR DO TÍTULO ALTERADO                  ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "52", Descricao = "ACERTO DE DATA DE EMISSAO                 ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "53", Descricao = "ACERTO DE COD ESPECIE DOCTO               ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "54", Descricao = "ALTERACAO DE SEU NUMERO                   ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "56", Descricao = "INSTRUÇÃO NEGATIVAÇÃO ACEITA              ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "57", Descricao = "INSTRUÇÃO BAIXA DE NEGATIVAÇÃO ACEITA     ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
                new OcorrenciaBancaria{Codigo = "58", Descricao = "INSTRUÇÃO NÃO NEGATIVAR ACEITA            ", StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar },
            };
        }
    }
}
