/*
 * Supplies the fixed code tables for a 400-column bank collection layout. These are
 * return-occurrence codes, each with the slip status it implies and, for some, a list of reasons
 * with their own statuses, plus document-kind codes with long names and abbreviations, and
 * remittance instruction codes with descriptions. Each method overrides a base-table method and
 * builds its result from literals on every call, so nothing is shared between calls and no call
 * order matters. Dictionary keys are two-character strings under the default ordinal comparer, so
 * a lookup with "6" finds nothing where "06" would match.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF
{
    /// <summary>
    /// Bank-specific tables for the 400-column collection layout, overriding the base
    /// TabelasDoBanco. The class holds no state: every method returns a newly built collection made
    /// only of literals.
    /// </summary>
    public class TabelasDoBancoBradescoCob400Ksf : TabelasDoBanco
    {
        /// <summary>
        /// Builds the return-occurrence table on every call. Each entry pairs a two-character
        /// occurrence code with a description and the slip status it maps to. Some entries also
        /// carry a list of reason codes, and each reason has its own status. Occurrence codes are
        /// not contiguous (26, 31, 36 to 39 and others are absent), so a code missing from this
        /// list has no mapping here. Duplicate codes are not guarded against by the list itself, so
        /// adding an entry with an existing code leaves two matches.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A fresh list is returned each time, so a caller that changes it does not alter later
            // results. The price is that repeated calls rebuild every nested reason list.
            // Description strings are padded with trailing spaces to a fixed width, and those
            // spaces are part of the stored value. Any exact-text comparison or length check on
            // Descricao sees the padded form. For example, "Entrada Confirmada" is stored with
            // trailing blanks.
            return new List<OcorrenciaBancaria>()
            {

                new OcorrenciaBancaria
                {
                    // Occurrence 02 carries the same reason list as 03, and every reason here is
                    // marked Rejeitado even though the occurrence itself is Confirmado. A reason's
                    // own StatusTitulo can therefore differ from its parent's, so a code that
                    // reads the status should not assume the two agree. Keep the reason entries of
                    // 02 and 03 identical when editing either one, since they are written out
                    // twice rather than shared.
                    Codigo = "02", Descricao = "Entrada Confirmada                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado, Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{Codigo = "01", Descricao = "Código do Banco Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "02", Descricao = "Código do Registro Detalhe Inválido                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "03", Descricao = "Código do Segmento Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "04", Descricao = "Código de Movimento Não Permitido para Carteira                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "05", Descricao = "Código de Movimento Inválido                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "06", Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "07", Descricao = "Agência/Conta/DV Inválido                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "08", Descricao = "Nosso Número Inválido                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "09", Descricao = "Nosso Número Duplicado                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "10", Descricao = "Carteira Inválida                                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "11", Descricao = "Forma de Cadastramento do Título Inválido                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "12", Descricao = "Tipo de Documento Inválido                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "13", Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "14", Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "15", Descricao = "Características da Cobrança Incompatíveis                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "16", Descricao = "Data de Vencimento Inválida                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "17", Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "18", Descricao = "Vencimento fora do prazo da operação da Operação                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "19", Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "20", Descricao = "Valor do Título Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "21", Descricao = "Espécie do Título Inválida                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "22", Descricao = "Espécie do Título Não permitida para a carteira                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "23", Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "24", Descricao = "Data da Emissão Inválida                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "25", Descricao = "Data da Emissão porteior da data de entrada                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "26", Descricao = "Código de Juros de Mora Inválido                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "27", Descricao = "Valor/taxa de Juros de Mora Inválido                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "28", Descricao = "Código do Desconto Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "29", Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "30", Descricao = "Desconto a conceder não confere                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "31", Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "32", Descricao = "Valor do IOF Inválido                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "33", Descricao = "Valor do Abatimento Inválido                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "34", Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "36", Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "37", Descricao = "Código para Protesto Inválido                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "38", Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "39", Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "40", Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "41", Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "42", Descricao = "Código para Baixa/Devolução Inválido                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "43", Descricao = "Prazo para Baixa/Devolução Inválido                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "44", Descricao = "Código da Moeda Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "45", Descricao = "Nome do Pagador Não Informado                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "46", Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "47", Descricao = "Endereço do Pagador Não Informado                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "48", Descricao = "CEP Inválido                                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "50", Descricao = "CEP Referente a um Banco Correspondente                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "53", Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "54", Descricao = "Pagadorr/Avalista Não Informado                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "57", Descricao = "Código da Multa Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "58", Descricao = "Data da Multa Inválida                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "60", Descricao = "Movimento para Título Não Cadastrado                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "63", Descricao = "Entrada para Título já Cadastrado                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "68", Descricao = "Débito Automático Agendado                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "69", Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "70", Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "71", Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "72", Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "73", Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "74", Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "75", Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "76", Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "77", Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "79", Descricao = "Data Juros de Mora Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "80", Descricao = "Data do Desconto Inválida                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "81", Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "82", Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "83", Descricao = "Limite Excedido                                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "84", Descricao = "Número Autorização Inexistente                                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "85", Descricao = "Título com Pagamento Vinculado                                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "86", Descricao = "Seu Número Inválido                                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},

                    }
                },

                new OcorrenciaBancaria
                {
                    Codigo = "03", Descricao = "Entrada Rejeitada                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado, Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{Codigo = "01", Descricao = "Código do Banco Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "02", Descricao = "Código do Registro Detalhe Inválido                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "03", Descricao = "Código do Segmento Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "04", Descricao = "Código de Movimento Não Permitido para Carteira                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "05", Descricao = "Código de Movimento Inválido                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "06", Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "07", Descricao = "Agência/Conta/DV Inválido                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "08", Descricao = "Nosso Número Inválido                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "09", Descricao = "Nosso Número Duplicado                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "10", Descricao = "Carteira Inválida                                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "11", Descricao = "Forma de Cadastramento do Título Inválido                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "12", Descricao = "Tipo de Documento Inválido                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "13", Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "14", Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "15", Descricao = "Características da Cobrança Incompatíveis                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "16", Descricao = "Data de Vencimento Inválida                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "17", Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "18", Descricao = "Vencimento fora do prazo da operação da Operação                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "19", Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "20", Descricao = "Valor do Título Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "21", Descricao = "Espécie do Título Inválida                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "22", Descricao = "Espécie do Título Não permitida para a carteira                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "23", Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "24", Descricao = "Data da Emissão Inválida                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "25", Descricao = "Data da Emissão porteior da data de entrada                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "26", Descricao = "Código de Juros de Mora Inválido                                                   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "27", Descricao = "Valor/taxa de Juros de Mora Inválido                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "28", Descricao = "Código do Desconto Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "29", Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "30", Descricao = "Desconto a conceder não confere                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "31", Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "32", Descricao = "Valor do IOF Inválido                                                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "33", Descricao = "Valor do Abatimento Inválido                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "34", Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "36", Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "37", Descricao = "Código para Protesto Inválido                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "38", Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "39", Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "40", Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "41", Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "42", Descricao = "Código para Baixa/Devolução Inválido                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "43", Descricao = "Prazo para Baixa/Devolução Inválido                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "44", Descricao = "Código da Moeda Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "45", Descricao = "Nome do Pagador Não Informado                                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "46", Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "47", Descricao = "Endereço do Pagador Não Informado                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "48", Descricao = "CEP Inválido                                                                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "50", Descricao = "CEP Referente a um Banco Correspondente                                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "53", Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "54", Descricao = "Pagadorr/Avalista Não Informado                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "57", Descricao = "Código da Multa Inválido                                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "58", Descricao = "Data da Multa Inválida                                                             ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "60", Descricao = "Movimento para Título Não Cadastrado                                               ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "63", Descricao = "Entrada para Título já Cadastrado                                                  ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "68", Descricao = "Débito Automático Agendado                                                         ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "69", Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "70", Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "71", Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "72", Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "73", Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "74", Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "75", Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "76", Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "77", Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "79", Descricao = "Data Juros de Mora Inválido                                                        ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "80", Descricao = "Data do Desconto Inválida                                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "81", Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "82", Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "83", Descricao = "Limite Excedido                                                                    ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "84", Descricao = "Número Autorização Inexistente                                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "85", Descricao = "Título com Pagamento Vinculado                                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                        new OcorrenciaBancariaMotivo{Codigo = "86", Descricao = "Seu Número Inválido                                                                ", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},

                    }

                },

                new OcorrenciaBancaria
                {
                    Codigo = "06", Descricao = "Liquidação normal                                     ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado, Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo{Codigo = "03", Descricao = "Liquidação no Guichê de Caixa em Dinheiro", StatusTitulo = (int)StatusDeBoletoEnum.Baixado},
                        new OcorrenciaBancariaMotivo{Codigo = "04", Descricao = "Compensação Eletrônica                   ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado},
                        new OcorrenciaBancariaMotivo{Codigo = "08", Descricao = "Em Cartório                              ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado}
                    }
                },
                new OcorrenciaBancaria{Codigo = "09", Descricao = "Baixado Automat. via Arquivo                          ",       StatusTitulo = (int)StatusDeBoletoEnum.Cancelado},
                new OcorrenciaBancaria{Codigo = "10", Descricao = "Baixado conforme instruções da Agência                ",    StatusTitulo = (int)StatusDeBoletoEnum.Cancelado},
                new OcorrenciaBancaria{Codigo = "11", Descricao = "Em Ser - Arquivo de Títulos pendentes                 ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "12", Descricao = "Abatimento Concedido                                  ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "13", Descricao = "Abatimento Cancelado                                  ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "14", Descricao = "Vencimento Alterado                                   ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "15", Descricao = "Liquidação em Cartório                                ",    StatusTitulo = (int)StatusDeBoletoEnum.BaixaEmCartorio},
                new OcorrenciaBancaria{Codigo = "16", Descricao = "Título Pago em Cheque – Vinculado                     ",    StatusTitulo = (int)StatusDeBoletoEnum.NaoAlterar},

                new OcorrenciaBancaria{Codigo = "17", Descricao = "Liquidação após baixa ou Título não registrado        ",      StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado, Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo{Codigo = "03", Descricao = "Liquidação no Guichê de Caixa em Dinheiro", StatusTitulo = (int)StatusDeBoletoEnum.Baixado},
                    new OcorrenciaBancariaMotivo{Codigo = "04", Descricao = "Compensação Eletrônica                   ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado},
                    new OcorrenciaBancariaMotivo{Codigo = "08", Descricao = "Em Cartório                              ", StatusTitulo = (int)StatusDeBoletoEnum.Baixado}
                }},
                new OcorrenciaBancaria{Codigo = "18", Descricao = "Acerto de Depositária                                 ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "19", Descricao = "Confirmação Receb. Inst. de Protesto                  ",     StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "20", Descricao = "Confirmação Recebimento Instrução Sustação de Protesto",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "21", Descricao = "Acerto do Controle do Participante                    ",     StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "22", Descricao = "Título Com Pagamento Cancelado                        ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "23", Descricao = "Entrada do Título em Cartório                         ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "24", Descricao = "Entrada rejeitada por CEP Irregular                   ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "25", Descricao = "Confirmação Receb.Inst.de Protesto Falimentar         ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "27", Descricao = "Baixa Rejeitada                                       ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "28", Descricao = "Débito de tarifas/custas                              ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "29", Descricao = "Ocorrências do Pagador                                ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "30", Descricao = "Alteração de Outros Dados Rejeitados                  ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "32", Descricao = "Instrução Rejeitada                                   ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "33", Descricao = "Confirmação Pedido Alteração Outros Dados             ",     StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "34", Descricao = "Retirado de Cartório e Manutenção Carteira            ",     StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "35", Descricao = "Desagendamento do débito automático                   ",     StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},

                new OcorrenciaBancaria{Codigo = "40", Descricao = "Estorno de pagamento                                  ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "55", Descricao = "Sustado judicial                                      ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "68", Descricao = "Acerto dos dados do rateio de Crédito                 ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "69", Descricao = "Cancelamento dos dados do rateio                      ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
                new OcorrenciaBancaria{Codigo = "73", Descricao = "Confirmação Receb. Pedido de Negativação              ",    StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancaria{Codigo = "74", Descricao = "Confir Pedido de Excl de Negat                        ",    StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado},
            };


        }




        /// <summary>
        /// Maps a two-digit document-kind code to its long name. The keys match those in
        /// ObterSiglaEspeciesDeDocumentos one for one, so a code added here needs its abbreviation
        /// added there too.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Names are padded to 18 characters, the width of "Boleto de Proposta", and the
            // padding is part of the value. Dictionary initialisation throws ArgumentException on
            // a repeated key, so a duplicate code fails at the first call rather than silently
            // overwriting. The same rule holds for the other two dictionaries.
            return new Dictionary<string, string>
            {
                {"01", "Duplicata Mercantil"},
                {"02", "Nota Promissória  "},
                {"03", "Nota de Seguro    "},
                {"04", "Cobrança Seriada  "},
                {"05", "Recibo            "},
                {"10", "Letras de Câmbio  "},
                {"11", "Nota de Débito    "},
                {"12", "Duplicata de Serv."},
                {"31", "Cartão de Crédito "},
                {"32", "Boleto de Proposta"},
                {"99", "Outros            "}
            };
        }

        /// <summary>
        /// Maps the same document-kind codes to short abbreviations. These are not all two letters
        /// ("BDP" and "OUT" are three), so code that places them in a fixed-width field must allow
        /// for the longer ones.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Unlike the long names, the abbreviations carry no padding, so their lengths vary:
            // looking up "01" gives "DM" (two characters) and "32" gives "BDP" (three). Only the
            // eleven listed codes resolve. Reading an absent code such as "06" through the indexer
            // throws KeyNotFoundException, so a caller converting codes taken from a file should
            // use TryGetValue. Each call returns a new dictionary, so a caller that adds or
            // removes entries changes only its own copy.
            return new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
                {"03", "NS"},
                {"04", "CS"},
                {"05", "RC"},
                {"10", "LC"},
                {"11", "ND"},
                {"12", "DS"},
                {"31", "CC"},
                {"32", "BDP"},
                {"99", "OUT"}
            };
        }

        /// <summary>
        /// Maps a two-digit remittance instruction code to its description. Codes are sparse (10 to
        /// 17, 25 to 30 and others are absent), so a lookup of an unlisted code with the indexer
        /// throws KeyNotFoundException; TryGetValue avoids that.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Descriptions are padded to 40 characters, the length of the longest entry, and the
            // padding is part of each stored string.
            return new Dictionary<string, string>
            {
                {"01", "Remessa                                 "},
                {"02", "Pedido de baixa                         "},
                {"03", "Pedido de Protesto Falimentar           "},
                {"04", "Concessão de abatimento                 "},
                {"05", "Cancelamento de abatimento concedido    "},
                {"06", "Alteração de vencimento                 "},
                {"07", "Alteração do controle do participante   "},
                {"08", "Alteração de seu número                 "},
                {"09", "Pedido de protesto                      "},
                {"18", "Sustar protesto e baixar Título         "},
                {"19", "Sustar protesto e manter em carteira    "},
                {"20", "Alteração de valor*                     "},
                {"21", "Alteração de valor com emissão de Boleto"},
                {"22", "Transferência Cessão crédito ID. Prod.10"},
                {"23", "Transferência entre Carteiras           "},
                {"24", "Dev. Transferência entre Carteiras      "},
                {"31", "Alteração de outros dados               "},
                {"32", "Instrução de Negativação                "},
                {"45", "Pedido de Negativação                   "},
                {"46", "Excluir Negativação com baixa           "},
                {"47", "Excluir negativação e manter pendente   "},
                {"68", "Acerto nos dados do rateio de crédito   "},
                {"69", "Cancelamento do rateio de crédito       "}
            };
        }
    }
}
