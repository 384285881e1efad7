/*
 * Supplies fixed lookup data for one bank's 400-position collection files. It holds a list of
 * return occurrence codes, each mapped to a slip status and, for a few codes, to a list of reason
 * codes with their own statuses. It also holds three string-keyed maps: document-type names, their
 * short codes, and remittance actions. Each method builds its data from initializers and returns
 * it, with no fields or shared state, so the calls can come in any order.
 * ObterEspeciesDeDocumentos and ObterSiglaEspeciesDeDocumentos have the same fifteen keys.
 * Statuses are stored as the int that To<int>() gives for a StatusDeBoletoEnum value.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE
{
    /// <summary>
    /// Lookup tables for this bank's 400-position collection layout, served to the shared return
    /// and remittance code through the TabelasDoBanco overrides. Every code is a two-digit string
    /// with its leading zero, such as "02" and not "2". Lookups must therefore compare strings as
    /// read from the file, never parsed numbers.
    /// </summary>
    public class TabelasDoBancoBradescoCob400Cresol : TabelasDoBanco
    {
        /// <summary>
        /// Builds the return-code table, pairing each occurrence code the bank sends for a slip
        /// with the slip status it sets. Some occurrences also carry the reason codes that can come
        /// with them. A new list is built on every call, so a caller may change the result without
        /// affecting later calls, but each lookup pays for building it again. Codes not listed
        /// here, such as "26" or "31", find no entry, and callers have to handle that.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list keeps insertion order and does not reject duplicate codes. Adding a second
            // entry with an existing occurrence code would not fail. Whichever entry a lookup hits
            // first would then win, so each code should appear only once.
            var response = new List<OcorrenciaBancaria>();
            // Occurrence "02" is Confirmado, but only its reason "00" is also Confirmado. Every
            // other reason under it is NaoAlterar, so a confirmation that arrives with, say,
            // reason "17" leaves the slip's status as it was. The reason's status can therefore
            // override the occurrence's status and must be read alongside it. These descriptions
            // carry trailing spaces and tabs as written, so any comparison or display should trim
            // them first.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada                                    ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                new OcorrenciaBancariaMotivo()
                { Codigo = "00", Descricao = "Ocorrência Aceita\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "01", Descricao = "Código do Banco Inválido\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "02", Descricao = " Pendente de Autorização (Autorização Débito Automático)                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "03", Descricao = "Pendente de Ação do Pagador (Autorização Débito Automático - Data Vencimento)                                                  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "04", Descricao = "Código do Movimento não Permitido para a Carteira                                                                              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "15", Descricao = "Características da Cobrança Incompatíveis                                                                                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "17", Descricao = "Data de Vencimento Anterior à Data de Emissão                                                                                  ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "21", Descricao = "Espécie do Título Inválido                                                                                                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "24", Descricao = "Data da Emissão Inválida                                                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "27", Descricao = "Valor/Taxa de Juros Mora Inválido                                                                                              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "38", Descricao = "Prazo para Protesto/Negativação Inválido                                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "39", Descricao = "Pedido para Protesto/Negativação não Permitido para o Título                                                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "43", Descricao = "Prazo para Baixa e Devolução Inválido                                                                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "45", Descricao = "Nome do Pagador Inválido                                                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "46", Descricao = "Tipo/Num. de Inscrição do Pagador Inválidos                                                                                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "47", Descricao = "Endereço do Pagador não Informado                                                                                              ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "48", Descricao = "CEP Inválido                                                                                                                   ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "50", Descricao = "CEP referente a Banco Correspondente                                                                                           ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "53", Descricao = "Nº de Inscrição do Pagador/Avalista Inválidos (CPF/CNPJ)                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "54", Descricao = "Beneficiário Final não Informado                                                                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "67", Descricao = "Débito Automático Agendado                                                                                                     ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "68", Descricao = "Débito não Agendado - Erro nos Dados de Remessa                                                                                ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "69", Descricao = "Débito não Agendado - Pagador não Consta no Cadastro de Autorizante                                                            ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "70", Descricao = "Débito não Agendado - Beneficiário não Autorizado pelo Pagador                                                                 ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "71", Descricao = "Débito não Agendado - Beneficiário não Participa da Modalidade de Déb.Automático                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "72", Descricao = "Débito não Agendado - Código de Moeda Diferente de R$                                                                          ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "73", Descricao = "Débito não Agendado - Data de Vencimento Inválida/Vencida                                                                      ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "75", Descricao = "Débito não Agendado - Tipo do Número de Inscrição do Pagador Debitado Inválido                                                 ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "76", Descricao = "Pagador Eletrônico DDA - Esse motivo somente será disponibilizado no arquivo-retorno para as empresas cadastradas nessa condição", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "86", Descricao = "Seu Número do Documento Inválido                                                                                               ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "87", Descricao = "Título Baixado por Coobrigação e Devolvido para Carteira                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "89", Descricao = "Email Pagador não Enviado - Título com Débito Automático                                                                       ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "90", Descricao = "Email Pagador não Enviado - Título de Cobrança sem Registro                                                                    ", StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()},
                }
            });

            // Under "03" every reason sets Rejeitado, the same as the occurrence itself. Reason
            // codes are only meaningful within their occurrence. For example, "68" here reads
            // "Débito Automático Agendado", but under "02" it reads "Débito não Agendado - Erro
            // nos Dados de Remessa", and "76" differs between the two lists in the same way. A
            // reason must therefore always be resolved inside the list of the occurrence it came
            // with, never across all occurrences.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada                                     ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                new OcorrenciaBancariaMotivo()
                { Codigo = "01", Descricao = "Código do Banco Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "02", Descricao = "Código do Registro Detalhe Inválido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "03", Descricao = "Código do Segmento Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "04", Descricao = "Código de Movimento Não Permitido para Carteira                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "05", Descricao = "Código de Movimento Inválido                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "06", Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "07", Descricao = "Agência/Conta/DV Inválido                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "08", Descricao = "Nosso Número Inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "09", Descricao = "Nosso Número Duplicado                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "10", Descricao = "Carteira Inválida                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "11", Descricao = "Forma de Cadastramento do Título Inválido                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "12", Descricao = "Tipo de Documento Inválido                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "13", Descricao = "Identificação da Emissão do Bloqueto Inválida                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "14", Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "15", Descricao = "Características da Cobrança Incompatíveis                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "16", Descricao = "Data de Vencimento Inválida                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "17", Descricao = "Data de Vencimento Anterior a Data de Emissão                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "18", Descricao = "Vencimento fora do prazo da operação da Operação                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "19", Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "20", Descricao = "Valor do Título Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "21", Descricao = "Espécie do Título Inválida                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "22", Descricao = "Espécie do Título Não permitida para a carteira                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "23", Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "24", Descricao = "Data da Emissão Inválida                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "25", Descricao = "Data da Emissão porteior da data de entrada                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "26", Descricao = "Código de Juros de Mora Inválido                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "27", Descricao = "Valor/taxa de Juros de Mora Inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "28", Descricao = "Código do Desconto Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "29", Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "30", Descricao = "Desconto a conceder não confere                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "31", Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "32", Descricao = "Valor do IOF Inválido                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "33", Descricao = "Valor do Abatimento Inválido                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "34", Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "36", Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "37", Descricao = "Código para Protesto Inválido                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "38", Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "39", Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "40", Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "41", Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "42", Descricao = "Código para Baixa/Devolução Inválido                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "43", Descricao = "Prazo para Baixa/Devolução Inválido                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "44", Descricao = "Código da Moeda Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "45", Descricao = "Nome do Pagador Não Informado                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "46", Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "47", Descricao = "Endereço do Pagador Não Informado                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "48", Descricao = "CEP Inválido                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "50", Descricao = "CEP Referente a um Banco Correspondente                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "53", Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "54", Descricao = "Pagadorr/Avalista Não Informado                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "57", Descricao = "Código da Multa Inválido                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "58", Descricao = "Data da Multa Inválida                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "60", Descricao = "Movimento para Título Não Cadastrado                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "63", Descricao = "Entrada para Título já Cadastrado                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "68", Descricao = "Débito Automático Agendado                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "69", Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "70", Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "71", Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "72", Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "73", Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "74", Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "75", Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "76", Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "77", Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "79", Descricao = "Data Juros de Mora Inválido                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "80", Descricao = "Data do Desconto Inválida                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "81", Descricao = "Tentativas de Débito Esgotadas - Baixado                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "82", Descricao = "Tentativas de Débito Esgotadas - Pendente                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "83", Descricao = "Limite Excedido                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "84", Descricao = "Número Autorização Inexistente                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "85", Descricao = "Título com Pagamento Vinculado                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                new OcorrenciaBancariaMotivo()
                { Codigo = "86", Descricao = "Seu Número Inválido                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                }
            });

            // A normal settlement sets the slip to Baixado, and so does each of its reasons. The
            // reason list here is the same one repeated under "17", so a change to one list should
            // be mirrored in the other.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "06",
                Descricao = "Liquidação normal                                     ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo() { Codigo = "03", Descricao = "Liquidação no Guichê de Caixa em Dinheiro", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                    new OcorrenciaBancariaMotivo() { Codigo = "04", Descricao = "Compensação Eletrônica                   ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                    new OcorrenciaBancariaMotivo() { Codigo = "08", Descricao = "Em Cartório                              ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                },
            });
            // "07" and "08" deal with the payer's direct-debit registration rather than the slip
            // itself. "07" leaves the status unchanged, while its rejection counterpart "08" sets
            // Rejeitado. Neither has a reason list, so Motivos stays at whatever
            // OcorrenciaBancaria initialises it to.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "07",
                Descricao = "Conf Exc. Cadastro Pagador Débito\t\t               ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // The description of "08" is padded with spaces only. The one for "07" has two tab
            // characters inside its padding, so the two raw strings differ in their invisible tail
            // even though they look alike when shown. string.Trim removes tabs and spaces alike,
            // so trimming makes both comparable. Like "07", this entry sets no reason list.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "08",
                Descricao = "Rej. Ped. Exc. Cadastro de Pagador Débito             ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });
            // "09" and "10" both close the slip as Baixado, whether the write-off came through a
            // file or through the branch.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "09",
                Descricao = "Baixado Automat. via Arquivo                          ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });
            // "09" and "10" carry the same status and no reasons, so a return line with either one
            // produces the same Baixado. Only Codigo and Descricao tell them apart. Anything that
            // must separate a file-driven write-off from a branch-driven one has to read the code,
            // because StatusTitulo alone does not distinguish them.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "10",
                Descricao = "Baixado conforme instruções da Agência                ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });
            // The "Em Ser" listing reports slips that are still pending. It changes nothing, so
            // that receiving the listing never overwrites a status.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "11",
                Descricao = "Em Ser - Arquivo de Títulos pendentes                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Abatement granted, abatement cancelled and due-date change ("12" to "14") are
            // confirmations of a remittance instruction, so each maps to Confirmado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "12",
                Descricao = "Abatimento Concedido                                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // Cancelling an abatement maps to Confirmado, exactly like granting one in "12". The
            // status only records that the bank accepted the instruction, not which way the amount
            // moved. Anything that needs to know whether an abatement was added or removed has to
            // look at Codigo, "12" or "13".
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado                                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // A due-date change also yields Confirmado and has no reason list. The entry holds no
            // date; the table only classifies the event, so the new due date itself has to be
            // taken from somewhere other than this table.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado                                   ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // A settlement at the notary's office gets its own status, BaixaEmCartorio, rather
            // than the plain Baixado used by "06".
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório                                ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
            });
            // A payment by linked cheque is not treated as final here, so the status is left as it
            // is.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "16",
                Descricao = "Título Pago em Cheque – Vinculado                     ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // "17" also sets Baixado, even though the slip may already have been written off or
            // may never have been registered. It shares its reason list with "06".
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "17",
                Descricao = "Liquidação após baixa ou Título não registrado        ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>
                {
                    new OcorrenciaBancariaMotivo() { Codigo = "03", Descricao = "Liquidação no Guichê de Caixa em Dinheiro", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                    new OcorrenciaBancariaMotivo() { Codigo = "04", Descricao = "Compensação Eletrônica                   ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                    new OcorrenciaBancariaMotivo() { Codigo = "08", Descricao = "Em Cartório                              ", StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()},
                },
            });
            // Adjustments to the depositary and to the participant's control field ("18", "21")
            // only correct data, so they leave the status unchanged.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "18",
                Descricao = "Acerto de Depositária                                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Protest, suspension of protest and bankruptcy-protest instructions ("19", "20",
            // "25") are acknowledgements, so they map to Confirmado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "19",
                Descricao = "Confirmação Receb. Inst. de Protesto                  ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // Stopping a protest gets the same Confirmado as "19", which confirms that a protest
            // was ordered. A caller that reads only StatusTitulo therefore cannot tell a started
            // protest from a stopped one. This description carries no trailing padding, unlike
            // most entries in the list.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "20",
                Descricao = "Confirmação Recebimento Instrução Sustação de Protesto",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // The existing comment above "18" groups this entry with it, but the two are not
            // adjacent: "19" and "20" sit between them. Entries are added in ascending code order,
            // from "02" up to "74", rather than in the order of the grouping comments. A new code
            // should be placed to keep that order.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "21",
                Descricao = "Acerto do Controle do Participante                    ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // "22" is the only code in this table that sets Cancelado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "22",
                Descricao = "Título Com Pagamento Cancelado                        ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
            });
            // Entry at the notary's office is treated as a confirmation, not as a write-off. The
            // write-off comes later through "15".
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "23",
                Descricao = "Entrada do Título em Cartório                         ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // A rejection for an irregular postcode arrives as its own occurrence, without reason
            // codes, and sets Rejeitado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "24",
                Descricao = "Entrada rejeitada por CEP Irregular                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            });
            // The bankruptcy-protest confirmation is grouped with "19" and "20" by the comment
            // above "19" and, like them, sets Confirmado. It is separated from them by "21" to
            // "24" only because of the ascending code order. Code "26" has no entry, so the next
            // occurrence after this one is "27".
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "25",
                Descricao = "Confirmação Receb.Inst.de Protesto Falimentar         ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // Rejections of a write-off request, an instruction, or a payer registration change
            // ("27", "32", "37", "39") all set Rejeitado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "27",
                Descricao = "Baixa Rejeitada                                       ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            });
            // Fees and costs, payer events, and other rejected data changes ("28" to "30") leave
            // the slip's status as it is. This holds even for "30", whose description reports a
            // rejection.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "28",
                Descricao = "Débito de tarifas/custas                              ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // With NaoAlterar, this table does not move the slip because of payer events. For
            // example, a slip that is Confirmado after "02" would still map to no change when a
            // "29" line follows. No reasons are listed, so any reason code that comes with "29"
            // finds no motive entry here.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "29",
                Descricao = "Ocorrências do Pagador                                ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Compare this with "32" below. Both report a rejected request, but "30" maps to
            // NaoAlterar and "32" maps to Rejeitado. The status a rejection produces therefore
            // depends on the occurrence code, not on the wording of its description.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "30",
                Descricao = "Alteração de Outros Dados Rejeitados                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // A rejected instruction sets Rejeitado with no reason list, unlike "03", whose
            // rejection reasons are listed one by one. As a trace: a slip confirmed through "02"
            // with reason "00" is Confirmado, and a later "32" for it maps to Rejeitado for the
            // whole slip, not only for the instruction.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "32",
                Descricao = "Instrução Rejeitada                                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            });
            // Confirming a change to other data maps to Confirmado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "33",
                Descricao = "Confirmação Pedido Alteração Outros Dados             ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // "34" removes the slip from the notary's office and keeps it in the portfolio, so its
            // status is left unchanged.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "34",
                Descricao = "Retirado de Cartório e Manutenção Carteira            ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Unscheduling the direct debit, a payment reversal and a court suspension ("35",
            // "40", "55") are all mapped to NaoAlterar. A reversal does not by itself reopen the
            // slip.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "35",
                Descricao = "Desagendamento do débito automático                   ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // This entry is part of the Rejeitado group named by the comment above "27". Among the
            // codes about payer registration, "07" maps to NaoAlterar while "08", "37" and "39"
            // all map to Rejeitado. A rejected registration step therefore marks the slip itself
            // as rejected.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "37",
                Descricao = "Rejeitado Inclusão Cadastro Pagador                   ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            });
            // No "38" entry exists between "37" and "39", and "36" is missing between "35" and
            // "37". A return line with either code finds no occurrence here, even though "36" and
            // "38" do appear as reason codes under "03", a separate code range.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "39",
                Descricao = "Rejeitado Alteração Cadastro Pagador                  ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
            });
            // As a trace, a slip mapped to Baixado by "06" would get NaoAlterar from a following
            // "40", so this table alone leaves it at Baixado after the reversal. Any reopening of
            // the slip has to be decided elsewhere.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "40",
                Descricao = "Estorno de pagamento                                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Court suspension is the only entry between "40" and "68", so codes "41" to "54" and
            // "56" to "67" have no occurrence. With NaoAlterar, a suspended slip keeps whatever
            // status it had before the suspension.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "55",
                Descricao = "Sustado judicial                                      ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // The credit-split adjustments "68" and "69" concern how the credit is divided, not
            // the slip, so they leave the status unchanged.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "68",
                Descricao = "Acerto dos dados do rateio de Crédito                 ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Cancelling the split data is treated the same as adjusting it in "68". The
            // occurrence codes "68" and "69" have no link to the reason codes "68" and "69" under
            // "02" and "03". Occurrence codes and reason codes are separate ranges whose numbers
            // happen to overlap.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "69",
                Descricao = "Cancelamento dos dados do rateio                      ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
            });
            // Confirmations of a credit-bureau listing request and of its removal ("73", "74") map
            // to Confirmado.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "73",
                Descricao = "Confirmação Receb. Pedido de Negativação              ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // This is the last entry. Its description is abbreviated, unlike the one for "73", but
            // both map to Confirmado. A credit-bureau listing request and its removal therefore
            // cannot be told apart by status alone.
            response.Add(new OcorrenciaBancaria()
            {
                Codigo = "74",
                Descricao = "Confir Pedido de Excl de Negat                        ",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
            });
            // The list holds 38 occurrences, and only "02", "03", "06" and "17" carry reason
            // lists. As a trace, occurrence "03" with reason "09" gives Rejeitado from both
            // levels, while "06" with reason "04" gives Baixado from both. Trim both ends before
            // comparing descriptions, because reason "02" under occurrence "02" begins with a
            // space.
            return response;
        }

        /// <summary>
        /// Maps each document-type code to its name. The keys must stay the same as those in
        /// ObterSiglaEspeciesDeDocumentos, so that a code always resolves in both maps. A duplicate
        /// key in this initializer would throw an ArgumentException each time the method runs, not
        /// at compile time.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // "01" and "99" are padded with four tabs and three spaces; the other names use spaces
            // alone. "Cheque" therefore comes back with seven invisible trailing characters, and
            // trimming is needed before display or comparison. The dictionary uses the default
            // ordinal, case-sensitive string comparer, so "1" or " 01" will not find "01"; keys
            // must be passed exactly as two digits.
            return new Dictionary<string, string>
            {
                { "01","Cheque\t\t\t\t   "},
                { "02","Duplicata mercantil      "},
                { "04","Duplicata de serviço     "},
                { "06","Duplicata rural          "},
                { "07","Letra de câmbio          "},
                { "12","Nota promissória         "},
                { "17","Recibo                   "},
                { "19","Nota de débito           "},
                { "26","Warrant                  "},
                { "27","Dívida ativa de estado   "},
                { "28","Dívida ativa de município"},
                { "29","Dívida ativa da união    "},
                { "30","Encargos condominiais    "},
                { "32","Boleto Proposta          "},
                { "99","Outros\t\t\t\t   "},
            };
        }

        /// <summary>
        /// Short codes for the same document types, keyed by exactly the codes in
        /// ObterEspeciesDeDocumentos. Adding a type to one map without adding it to the other
        /// leaves the missing lookup without a match.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // The short codes are two or three letters with no padding, unlike the names in
            // ObterEspeciesDeDocumentos, so they need no trimming. For example, key "26" gives
            // "WAR" here and a space-padded "Warrant" there. A new dictionary with the default
            // ordinal comparer is returned on every call.
            return new Dictionary<string, string>
            {
                {"01","CH"},
                {"02","DM"},
                {"04","DS"},
                {"06","DR"},
                {"07","LC"},
                {"12","NP"},
                {"17","RC"},
                {"19","ND"},
                {"26","WAR"},
                {"27","DAE"},
                {"28","DAM"},
                {"29","DAU"},
                {"30","EC"},
                {"32","BDP"},
                {"99","OUT"},
            };
        }

        /// <summary>
        /// The actions a remittance file can request for a slip. Each one is acknowledged in the
        /// return table: "01" by "02" or "03", "02" by "09" or "10", "04" and "05" by "12" and
        /// "13", "06" by "14", and "09" by "19".
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // "01" is padded with six tabs and one space, the other entries with spaces, and "11"
            // is longer than the rest, so the raw values should be trimmed before use. The keys
            // skip "03", "07" and "08", so those codes find no action. A fresh dictionary comes
            // back on each call, so adding to it leaves later results unchanged.
            return new Dictionary<string, string>
            {
                { "01","Remessa\t\t\t\t\t\t " },
                { "02","Pedido de Baixa                " },
                { "04","Concessão de Abatimento        " },
                { "05","Cancelamento de Abatimento     " },
                { "06","Alteração de Vencimento        " },
                { "09","Pedido de Protesto             " },
                { "10","Sustar Protesto e Baixar Título" },
                { "11","Sustar Protesto e Manter em Carteira" },
            };
        }
    }
}
