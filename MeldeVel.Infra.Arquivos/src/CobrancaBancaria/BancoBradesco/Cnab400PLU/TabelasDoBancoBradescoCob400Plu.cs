/*
 * Supplies fixed lookup tables for one bank layout by overriding four methods of TabelasDoBanco.
 * The first is a list of occurrence codes, each with a description, a title status stored as an
 * int and, for some codes, a nested list of motive codes. The other three are maps keyed by code:
 * document-species names, short abbreviations for those same species codes, and remittance action
 * descriptions. None of the methods reads or writes shared state, and each builds its collection
 * anew on every call, so they can be called in any order and in any number. Every code and key is
 * a two-character string, and the description texts are not trimmed.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU
{
    /// <summary>
    /// Declares no fields and no constructor, so every instance returns equal tables. Each table is
    /// built inside its own override as a literal, so changing a code, text or status means editing
    /// the literal in that method. No code in this class ties the four tables to one another at run
    /// time; any link between them holds only because the same keys were written out in each.
    /// </summary>
    public class TabelasDoBancoBradescoCob400Plu : TabelasDoBanco
    {
        /// <summary>
        /// Builds one list with a single collection initializer and returns it. Only the
        /// occurrences "02", "03", "06" and "17" set Motivos. Every other entry sets just Codigo,
        /// Descricao and StatusTitulo, so its Motivos keeps whatever default OcorrenciaBancaria
        /// gives it. The codes run in ascending order but with gaps, such as 01, 04, 05, 07, 08, 26
        /// and 31, so input carrying one of those codes has no entry here. Worked case: code "06"
        /// maps to the Baixado status and has three motives, "03", "04" and "08", each of which is
        /// also Baixado. Each code appears once, so a first-match search over this list is
        /// unambiguous.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Each status is a StatusDeBoletoEnum member turned into an int by the To<int>
            // extension. The list therefore holds plain numbers, and renumbering the enum changes
            // what these entries carry. The entries are written in ascending code order, but List
            // keeps insertion order and does not sort, so a new entry lands wherever it is placed
            // in this initializer. Descriptions are right-padded with spaces so that most reach a
            // common width, with the longest text, the one for code "20", filling it without
            // padding. A caller that displays or compares these texts sees the trailing spaces.
            var ocorrenciaBancarias = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // The "02" entry carries the Confirmado status at occurrence level, while each
                    // motive inside it is set to Rejeitado. A motive's status is set separately
                    // from the status of the occurrence that holds it: in "17", for example, the
                    // occurrence is Rejeitado while its motives are Baixado. The motive codes and
                    // texts in this list are the same as those under "03", so keeping the two in
                    // step means editing both. Motive codes also skip values, for example 35, 49,
                    // 51, 52 and 78, and those values have no motive entry.
                    Codigo     = "02",
                    Descricao = "Entrada Confirmada                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                new OcorrenciaBancariaMotivo { Codigo = "01" ,Descricao = "Código do Banco Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "02" ,Descricao = "Código do Registro Detalhe Inválido                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "03" ,Descricao = "Código do Segmento Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "04" ,Descricao = "Código de Movimento Não Permitido para Carteira                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "05" ,Descricao = "Código de Movimento Inválido                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "06" ,Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "07" ,Descricao = "Agência/Conta/DV Inválido                                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "08" ,Descricao = "Nosso Número Inválido                                                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "09" ,Descricao = "Nosso Número Duplicado                                                             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "10" ,Descricao = "Carteira Inválida                                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "11" ,Descricao = "Forma de Cadastramento do Título Inválido                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "12" ,Descricao = "Tipo de Documento Inválido                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "13" ,Descricao = "Identificação da Emissão do Bloqueto Inválida                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "14" ,Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "15" ,Descricao = "Características da Cobrança Incompatíveis                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "16" ,Descricao = "Data de Vencimento Inválida                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "17" ,Descricao = "Data de Vencimento Anterior a Data de Emissão                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "18" ,Descricao = "Vencimento fora do prazo da operação da Operação                                   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "19" ,Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "20" ,Descricao = "Valor do Título Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "21" ,Descricao = "Espécie do Título Inválida                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "22" ,Descricao = "Espécie do Título Não permitida para a carteira                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "23" ,Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "24" ,Descricao = "Data da Emissão Inválida                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "25" ,Descricao = "Data da Emissão porteior da data de entrada                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "26" ,Descricao = "Código de Juros de Mora Inválido                                                   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "27" ,Descricao = "Valor/taxa de Juros de Mora Inválido                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "28" ,Descricao = "Código do Desconto Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "29" ,Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "30" ,Descricao = "Desconto a conceder não confere                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "31" ,Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "32" ,Descricao = "Valor do IOF Inválido                                                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "33" ,Descricao = "Valor do Abatimento Inválido                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "34" ,Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "36" ,Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "37" ,Descricao = "Código para Protesto Inválido                                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "38" ,Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "39" ,Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "40" ,Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "41" ,Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "42" ,Descricao = "Código para Baixa/Devolução Inválido                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "43" ,Descricao = "Prazo para Baixa/Devolução Inválido                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "44" ,Descricao = "Código da Moeda Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "45" ,Descricao = "Nome do Pagador Não Informado                                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "46" ,Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "47" ,Descricao = "Endereço do Pagador Não Informado                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "48" ,Descricao = "CEP Inválido                                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "50" ,Descricao = "CEP Referente a um Banco Correspondente                                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "53" ,Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "54" ,Descricao = "Pagadorr/Avalista Não Informado                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "57" ,Descricao = "Código da Multa Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "58" ,Descricao = "Data da Multa Inválida                                                             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "60" ,Descricao = "Movimento para Título Não Cadastrado                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "63" ,Descricao = "Entrada para Título já Cadastrado                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "68" ,Descricao = "Débito Automático Agendado                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "69" ,Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "70" ,Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "71" ,Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "72" ,Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "73" ,Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "74" ,Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "75" ,Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "76" ,Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "77" ,Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "79" ,Descricao = "Data Juros de Mora Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "80" ,Descricao = "Data do Desconto Inválida                                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "81" ,Descricao = "Tentativas de Débito Esgotadas - Baixado                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "82" ,Descricao = "Tentativas de Débito Esgotadas - Pendente                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "83" ,Descricao = "Limite Excedido                                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "84" ,Descricao = "Número Autorização Inexistente                                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "85" ,Descricao = "Título com Pagamento Vinculado                                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "86" ,Descricao = "Seu Número Inválido                                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "03",
                    Descricao  = "Entrada Rejeitada                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                new OcorrenciaBancariaMotivo { Codigo = "01" ,Descricao = "Código do Banco Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "02" ,Descricao = "Código do Registro Detalhe Inválido                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "03" ,Descricao = "Código do Segmento Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "04" ,Descricao = "Código de Movimento Não Permitido para Carteira                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "05" ,Descricao = "Código de Movimento Inválido                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "06" ,Descricao = "Tipo/Número de Inscrição do Beneficiario Inválidos                                 "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "07" ,Descricao = "Agência/Conta/DV Inválido                                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "08" ,Descricao = "Nosso Número Inválido                                                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "09" ,Descricao = "Nosso Número Duplicado                                                             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "10" ,Descricao = "Carteira Inválida                                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "11" ,Descricao = "Forma de Cadastramento do Título Inválido                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "12" ,Descricao = "Tipo de Documento Inválido                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "13" ,Descricao = "Identificação da Emissão do Bloqueto Inválida                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "14" ,Descricao = "Identificação da Distribuição do Bloqueto Inválida                                 "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "15" ,Descricao = "Características da Cobrança Incompatíveis                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "16" ,Descricao = "Data de Vencimento Inválida                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "17" ,Descricao = "Data de Vencimento Anterior a Data de Emissão                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "18" ,Descricao = "Vencimento fora do prazo da operação da Operação                                   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "19" ,Descricao = "Título a cargo de Bancos Correspondentes com vencimento inferior a XX dias         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "20" ,Descricao = "Valor do Título Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "21" ,Descricao = "Espécie do Título Inválida                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "22" ,Descricao = "Espécie do Título Não permitida para a carteira                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "23" ,Descricao = "Aceita Inválido (Utilizar serviço Negativação)                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "24" ,Descricao = "Data da Emissão Inválida                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "25" ,Descricao = "Data da Emissão porteior da data de entrada                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "26" ,Descricao = "Código de Juros de Mora Inválido                                                   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "27" ,Descricao = "Valor/taxa de Juros de Mora Inválido                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "28" ,Descricao = "Código do Desconto Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "29" ,Descricao = "Valor do Desconto Maior ou Igual ao Valor do título                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "30" ,Descricao = "Desconto a conceder não confere                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "31" ,Descricao = "Concessão de Desconto - Já Existe Desconto Anterior                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "32" ,Descricao = "Valor do IOF Inválido                                                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "33" ,Descricao = "Valor do Abatimento Inválido                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "34" ,Descricao = "Valor do Abatimento Maior ou Igual ao Valor do Título                              "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "36" ,Descricao = "Concessão de Abatimento - Já Existe Abatimento Anterior                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "37" ,Descricao = "Código para Protesto Inválido                                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "38" ,Descricao = "Prazo para Protesto/Negativação Inválido (alterado)                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "39" ,Descricao = "Pedido de Protesto/ Negativação Não Permitido para o Título (alterado)             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "40" ,Descricao = "Título com Ordem/pedido de Protesto/Negativação  Emitida (o) (alterado)            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "41" ,Descricao = "Pedido de Sustação/Excl p/ Título s/ Instr de Protesto/Negativação (alterado)      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "42" ,Descricao = "Código para Baixa/Devolução Inválido                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "43" ,Descricao = "Prazo para Baixa/Devolução Inválido                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "44" ,Descricao = "Código da Moeda Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "45" ,Descricao = "Nome do Pagador Não Informado                                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "46" ,Descricao = "Tipo/Número de Inscrição do Pagador Inválidos                                      "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "47" ,Descricao = "Endereço do Pagador Não Informado                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "48" ,Descricao = "CEP Inválido                                                                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "50" ,Descricao = "CEP Referente a um Banco Correspondente                                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "53" ,Descricao = "Tipo/Número de Inscrição do Pagadorr/Avalista Inválidos                            "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "54" ,Descricao = "Pagadorr/Avalista Não Informado                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "57" ,Descricao = "Código da Multa Inválido                                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "58" ,Descricao = "Data da Multa Inválida                                                             "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "60" ,Descricao = "Movimento para Título Não Cadastrado                                               "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "63" ,Descricao = "Entrada para Título já Cadastrado                                                  "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "68" ,Descricao = "Débito Automático Agendado                                                         "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "69" ,Descricao = "Débito Não Agendado - Erro nos Dados da Remessa                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "70" ,Descricao = "Débito Não Agendado - Pagador Não Consta do Cadastro de Autorizante                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "71" ,Descricao = "Débito Não Agendado - Beneficiario Não Autorizado pelo Pagador                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "72" ,Descricao = "Débito Não Agendado - Beneficiario Não Participa da Modalidade Débito Automático   "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "73" ,Descricao = "Débito Não Agendado - Código de Moeda Diferente de Real (R$)                       "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "74" ,Descricao = "Débito Não Agendado - Data Vencimento Inválida                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "75" ,Descricao = "Débito Não Agendado, Conforme seu Pedido, Título Não Registrado                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "76" ,Descricao = "Débito Não Agendado, Tipo/Num. Inscrição do Debitado, Inválido                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "77" ,Descricao = "Transferência para Desconto Não Permitida para a Carteira do Título                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "79" ,Descricao = "Data Juros de Mora Inválido                                                        "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "80" ,Descricao = "Data do Desconto Inválida                                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "81" ,Descricao = "Tentativas de Débito Esgotadas - Baixado                                           "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "82" ,Descricao = "Tentativas de Débito Esgotadas - Pendente                                          "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "83" ,Descricao = "Limite Excedido                                                                    "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "84" ,Descricao = "Número Autorização Inexistente                                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "85" ,Descricao = "Título com Pagamento Vinculado                                                     "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() },
                new OcorrenciaBancariaMotivo { Codigo = "86" ,Descricao = "Seu Número Inválido                                                                "     ,StatusTitulo   = StatusDeBoletoEnum.Rejeitado.To<int>() }
                    }
                },
                 new OcorrenciaBancaria
                {
                    Codigo     = "06",
                    Descricao  = "Liquidação normal                                     ",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo { Codigo = "03" ,Descricao = "Liquidação no Guichê de Caixa em Dinheiro",StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "04" ,Descricao = "Compensação Eletrônica                   "     ,StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "08" ,Descricao = "Em Cartório                              "     ,StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                    }
                },
                
                new OcorrenciaBancaria
                {
                    Codigo     = "09",
                    Descricao  = "Baixado Automat. via Arquivo                          ",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "10",
                    Descricao  = "Baixado conforme instruções da Agência                ",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "11",
                    Descricao  = "Em Ser - Arquivo de Títulos pendentes                 ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "12",
                    Descricao  = "Abatimento Concedido                                  ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "13",
                    Descricao  = "Abatimento Cancelado                                  ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "14",
                    Descricao  = "Vencimento Alterado                                   ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "15",
                    Descricao  = "Liquidação em Cartório                                ",StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "16",
                    Descricao  = "Título Pago em Cheque – Vinculado                     ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "17",
                    Descricao  = "Liquidação após baixa ou Título não registrado        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo { Codigo = "03" ,Descricao = "Liquidação no Guichê de Caixa em Dinheiro",StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "04" ,Descricao = "Compensação Eletrônica                   "     ,StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                        new OcorrenciaBancariaMotivo { Codigo = "08" ,Descricao = "Em Cartório                              "     ,StatusTitulo   = StatusDeBoletoEnum.Baixado.To<int>() },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "18",
                    Descricao  = "Acerto de Depositária                                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "19",
                    Descricao  = "Confirmação Receb. Inst. de Protesto                  ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "20",
                    Descricao  = "Confirmação Recebimento Instrução Sustação de Protesto",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "21",
                    Descricao  = "Acerto do Controle do Participante                    ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "22",
                    Descricao  = "Título Com Pagamento Cancelado                        ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "23",
                    Descricao  = "Entrada do Título em Cartório                         ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "24",
                    Descricao  = "Entrada rejeitada por CEP Irregular                   ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "25",
                    Descricao  = "Confirmação Receb.Inst.de Protesto Falimentar         ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "27",
                    Descricao  = "Baixa Rejeitada                                       ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "28",
                    Descricao  = "Débito de tarifas/custas                              ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "29",
                    Descricao  = "Ocorrências do Pagador                                ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "30",
                    Descricao  = "Alteração de Outros Dados Rejeitados                  ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "32",
                    Descricao  = "Instrução Rejeitada                                   ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "33",
                    Descricao  = "Confirmação Pedido Alteração Outros Dados             ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "34",
                    Descricao  = "Retirado de Cartório e Manutenção Carteira            ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "35",
                    Descricao  = "Desagendamento do débito automático                   ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "40",
                    Descricao  = "Estorno de pagamento                                  ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "55",
                    Descricao  = "Sustado judicial                                      ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "68",
                    Descricao  = "Acerto dos dados do rateio de Crédito                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "69",
                    Descricao  = "Cancelamento dos dados do rateio                      ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "73",
                    Descricao  = "Confirmação Receb. Pedido de Negativação              ",StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo     = "74",
                    Descricao  = "Confir Pedido de Excl de Negat                        ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                },
            };

            // Hands back the list built above. It is an ordinary mutable List that no other call
            // shares, so a caller that adds, removes or reorders entries changes only its own
            // copy. The next call rebuilds every OcorrenciaBancaria and every motive from the
            // literal. Entries come back in the order written, which is ascending by code.
            return ocorrenciaBancarias;
        }

        /// <summary>
        /// Maps a species code to its name. The keys are 01 to 05, 10, 11, 12, 31, 32 and 99, the
        /// same set used by the abbreviation table. Looking up one key in both tables gives a pair:
        /// "12" gives "Duplicata de Serv." here and "DS" there. Names are right-padded to 18
        /// characters, as in "Nota Promissória  " (16 letters plus two spaces). "Duplicata
        /// Mercantil" is 19 characters long and carries no padding.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The entries use index-initializer syntax, which calls the dictionary's setter. A
            // repeated key would therefore silently replace the earlier value instead of throwing,
            // as Add would. Reading an absent key through the indexer throws KeyNotFoundException,
            // whereas TryGetValue returns false instead. The default string comparer is ordinal,
            // so "1" does not find "01".
            var dicionario = new Dictionary<string, string>
            {
                ["01"] = "Duplicata Mercantil",
                ["02"] = "Nota Promissória  ",
                ["03"] = "Nota de Seguro    ",
                ["04"] = "Cobrança Seriada  ",
                ["05"] = "Recibo            ",
                ["10"] = "Letras de Câmbio  ",
                ["11"] = "Nota de Débito    ",
                ["12"] = "Duplicata de Serv.",
                ["31"] = "Cartão de Crédito ",
                ["32"] = "Boleto de Proposta",
                ["99"] = "Outros            "
            };

            // Returns the dictionary built just above. A new instance is made on every call, so
            // changes a caller makes to it do not reach later callers.
            return dicionario;
        }
        /// <summary>
        /// Maps the same species codes to short abbreviations. String and string name the same
        /// type, so this signature matches the other dictionary methods. Unlike the names, the
        /// abbreviations carry no padding and differ in length: most have two letters, while "32"
        /// gives "BDP" and "99" gives "OUT". A caller that lays them out in a fixed width has to
        /// pad them itself.
        /// </summary>
        public override Dictionary<String, String> ObterSiglaEspeciesDeDocumentos()
        {
            // The keys here must stay equal to those in ObterEspeciesDeDocumentos for the pairing
            // to hold. Adding a species to only one of the two methods leaves a code that one
            // table resolves and the other does not, and a lookup in the other table then throws
            // or fails as described for the indexer and TryGetValue.
            var dicionario = new Dictionary<String, String>
            {
                ["01"] = "DM",
                ["02"] = "NP",
                ["03"] = "NS",
                ["04"] = "CS",
                ["05"] = "RC",
                ["10"] = "LC",
                ["11"] = "ND",
                ["12"] = "DS",
                ["31"] = "CC",
                ["32"] = "BDP",
                ["99"] = "OUT"
            };

            // Returns a new dictionary on every call. Nothing here caches or shares the instance
            // between calls.
            return dicionario;
        }
        
        /// <summary>
        /// Maps remittance action codes to descriptions. The keys are 01 to 09, 18 to 24, 31, 32,
        /// 45 to 47, 68 and 69, so codes such as 10 to 17 or 25 to 30 have no entry. Descriptions
        /// are right-padded to 40 characters. The two longest, "Alteração de valor com emissão de
        /// Boleto" and "Transferência Cessão crédito ID. Prod.10", are exactly 40 characters and
        /// have no padding. Codes 68 and 69 also appear in the occurrence list with related texts,
        /// but no code in this class links the two tables.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // The asterisk in the text for "20" is part of the stored string, so it appears
            // wherever this description is shown or compared. Because these are index
            // initializers, a repeated key here would likewise overwrite the earlier value without
            // any error.
            var dicionario = new Dictionary<string, string>
            {
                ["01"] = "Remessa                                 ",
                ["02"] = "Pedido de baixa                         ",
                ["03"] = "Pedido de Protesto Falimentar           ",
                ["04"] = "Concessão de abatimento                 ",
                ["05"] = "Cancelamento de abatimento concedido    ",
                ["06"] = "Alteração de vencimento                 ",
                ["07"] = "Alteração do controle do participante   ",
                ["08"] = "Alteração de seu número                 ",
                ["09"] = "Pedido de protesto                      ",
                ["18"] = "Sustar protesto e baixar Título         ",
                ["19"] = "Sustar protesto e manter em carteira    ",
                ["20"] = "Alteração de valor*                     ",
                ["21"] = "Alteração de valor com emissão de Boleto",
                ["22"] = "Transferência Cessão crédito ID. Prod.10",
                ["23"] = "Transferência entre Carteiras           ",
                ["24"] = "Dev. Transferência entre Carteiras      ",
                ["31"] = "Alteração de outros dados               ",
                ["32"] = "Instrução de Negativação                ",
                ["45"] = "Pedido de Negativação                   ",
                ["46"] = "Excluir Negativação com baixa           ",
                ["47"] = "Excluir negativação e manter pendente   ",
                ["68"] = "Acerto nos dados do rateio de crédito   ",
                ["69"] = "Cancelamento do rateio de crédito       "
            };
            // Returns the freshly built action table. Each caller gets its own instance, which it
            // may change without affecting other callers.
            return dicionario;
        }
    }
}
