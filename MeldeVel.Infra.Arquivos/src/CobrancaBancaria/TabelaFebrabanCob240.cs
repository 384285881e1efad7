/*
 * Builds the shared CNAB 240 return table from scratch on every call. The table maps each
 * two-digit movement code to a description, a slip status and, for some codes, a list of reason
 * codes. OcorrenciaBancarias assembles the occurrences and calls the three private builders for
 * the reason tables. The rejection and fee builders fix the status of every reason, while the
 * settlement builder takes the status as an argument so its reasons match the occurrence they
 * belong to. Statuses are stored as integers through To<int>(), and the descriptions are
 * space-padded literals whose trailing blanks are part of the value.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    /// <summary>
    /// FEBRABAN's CNAB 240 collection return table: the movement codes of segment T (C044) with
    /// the reason tables of C047 (A: rejections, for 02, 03, 26 and 30; B: fees, for 28; C:
    /// settlement and write-off, for 06, 09 and 17). The tables of the banks whose CNAB 240
    /// follows it hand it on. Each status is the one most of the project's CNAB 240 tables
    /// (Tornevio, Bradesco, Santander, Votorantim, Sicredi) give the code; a tie goes to
    /// Bradesco's, then Tornevio's.
    /// </summary>
    public static class TabelaFebrabanCob240
    {
        /// <summary>
        /// Each occurrence that has reasons calls its builder separately, so codes 02, 03, 26 and
        /// 30 each get their own table A list and no two occurrences share a reason list instance.
        /// Codes 06 and 17 pass Baixado to the settlement builder and code 09 passes Cancelado. As
        /// a result, reason 01 under 09 reads Cancelado, while the same reason under 06 reads
        /// Baixado. Occurrences without reasons never set Motivos. The codes are sparse (01, 10, 16
        /// and 18, among others, are absent), so a lookup of an absent code finds no entry.
        /// </summary>
        public static List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list on every call, so a caller may change it.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada Confirmada                                                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(), Motivos = MotivosDeRejeicao() },
                new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada Rejeitada                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), Motivos = MotivosDeRejeicao() },
                new OcorrenciaBancaria { Codigo = "04", Descricao = "Transferência de Carteira/Entrada                                           ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "05", Descricao = "Transferência de Carteira/Baixa                                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "06", Descricao = "Liquidação                                                                  ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(), Motivos = MotivosDeLiquidacaoEBaixa(StatusDeBoletoEnum.Baixado) },
                new OcorrenciaBancaria { Codigo = "07", Descricao = "Confirmação do Recebimento da Instrução de Desconto                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "08", Descricao = "Confirmação do Recebimento do Cancelamento do Desconto                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixa                                                                       ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(), Motivos = MotivosDeLiquidacaoEBaixa(StatusDeBoletoEnum.Cancelado) },
                new OcorrenciaBancaria { Codigo = "11", Descricao = "Títulos em Carteira (Em Ser)                                                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "12", Descricao = "Confirmação Recebimento Instrução de Abatimento                             ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "13", Descricao = "Confirmação Recebimento Instrução de Cancelamento Abatimento                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "14", Descricao = "Confirmação Recebimento Instrução Alteração de Vencimento                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "15", Descricao = "Franco de Pagamento                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "17", Descricao = "Liquidação Após Baixa ou Liquidação Título Não Registrado                   ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(), Motivos = MotivosDeLiquidacaoEBaixa(StatusDeBoletoEnum.Baixado) },
                new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação Recebimento Instrução de Protesto                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "23", Descricao = "Remessa a Cartório (Aponte em Cartório)                                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "24", Descricao = "Retirada de Cartório e Manutenção em Carteira                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "25", Descricao = "Protestado e Baixado (Baixa por Ter Sido Protestado)                        ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "26", Descricao = "Instrução Rejeitada                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(), Motivos = MotivosDeRejeicao() },
                new OcorrenciaBancaria { Codigo = "27", Descricao = "Confirmação do Pedido de Alteração de Outros Dados                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "28", Descricao = "Débito de Tarifas/Custas                                                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), Motivos = MotivosDeTarifa() },
                new OcorrenciaBancaria { Codigo = "29", Descricao = "Ocorrências do Pagador                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "30", Descricao = "Alteração de Dados Rejeitada                                                ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(), Motivos = MotivosDeRejeicao() },
                new OcorrenciaBancaria { Codigo = "33", Descricao = "Confirmação da Alteração dos Dados do Rateio de Crédito                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "34", Descricao = "Confirmação do Cancelamento dos Dados do Rateio de Crédito                  ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "35", Descricao = "Confirmação do Desagendamento do Débito Automático                          ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "36", Descricao = "Confirmação de envio de e-mail/SMS                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "37", Descricao = "Envio de e-mail/SMS rejeitado                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "38", Descricao = "Confirmação de alteração do Prazo Limite de Recebimento                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "39", Descricao = "Confirmação de Dispensa de Prazo Limite de Recebimento                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "40", Descricao = "Confirmação da alteração do número do título dado pelo Beneficiário         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "41", Descricao = "Confirmação da alteração do número controle do Participante                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "42", Descricao = "Confirmação da alteração dos dados do Pagador                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "43", Descricao = "Confirmação da alteração dos dados do Sacador/Avalista                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "44", Descricao = "Título pago com cheque devolvido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "45", Descricao = "Título pago com cheque compensado                                           ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                new OcorrenciaBancaria { Codigo = "46", Descricao = "Instrução para cancelar protesto confirmada                                 ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "47", Descricao = "Instrução para protesto para fins falimentares confirmada                   ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "48", Descricao = "Confirmação de instrução de transferência de carteira/modalidade de cobrança", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "49", Descricao = "Alteração de contrato de cobrança                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "50", Descricao = "Título pago com cheque pendente de liquidação                               ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "51", Descricao = "Título DDA reconhecido pelo Pagador                                         ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "52", Descricao = "Título DDA não reconhecido pelo Pagador                                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                new OcorrenciaBancaria { Codigo = "53", Descricao = "Título DDA recusado pela CIP                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancaria { Codigo = "54", Descricao = "Confirmação da Instrução de Baixa de Título Negativado sem Protesto         ", StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                new OcorrenciaBancaria { Codigo = "55", Descricao = "Confirmação de Pedido de Dispensa de Multa                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "56", Descricao = "Confirmação do Pedido de Cobrança de Multa                                  ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "57", Descricao = "Confirmação do Pedido de Alteração de Cobrança de Juros                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "58", Descricao = "Confirmação do Pedido de Alteração do Valor/Data de Desconto                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "59", Descricao = "Confirmação do Pedido de Alteração do Beneficiário do Título                ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "60", Descricao = "Confirmação do Pedido de Dispensa de Juros de Mora                          ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "85", Descricao = "Confirmação de Desistência de Protesto                                      ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                new OcorrenciaBancaria { Codigo = "86", Descricao = "Confirmação de cancelamento do Protesto                                     ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() }
            };
        }

        /// <summary>
        /// Table A; every reason is a rejection, as the Bradesco and Master tables give them.
        /// </summary>
        private static List<OcorrenciaBancariaMotivo> MotivosDeRejeicao() => new List<OcorrenciaBancariaMotivo>
        {
            new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Código do Banco Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Código do Registro Detalhe Inválido                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "Código do Segmento Inválido                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Código de Movimento Não Permitido para Carteira                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Código de Movimento Inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Tipo/Número de Inscrição do Beneficiário Inválidos                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Agência/Conta/DV Inválido                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Nosso Número Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Nosso Número Duplicado                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Carteira Inválida                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "Forma de Cadastramento do Título Inválido                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Tipo de Documento Inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Identificação da Emissão do Boleto Inválida                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "Identificação da Distribuição do Boleto Inválida                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Características da Cobrança Incompatíveis                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Data de Vencimento Inválida                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Data de Vencimento Anterior a Data de Emissão                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Vencimento Fora do Prazo de Operação                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "Título a Cargo de Bancos Correspondentes com Vencimento Inferior a XX Dias      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Valor do Título Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "Espécie do Título Inválida                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "22", Descricao = "Espécie do Título Não Permitida para a Carteira                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "23", Descricao = "Aceite Inválido                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "24", Descricao = "Data da Emissão Inválida                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "25", Descricao = "Data da Emissão Posterior a Data de Entrada                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "26", Descricao = "Código de Juros de Mora Inválido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "27", Descricao = "Valor/Taxa de Juros de Mora Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "28", Descricao = "Código do Desconto Inválido                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "29", Descricao = "Valor do Desconto Maior ou Igual ao Valor do Título                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Desconto a Conceder Não Confere                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "31", Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "32", Descricao = "Valor do IOF Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "Valor do Abatimento Inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "35", Descricao = "Valor a Conceder Não Confere                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "36", Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "37", Descricao = "Código para Protesto Inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "38", Descricao = "Prazo para Protesto Inválido                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "39", Descricao = "Pedido de Protesto Não Permitido para o Título                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "40", Descricao = "Título com Ordem de Protesto Emitida                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "41", Descricao = "Pedido de Cancelamento/Sustação para Títulos sem Instrução de Protesto          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "42", Descricao = "Código para Baixa/Devolução Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "43", Descricao = "Prazo para Baixa/Devolução Inválido                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "44", Descricao = "Código da Moeda Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "45", Descricao = "Nome do Pagador Não Informado                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "46", Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "47", Descricao = "Endereço do Pagador Não Informado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "48", Descricao = "CEP Inválido                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "49", Descricao = "CEP Sem Praça de Cobrança (Não Localizado)                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "50", Descricao = "CEP Referente a um Banco Correspondente                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "51", Descricao = "CEP Incompatível com a Unidade da Federação                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "52", Descricao = "Unidade da Federação Inválida                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "53", Descricao = "Tipo/Número de Inscrição do Sacador/Avalista Inválidos                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "54", Descricao = "Sacador/Avalista Não Informado                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "55", Descricao = "Nosso Número no Banco Correspondente Não Informado                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "56", Descricao = "Código do Banco Correspondente Não Informado                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "57", Descricao = "Código da Multa Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "58", Descricao = "Data da Multa Inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "59", Descricao = "Valor/Percentual da Multa Inválido                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "60", Descricao = "Movimento para Título Não Cadastrado                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "61", Descricao = "Alteração da Agência Cobradora/DV Inválida                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "62", Descricao = "Tipo de Impressão Inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "63", Descricao = "Entrada para Título já Cadastrado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "64", Descricao = "Número da Linha Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "65", Descricao = "Código do Banco para Débito Inválido                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "66", Descricao = "Agência/Conta/DV para Débito Inválido                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "67", Descricao = "Dados para Débito Incompatível com a Identificação da Emissão do Boleto         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "68", Descricao = "Débito Automático Agendado                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "69", Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "70", Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "71", Descricao = "Débito Não Agendado - Beneficiário Não Autorizado pelo Pagador                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "72", Descricao = "Débito Não Agendado - Beneficiário Não Participa da Modalidade Débito Automático", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "73", Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "74", Descricao = "Débito Não Agendado - Data Vencimento Inválida                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "75", Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "76", Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "77", Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "78", Descricao = "Data Inferior ou Igual ao Vencimento para Débito Automático                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "79", Descricao = "Data Juros de Mora Inválido                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "80", Descricao = "Data do Desconto Inválida                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "81", Descricao = "Tentativas de Débito Esgotadas - Baixado                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "82", Descricao = "Tentativas de Débito Esgotadas - Pendente                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "83", Descricao = "Limite Excedido                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "84", Descricao = "Número Autorização Inexistente                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "85", Descricao = "Título com Pagamento Vinculado                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "86", Descricao = "Seu Número Inválido                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
        };

        /// <summary>
        /// Table B; fees leave the slip as it is.
        /// </summary>
        private static List<OcorrenciaBancariaMotivo> MotivosDeTarifa() => new List<OcorrenciaBancariaMotivo>
        {
            new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Tarifa de Extrato de Posição                         ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Tarifa de Manutenção de Título Vencido               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "Tarifa de Sustação                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Tarifa de Protesto                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Tarifa de Outras Instruções                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Tarifa de Outras Ocorrências                         ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Tarifa de Envio de Duplicata ao Pagador              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Custas de Protesto                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Custas de Sustação de Protesto                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Custas de Cartório Distribuidor                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "Custas de Edital                                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Tarifa Sobre Devolução de Título Vencido             ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Tarifa Sobre Registro Cobrada na Baixa/Liquidação    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "Tarifa Sobre Reapresentação Automática               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Tarifa Sobre Rateio de Crédito                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "Tarifa Sobre Informações Via Fax                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "Tarifa Sobre Prorrogação de Vencimento               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "Tarifa Sobre Alteração de Abatimento/Desconto        ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "Tarifa Sobre Arquivo Mensal (Em Ser)                 ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "20", Descricao = "Tarifa Sobre Emissão de Boleto Pré-Emitido pelo Banco", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
        };

        /// <summary>
        /// Table C; each reason keeps the status of its occurrence.
        /// </summary>
        private static List<OcorrenciaBancariaMotivo> MotivosDeLiquidacaoEBaixa(StatusDeBoletoEnum status) => new List<OcorrenciaBancariaMotivo>
        {
            new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "Por Saldo                                              ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "Por Conta                                              ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "Liquidação no Guichê de Caixa em Dinheiro              ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "Compensação Eletrônica                                 ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "Compensação Convencional                               ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "Por Meio Eletrônico                                    ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "Após Feriado Local                                     ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "Em Cartório                                            ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "Comandada Banco                                        ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "Comandada Cliente Arquivo                              ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "Comandada Cliente On-line                              ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "Decurso Prazo - Cliente                                ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "Decurso Prazo - Banco                                  ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "Protestado                                             ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "Título Excluído                                        ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "30", Descricao = "Liquidação no Guichê de Caixa em Cheque                ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "31", Descricao = "Liquidação em Banco Correspondente                     ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "32", Descricao = "Liquidação Terminal de Auto-Atendimento                ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "33", Descricao = "Liquidação na Internet (Home Banking)                  ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "34", Descricao = "Liquidado Office Banking                               ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "35", Descricao = "Liquidado Correspondente em Dinheiro                   ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "36", Descricao = "Liquidado Correspondente em Cheque                     ", StatusTitulo = status.To<int>() },
            new OcorrenciaBancariaMotivo { Codigo = "37", Descricao = "Liquidado por meio de Central de Atendimento (Telefone)", StatusTitulo = status.To<int>() },
        };
    }
}
