/*
 * Describes the Bradesco PagFor payment layout behind the ILayoutDePagamento contract. It exposes
 * fixed identity values: the layout code and description, bank code 237, country BR, a layout type
 * and a false Pix flag. It also offers three lookup tables that are rebuilt from scratch on every
 * call. One table maps two-digit purpose codes to descriptions. The other two share the same set
 * of two-character occurrence codes, one giving the message text and the other an integer
 * situation, so a code is looked up in both to get its meaning and its outcome. No state is kept
 * between calls, so members can be used in any order.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    /// <summary>
    /// Declares no fields. Every member either returns a constant or builds a new collection, so
    /// one instance can serve any number of callers, and its members can be called in any order or
    /// repeatedly with the same result.
    /// </summary>
    public class BradescoPagForLayout
        : ILayoutDePagamento
    {
        /// <summary>
        /// Fixed string that joins the bank code found in CodigosDeBanco with the layout name. Any
        /// stored reference to it has to match exactly, including case and the underscore.
        /// </summary>
        public string CodigoDoLayout => "237_PagFor";
        /// <summary>
        /// Free text for display; unlike CodigoDoLayout, nothing in this class depends on its exact
        /// wording.
        /// </summary>
        public string DescricaoDoLayout => "Bradesco Padrão PagFor";
        /// <summary>
        /// Expression-bodied, so each read creates a new list. Adding to or clearing the returned
        /// list changes nothing here, and two reads never return the same instance. Its single
        /// entry is the same 237 that prefixes CodigoDoLayout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };
        /// <summary>
        /// Built anew on each read, like CodigosDeBanco. It holds only "BR", so this layout
        /// declares a single country.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converted through the To&lt;int&gt; extension on each read. The contract exposes an int
        /// rather than the enum, so any comparison elsewhere has to use the converted value of
        /// LayoutRemessaERetorno, not the enum member itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Fixed false. No Pix-specific purposes, messages or situations appear in any of the three
        /// tables below.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Builds a new dictionary on each call that maps two-digit string keys to purpose
        /// descriptions. Keys are zero-padded text, so "1" or "001" will not find "01". The default
        /// comparer is ordinal and case-sensitive. The codes are not contiguous: for example, the
        /// list jumps from "14" to "18" and from "40" to "58", so "15" is absent. An indexer lookup
        /// with an absent key throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Every entry is added with Add rather than the indexer, so a repeated key would throw
            // ArgumentException at runtime instead of silently replacing the earlier text. All
            // keys below are distinct, so the method returns normally.
            var finalidades = new Dictionary<string, string>();
            // Entries are written in ascending numeric order only for readability. Lookups go by
            // key, and no code here relies on the position of an entry.
            finalidades.Add("01", "Crédito em Conta Corrente");
            finalidades.Add("02", "Pagamento de Aluguel/Condomínios");
            finalidades.Add("03", "Pagamento de Duplicatas/Títulos");
            finalidades.Add("04", "Pagamento de Dividendos");
            finalidades.Add("05", "Pagamento de Mensalidade Escolar");
            finalidades.Add("06", "Pagamento de Salário");
            finalidades.Add("07", "Pagamento de Fornecedores/Honorários");
            finalidades.Add("08", "Operações de Câmbios/Fundos/Bolsa de Valores");
            finalidades.Add("09", "Repasse de Arrecadação/Pagamento de Tributos");
            // The value is only a label. No code in this method checks a purpose against the
            // transfer type or country of a payment.
            finalidades.Add("10", "Transferência Internacional em Reais");
            // "11" and "12" name DOC COMPE/TED in their text, but the key stays a plain purpose
            // code. Nothing here links these keys to the modality codes quoted in the occurrence
            // messages further down.
            finalidades.Add("11", "DOC COMPE/TED para Poupança");
            finalidades.Add("12", "DOC COMPE/TED para Depósito Judicial");
            finalidades.Add("13", "Pensão Alimentícia");
            // "14" is followed directly by "18", so "15", "16" and "17" are not defined and a
            // lookup for any of them misses.
            finalidades.Add("14", "Restituição de Imposto de Renda");
            finalidades.Add("18", "Operações Seguro Habit. - SFH");
            finalidades.Add("19", "Operações do FDS - Caixa");
            // "21" and "22" are not defined; the key after "20" is "23".
            finalidades.Add("20", "Pagamento De Operação De Crédito");
            // After "23" the next key is "27", so "24" to "26" miss as well.
            finalidades.Add("23", "Taxa de Administração");
            finalidades.Add("27", "Pagamento Acordo/Execução Judicial");
            finalidades.Add("28", "Liquidação de Empréstimos Consignados");
            finalidades.Add("29", "Pagamento de Bolsa Auxilio");
            finalidades.Add("30", "Remuneração A Cooperado");
            // "32" is skipped, so "31" is followed by "33". Likewise "36" and "39" are absent
            // further down.
            finalidades.Add("31", "Pagamento de Prebenda");
            finalidades.Add("33", "Pagamento de Juros sobre Capital Próprio");
            finalidades.Add("34", "Pagamento de Rendimentos ou Amortização s/ Cotas e/ou Debêntures");
            finalidades.Add("35", "Taxa De Serviço");
            finalidades.Add("37", "Pagamento de Juros e/ou Amortização de Títulos Depositados em Garantia.");
            finalidades.Add("38", "Estorno Ou Restituição - Diversos");
            // "40" is the last key before the largest gap: "41" through "57" are not defined, and
            // the list resumes at "58".
            finalidades.Add("40", "Liberação de Operações de Crédito");
            // From "58" up to "94" every two-digit code is present, so inside that range any key
            // finds a description.
            finalidades.Add("58", "Repasse de Valores referentes a Títulos Liquidados em Cartórios de Protesto");
            finalidades.Add("59", "Restituição de Prêmios de Seguros");
            finalidades.Add("60", "Pagamento de Indenização Sinistro Seguro");
            finalidades.Add("61", "Pagamento de Premio de Co-Seguro");
            finalidades.Add("62", "Pagamento a Lojistas");
            finalidades.Add("63", "Pagamento de Indenização Sinistro Co-Seguro");
            finalidades.Add("64", "Pagamento de Premio De Resseguro");
            finalidades.Add("65", "Restituição de Premio De Resseguro");
            finalidades.Add("66", "Pagamento de Indenização Sinistro Resseguro");
            finalidades.Add("67", "Restituição Indenização Sinistro Resseguro");
            finalidades.Add("68", "Pagamento de Despesas Com Sinistro");
            finalidades.Add("69", "Pagamento de Inspeções/Vistorias Prévias");
            finalidades.Add("70", "Pagamento de Resgate de Titulo de Capitalização");
            finalidades.Add("71", "Pagamento de Sorteio de Titulo de Capitalização");
            finalidades.Add("72", "Devolução Mensal de Titulo de Capitalização.");
            finalidades.Add("73", "Restituição de Contribuição de Plano Previdenciário");
            finalidades.Add("74", "Pagamento de Beneficio Previdenciário Pecúlio");
            finalidades.Add("75", "Pagamento de Beneficio Previdenciário Pensão");
            finalidades.Add("76", "Pagamento de Beneficio Previdenciário Aposentadoria");
            finalidades.Add("77", "Pagamento de Resgate Previdenciário");
            finalidades.Add("78", "Pagamento de Comissão de Corretagem");
            finalidades.Add("79", "Pagamento de Transferências/Portabilidade de Reserva Seguro/Previdência");
            // "80" to "83" describe general payment kinds such as taxes and public services, and
            // they sit in the same flat map as the insurance and pension purposes above them, with
            // no grouping in the data.
            finalidades.Add("80", "Pagamento de Impostos");
            finalidades.Add("81", "Pagamento de Serviços Públicos");
            finalidades.Add("82", "Pagamento de Honorários");
            finalidades.Add("83", "Pagamento de Corretoras");
            finalidades.Add("84", "Repasse de Valores BNDES");
            finalidades.Add("85", "Liquidação de Compromissos com BNDES");
            finalidades.Add("86", "Compra e Venda de Ações");
            finalidades.Add("87", "Contratos Referenciados em Ações ou Índices de Ações");
            finalidades.Add("88", "Operação De Cambio");
            finalidades.Add("89", "Pagamento de Boleto Bancário em Cartório");
            finalidades.Add("90", "Pagamento de Tarifas pela Prestação de Serviços de Arrecadação de Convênios");
            finalidades.Add("91", "Operações no Mercado de Renda Fixa e Variável com Utilização de Intermediário");
            finalidades.Add("92", "Operação de Câmbio Mercado Interbancário - Instituições sem Reservas Bancárias");
            finalidades.Add("93", "Pagamento de Operações com Identificação de Destinatário Final");
            // "94" is the highest key. Any code above it, such as "95" or "99", finds no entry.
            finalidades.Add("94", "Ordem Bancaria do Tesouro - OBT");

            // Returns the freshly built dictionary. The caller owns it and may change it without
            // affecting later calls, because each call starts again from an empty dictionary.
            return finalidades;
        }

        /// <summary>
        /// Builds a new map from two-character occurrence codes to message text. Most codes are two
        /// upper-case letters; the F0–F9 group pairs a letter with a digit. Comparison is ordinal
        /// and case-sensitive, so "aa" or " AA" does not find "AA". Its key set matches
        /// ObterSituacaoDasOcorrencias entry for entry, so a code found here also has a situation.
        /// Adding or removing a code therefore needs the same change in both methods, or one lookup
        /// will miss.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Keys are inserted with Add, so a duplicate code would throw ArgumentException when
            // the method runs rather than overwrite a message. Each code below appears once.
            var ocorrencias = new Dictionary<string, string>();
            // The A group, AA through AZ, is classified as Rejeitado for every code in
            // ObterSituacaoDasOcorrencias. AH, AI, AK, AP, AR, AS, AV and AW are not defined.
            ocorrencias.Add("AA", "Arquivo duplicado");
            ocorrencias.Add("AB", "Data limite para desconto, sem valor correspondente");
            ocorrencias.Add("AC", "Tipo de serviço inválido");
            ocorrencias.Add("AD", "Modalidade de pagamento inválida");
            ocorrencias.Add("AE", "Tipo de inscrição e identificação do cliente pagador incompatíveis");
            ocorrencias.Add("AF", "Valores não numéricos ou zerados");
            ocorrencias.Add("AG", "Tipo de inscrição e identificação do favorecido incompatível");
            ocorrencias.Add("AJ", "Tipo de movimento inválido");
            ocorrencias.Add("AL", "Banco, agência ou conta inválido");
            ocorrencias.Add("AM", "Agência do favorecido inválida");
            ocorrencias.Add("AN", "Conta corrente do favorecido inválida");
            ocorrencias.Add("AO", "Nome do favorecido não informado");
            ocorrencias.Add("AQ", "Tipo de moeda inválido");
            ocorrencias.Add("AT", "CGC/CPF do favorecido inválido");
            ocorrencias.Add("AU", "Endereço do favorecido não informado");
            ocorrencias.Add("AX", "CEP do favorecido inválido");
            // The message refers to Bradesco, the bank behind code 237 in CodigosDeBanco. The
            // situation table still marks this code as Rejeitado like the rest of its group.
            ocorrencias.Add("AY", "Alteração inválida; Banco anterior Bradesco");
            ocorrencias.Add("AZ", "Código de Banco do favorecido inválido");
            // One of three codes that the situation table maps to Agendado, together with HA and
            // MF. The codes that follow, BE through BV, all map to Rejeitado.
            ocorrencias.Add("BD", "Pagamento agendado");
            ocorrencias.Add("BE", "Hora de gravação inválida");
            ocorrencias.Add("BF", "Identificação da empresa no Banco, inválida");
            ocorrencias.Add("BG", "CGC/CPF do pagador inválido");
            ocorrencias.Add("BH", "Tipo de inscrição do cliente favorecido inválido");
            ocorrencias.Add("BI", "Data de vencimento inválida ou não preenchida");
            ocorrencias.Add("BJ", "Data de emissão do documento inválida");
            ocorrencias.Add("BK", "Tipo de inscrição do cliente favorecido não permitido");
            ocorrencias.Add("BL", "Data limite para desconto inválida");
            ocorrencias.Add("BM", "Data para efetivação do pagamento inválida");
            ocorrencias.Add("BN", "Data para efetivação anterior a do processamento");
            ocorrencias.Add("BO", "Cliente não cadastrado");
            ocorrencias.Add("BP", "Identificação de Título Bradesco divergente da original");
            ocorrencias.Add("BQ", "Data do documento posterior ao vencimento");
            // BT, BU and BV report an action that was carried out, yet the situation table
            // classifies all three as Rejeitado. The message text never drives the classification;
            // only the other method's table does.
            ocorrencias.Add("BT", "Desautorização efetuada");
            ocorrencias.Add("BU", "Alteração efetuada");
            ocorrencias.Add("BV", "Exclusão efetuada");
            // Maps to Liquidado, one of only two codes with that situation; the other is HF. This
            // makes BW the last code in the B group and the only one there besides BD that is not
            // Rejeitado.
            ocorrencias.Add("BW", "Pagamento efetuado");
            // The F group runs FA through FZ and then F0 through F9, and every one of these codes
            // is Rejeitado in the situation table. FD, FY and F2 are not defined, so lookups for
            // them miss in both tables.
            ocorrencias.Add("FA", "Código de origem inválido");
            ocorrencias.Add("FB", "Data de gravação do arquivo inválida");
            ocorrencias.Add("FC", "Tipo de documento inválido");
            ocorrencias.Add("FE", "Número de pagamento inválido");
            ocorrencias.Add("FF", "Valor do desconto sem data limite");
            ocorrencias.Add("FG", "Data limite para desconto posterior ao vencimento");
            ocorrencias.Add("FH", "Falta número e/ou série do documento");
            ocorrencias.Add("FI", "Exclusão de agendamento não disponível");
            // Like the trailer codes F5 and F6 below, this reports a mismatch in totals computed
            // over the file, not a problem with a single payment's own fields.
            ocorrencias.Add("FJ", "Soma dos valores não confere");
            ocorrencias.Add("FK", "Falta valor de pagamento");
            ocorrencias.Add("FL", "Modalidade de pagamento inválida para o contrato");
            ocorrencias.Add("FM", "Código de movimento inválido");
            ocorrencias.Add("FN", "Tentativa de inclusão de registro existente");
            ocorrencias.Add("FO", "Tentativa de alteração para registro inexistente");
            ocorrencias.Add("FP", "Tentativa de efetivação de agendamento não disponível");
            ocorrencias.Add("FQ", "Tentativa de desautorização de agendamento não disponível");
            ocorrencias.Add("FR", "Autorização de agendamento sem data de efetivação e sem data de vencimento");
            ocorrencias.Add("FS", "Título em agendamento; Pedido de confirmação");
            ocorrencias.Add("FT", "Tipo de inscrição do cliente pagador inválido");
            ocorrencias.Add("FU", "Contrato inexistente ou inativo");
            ocorrencias.Add("FV", "Cliente com convênio cancelado");
            ocorrencias.Add("FW", "Valor autorizado inferior ao original");
            // FX and F4 both report a structural record missing from the file, header and trailer
            // respectively. Both are Rejeitado.
            ocorrencias.Add("FX", "Está faltando registro header");
            ocorrencias.Add("FZ", "Valor autorizado não confere para pagamento em atraso");
            // Digit-suffixed codes are ordinary two-character strings to the dictionary. They are
            // listed after the letter codes only for layout, and lookup does not depend on that
            // placement.
            ocorrencias.Add("F0", "Agendamento em atraso; não permitido pelo convênio");
            ocorrencias.Add("F1", "Tentativa de Agendamento com Desc. Fora do Prazo");
            ocorrencias.Add("F3", "Tentativa de alteração inválida; confirmação de débito já efetuada");
            ocorrencias.Add("F4", "Falta registro trailler");
            ocorrencias.Add("F5", "Valor do trailler não confere");
            ocorrencias.Add("F6", "Quantidade de registros do trailler não confere");
            ocorrencias.Add("F7", "Tentativa de alteração inválida; pagamento já enviado ao Bradesco Instantâneo");
            ocorrencias.Add("F8", "Pagamento enviado após o horário estipulado");
            ocorrencias.Add("F9", "Tentativa de inclusão de registro existente em histórico");
            // Start of the G group, GA through GZ. Every code in it is mapped to Rejeitado,
            // including GU, whose text speaks of a scheduled payment.
            ocorrencias.Add("GA", "Tipo de DOC/TED inválido");
            ocorrencias.Add("GB", "Número do DOC/TED inválido");
            ocorrencias.Add("GC", "Finalidade do DOC/TED inválida ou inexistente");
            ocorrencias.Add("GD", "Conta corrente do favorecido encerrada / bloqueada");
            ocorrencias.Add("GE", "Conta corrente do favorecido não recadastrada");
            // The "30" in this message is a modality number quoted in the bank's text. It is not a
            // key of ObterFinalidades, which has no "30" entry tied to modalities.
            ocorrencias.Add("GF", "Inclusão de pagamento via modalidade 30 não permitida");
            ocorrencias.Add("GG", "Campo livre do código de barras (linha digitável) inválido");
            ocorrencias.Add("GH", "Dígito verificador do código de barras inválido");
            ocorrencias.Add("GI", "Código da moeda da linha digitável inválido");
            ocorrencias.Add("GJ", "Conta poupança do favorecido inválida");
            ocorrencias.Add("GK", "Conta poupança do favorecido não recadastrada");
            ocorrencias.Add("GL", "Conta poupança do favorecido não encontrada");
            ocorrencias.Add("GM", "Pagamento 3 (três) dias após o vencimento");
            ocorrencias.Add("GN", "Conta complementar inválida");
            // The 237 in this message is the same bank code this layout declares in CodigosDeBanco
            // and in CodigoDoLayout.
            ocorrencias.Add("GO", "Inclusão de DOC/TED para Banco 237 não permitido");
            ocorrencias.Add("GP", "CGC/CPF do favorecido divergente do cadastro do Banco");
            ocorrencias.Add("GQ", "Tipo de DOC/TED não permitido via sistema eletrônico");
            ocorrencias.Add("GR", "Alteração inválida; pagamento já enviado a agência pagadora");
            ocorrencias.Add("GS", "Limite de pagamento excedido. Fale com o Gerente da sua agência");
            ocorrencias.Add("GT", "Limite vencido/vencer em 30 dias");
            ocorrencias.Add("GU", "Pagamento agendado por aumento de limite ou redução no total autorizado");
            ocorrencias.Add("GV", "Cheque OP estornado conforme seu pedido");
            ocorrencias.Add("GW", "Conta corrente ou conta poupança com razão não permitido para efetivação de crédito");
            ocorrencias.Add("GX", "Cheque OP com data limite vencida");
            ocorrencias.Add("GY", "Conta poupança do favorecido encerrada / bloqueada");
            ocorrencias.Add("GZ", "Conta corrente do pagador encerrada / bloqueada");
            // Maps to Agendado in the situation table. In contrast, HB through HE, which report
            // unpaid or out-of-window payments, map to Rejeitado.
            ocorrencias.Add("HA", "Agendado, débito sob consulta de saldo");
            ocorrencias.Add("HB", "Pagamento não efetuado, saldo insuficiente");
            ocorrencias.Add("HC", "Pagamento não efetuado, além de saldo insuficiente, conta com cadastro no DVL");
            ocorrencias.Add("HD", "Pagamento não efetuado, além de saldo insuficiente, conta bloqueada");
            ocorrencias.Add("HE", "Data de Vencto/Pagto fora do prazo de operação do banco");
            // Maps to Liquidado, the only H code with that situation. For example, looking up "HF"
            // gives Liquidado, while "HG" next to it gives Rejeitado.
            ocorrencias.Add("HF", "Processado e debitado");
            ocorrencias.Add("HG", "Processado e não debitado por saldo insuficiente");
            // HH is not defined, so the H group ends at HI, which is Rejeitado.
            ocorrencias.Add("HI", "Cheque OP Emitido nesta data");
            // The J group, JA through JP, is Rejeitado throughout, including the notices of a
            // changed modality such as JC, JD, JE, JF, JI and JN.
            ocorrencias.Add("JA", "Código de lançamento inválido");
            ocorrencias.Add("JB", "DOC/TED/Títulos devolvidos e estornados");
            ocorrencias.Add("JC", "Modalidade alterada de 07/CIP, para 08/STR");
            ocorrencias.Add("JD", "Modalidade alterada de 07/CIP, para 03/DOC COMPE");
            ocorrencias.Add("JE", "Modalidade alterada de 08/STR para 07/CIP");
            ocorrencias.Add("JF", "Modalidade alterada de 08/STR para 03/COMPE");
            ocorrencias.Add("JG", "Alteração de Modalidade Via Arquivo não Permitido");
            ocorrencias.Add("JH", "Horário de Consulta de Saldo após Encerramento Rotina");
            ocorrencias.Add("JI", "Modalidade alterada de 01/Crédito em conta para 05/Crédito em conta real time");
            ocorrencias.Add("JJ", "Horário de agendamento Inválido");
            ocorrencias.Add("JK", "Tipo de conta – modalidade DOC / TED - inválido");
            ocorrencias.Add("JL", "Titulo Agendado/Descontado");
            ocorrencias.Add("JM", "Alteração não Permitida, Titulo Antecipado/Descontado");
            ocorrencias.Add("JN", "Modalidade Alter. de 05/Crédito em Conta Real Time Para 01/Crédito em Conta");
            ocorrencias.Add("JO", "Exclusão não Permitida Titulo Antecipado/Descontado");
            ocorrencias.Add("JP", "Pagamento com Limite TED Excedido. Fale com o Gerente da sua agência para Autorização.");
            // The K group holds KO through KZ without KU and KY. Every K code is Rejeitado in the
            // situation table.
            ocorrencias.Add("KO", "Autorização para debito em conta");
            ocorrencias.Add("KP", "Cliente pagador não cadastrado do PAGFOR");
            ocorrencias.Add("KQ", "Modalidade inválida para pagador em teste");
            ocorrencias.Add("KR", "Banco destinatário não operante nesta data");
            ocorrencias.Add("KS", "Modalidade alterada de DOC. Para TED");
            ocorrencias.Add("KT", "Dt. Efetivação alterada p/ próximo MOVTO. ** TRAG");
            ocorrencias.Add("KV", "CPF/CNPJ do investidor inválido ou inexistente");
            ocorrencias.Add("KW", "Tipo Inscrição Investidor Inválido ou inexistente");
            ocorrencias.Add("KX", "Nome do Investidor Inexistente");
            ocorrencias.Add("KZ", "Código do Investidor Inexistente");
            // The situation table classifies LA as Rejeitado. The word "Agendado" in this message
            // has no effect on that value, because the two tables are independent.
            ocorrencias.Add("LA", "Agendado. Sob Lista de Débito");
            ocorrencias.Add("LB", "Pagamento não autorizado sob Lista de Débito");
            ocorrencias.Add("LC", "Lista com mais de uma modalidade");
            ocorrencias.Add("LD", "Lista com mais de uma data de Pagamento");
            ocorrencias.Add("LE", "Número de Lista Duplicado");
            ocorrencias.Add("LF", "Lista de Débito vencida e não autorizada");
            ocorrencias.Add("LG", "Conta Salário não permitida para este convênio");
            ocorrencias.Add("LH", "Código de Lançamento inválido para Conta Salário");
            ocorrencias.Add("LI", "Finalidade de DOC / TED inválido para Salário");
            ocorrencias.Add("LJ", "Conta Salário obrigatória para este Código de Lançamento");
            ocorrencias.Add("LK", "Tipo de Conta do Favorecido Inválida");
            ocorrencias.Add("LL", "Nome do Favorecido Inconsistente");
            ocorrencias.Add("LM", "Número de Lista de Débito Inválido");
            // In the M group, every code except MF maps to Rejeitado. That includes ME, whose text
            // reports a changed payment date.
            ocorrencias.Add("MA", "Tipo conta Inválida para finalidade");
            ocorrencias.Add("MB", "Conta Crédito Investimento inválida/inexistente");
            ocorrencias.Add("MC", "Conta Débito Investimento Inválida/inexistente");
            ocorrencias.Add("MD", "Titularidade diferente para tipo de conta");
            ocorrencias.Add("ME", "Data de Pagamento Alterada devido a Feriado Local");
            // Maps to Agendado, the third code with that situation alongside BD and HA.
            ocorrencias.Add("MF", "Alegação Efetuada");
            ocorrencias.Add("MG", "Alegação Não Efetuada. Motivo da Alegação/Reconhecimento da Divida Inconsistente.");
            ocorrencias.Add("MH", "Autorização Não Efetuada. Código de Reconhecimento da divida não permitido.");
            // NC and TR stand alone, with no other N or T codes defined. Both are Rejeitado.
            ocorrencias.Add("NC", "Código Identificador Inválido");
            ocorrencias.Add("TR", "Ag/ Conta do favorecido alterado por Transferência de agencia.");
            // ZF, ZG and ZH share the contingency prefix in their text. Like the other Z codes,
            // they are Rejeitado.
            ocorrencias.Add("ZF", "Sistema em contingência - título valor maior que referência");
            ocorrencias.Add("ZG", "Sistema em contingência - título vencido");
            ocorrencias.Add("ZH", "Sistema em contingência - título indexado");
            ocorrencias.Add("ZI", "Beneficiário divergente");
            ocorrencias.Add("ZJ", "Limite de pagamentos parciais excedido");
            ocorrencias.Add("ZK", "Boleto já liquidado");
            // ZE is written after ZK, out of alphabetical order. Because lookups are by key, its
            // position changes nothing.
            ocorrencias.Add("ZE", "Título bloqueado na base");
            // YA is the last entry and, like the Z codes before it, is Rejeitado.
            ocorrencias.Add("YA", "Título não encontrado");

            // Returns a new instance on every call, so callers may keep or change it freely. A
            // code that is not listed, such as "F2", makes the indexer throw KeyNotFoundException.
            return ocorrencias;
        }


        /// <summary>
        /// The return type is written with its full namespace but is the same Dictionary&lt;string,
        /// int&gt; available through the using directives. The method builds a new map from each
        /// occurrence code of ObterOcorrencias to the int form of a SituacaoDaOcorrenciaEnum
        /// member. Only five codes get something other than Rejeitado: BD, HA and MF map to
        /// Agendado, and BW and HF map to Liquidado.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // A collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException when the method runs, as in the two methods above. Values are
            // stored as ints after To<int>, so callers must compare against the converted enum
            // values. The "Aceitas" and "aceita" markers inside label only BD and BW; HA, HF and
            // MF are also not Rejeitado but have no marker.
            var ocorrencias = new Dictionary<string, int>()
            {
                // Rejeitadas:
                { 
                    "AA", 
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() 
                }, { 
                    "AB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AN",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AQ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AT",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AU",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AX",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AY",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "AZ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                },
                // Aceitas
                {
                    "BD",
                    SituacaoDaOcorrenciaEnum.Agendado.To<int>()
                },
                // Rejeitadas:
                { 
                    "BE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BN",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BP",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BQ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BT",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BU",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "BV",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                },
                //aceita
                {
                    "BW",
                    SituacaoDaOcorrenciaEnum.Liquidado.To<int>()
                },
                {
                    "FA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FN",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FP",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FQ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FR",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FS",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FT",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FU",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FV",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FW",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FX",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "FZ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F0",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F1",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F3",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F4",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F5",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F6",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F7",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F8",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "F9",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GN",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GP",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GQ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GR",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GS",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GT",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GU",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GV",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GW",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GX",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GY",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "GZ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HA",
                    SituacaoDaOcorrenciaEnum.Agendado.To<int>()
                }, {
                    "HB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HF",
                    SituacaoDaOcorrenciaEnum.Liquidado.To<int>()
                }, {
                    "HG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "HI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JN",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "JP",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KO",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KP",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KQ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KR",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KS",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KT",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KV",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KW",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KX",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "KZ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LL",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "LM",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MB",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MD",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ME",

                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MF",
                    SituacaoDaOcorrenciaEnum.Agendado.To<int>()
                }, {
                    "MG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "MH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "NC",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "TR",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZF",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZG",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZH",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZI",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZJ",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZK",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "ZE",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }, {
                    "YA",
                    SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
                }
            };
            // Returns a fresh map that the caller may keep or change. Any code missing here, such
            // as "F2" or "KU", is also missing from ObterOcorrencias, so for a given code both
            // lookups succeed together or miss together.
            return ocorrencias;
        }
    }
}
