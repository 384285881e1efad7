/*
 * Describes one bank payment layout whose code is "041_FEBRABAN240" and which serves both
 * remittance and return files. It exposes fixed identifiers and three lookup tables keyed by the
 * short codes that appear in the files: purpose codes to descriptions, return occurrence codes to
 * descriptions, and the same occurrence codes to a situation value. Every property and method
 * builds its result from scratch on each call, so the class holds no state and its members can be
 * called in any order. A code read from a return file can be looked up in both occurrence tables,
 * because they contain exactly the same keys.
 */
using System.Collections.Generic;

using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240
{
    /// <summary>
    /// Implements ILayoutDePagamento with constant data only. Callers receive the layout's identity
    /// through the properties and translate file codes through the three Obter methods. Any
    /// consumer that holds a returned dictionary can change it without affecting later calls, since
    /// each call returns a new instance.
    /// </summary>
    public class BanrisulPag240PixLayout
        : ILayoutDePagamento
    {
        #region Layout Genérico
        /// <summary>
        /// The "041" prefix of this identifier is the same value listed in CodigosDeBanco. Keep the
        /// two in step if either changes.
        /// </summary>
        public string CodigoDoLayout { get => "041_FEBRABAN240"; }
        /// <summary>
        /// Human-readable label only. Nothing in this class compares against it.
        /// </summary>
        public string DescricaoDoLayout { get => "Banrisul Padrão Febraban 240"; }

        /// <summary>
        /// A new list is allocated on every read. A caller that adds or removes entries only
        /// changes its own copy, and the next read again yields the single entry "041".
        /// </summary>
        public List<string> CodigosDeBanco { get => new List<string> { "041" }; }
        /// <summary>
        /// Like CodigosDeBanco, this returns a fresh one-element list on each access, holding the
        /// country code "BR".
        /// </summary>
        public List<string> Paises { get => new List<string> { "BR" }; }

        /// <summary>
        /// The layout kind is exposed as an int obtained from the LayoutRemessaERetorno enum member
        /// through the To&lt;int&gt;() extension. Comparisons elsewhere therefore work on the
        /// number, not on the enum type.
        /// </summary>
        public int TipoLayout { get => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>(); }
        #endregion

        /// <summary>
        /// Fixed at true for this layout, with no condition or configuration behind it.
        /// </summary>
        public bool PixImplementado { get => true; }

        /// <summary>
        /// Builds a map from purpose code to its description. It holds two separate code families:
        /// five-digit keys from "00001" to "00520", and two-digit keys from "01" to "19". Lookups
        /// are exact, ordinal string matches on the default comparer. For example, "00005" finds
        /// the supplier-payment entry, "05" finds the school-fee entry, and "5" finds nothing, so
        /// callers must keep leading zeros. The key sets of the two families never overlap, so the
        /// same subject can appear under both without a clash.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Uses the default string comparer, so keys are case-sensitive and match ordinally. A
            // code must be passed exactly as it is written here.
            var finalidades = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException on a repeated key. A duplicate code added
            // anywhere in this list would make every call to the method fail, not just that one
            // entry.
            finalidades.Add("00001", "Pagamento de Impostos, Tributos e Taxas");
            finalidades.Add("00002", "Pagamento a Concessionárias de Serviço Público");
            finalidades.Add("00003", "Pagamentos de Dividendos");
            finalidades.Add("00004", "Pagamento de Salários");
            finalidades.Add("00005", "Pagamento de Fornecedores");
            finalidades.Add("00006", "Pagamento de Honorários");
            finalidades.Add("00007", "Pagamento de Alugueis e Taxas de Condomínio");
            finalidades.Add("00008", "Pagamento de Duplicatas e Títulos");
            finalidades.Add("00009", "Pagamento de Mensalidade Escolar");
            finalidades.Add("00010", "Credito em Conta");
            finalidades.Add("00011", "Pagamento a Corretoras");
            finalidades.Add("00012", "Pagamento de Boleto Bancário em Cartório");
            finalidades.Add("00013", "Pagamento de Tarifas pela Prestação de Serviços de Arrecadação de Convênios");
            finalidades.Add("00014", "Repasse de valores ref. A títulos liquidados em cartórios de protesto");
            finalidades.Add("00015", "Liquidação financeira de operação de cartão");
            // The five-digit sequence skips "00016" and "00017", so a lookup of either returns no
            // match rather than a description.
            finalidades.Add("00018", "Operações seguro habitacional - SFH");
            finalidades.Add("00019", "Operações de FDS – Caixa");
            finalidades.Add("00020", "Pagamento de Operações de Crédito");
            // Later entries jump in steps, for example from "00020" to "00100", "00200", "00300",
            // "00400" and "00500". Only the exact keys listed here resolve.
            finalidades.Add("00100", "Deposito Judicia");
            finalidades.Add("00101", "Pensão Alimentícia");
            finalidades.Add("00110", "Transferência entre contas de mesma titularidade");
            finalidades.Add("00200", "Transferência Internacional em Reais");
            finalidades.Add("00201", "Ajuste Posição Mercado Futuro");
            finalidades.Add("00202", "Repasse de Valores do BNDES");
            finalidades.Add("00203", "Liquidação de Compromissos junto ao BNDES");
            finalidades.Add("00204", "Operação de Compra/Venda de Ações - Bolsas de Valores e Mercado de Balcão");
            finalidades.Add("00205", "Contratos referenciados em ações ou índices de ações - Bolsas de Valores, de Merc. e de Futuro");
            finalidades.Add("00206", "Operação de Câmbio");
            finalidades.Add("00300", "Restituição de Imposto de Renda");
            finalidades.Add("00400", "TEA - Transferencia Eletrônica Agendada");
            finalidades.Add("00500", "Restituição de Prêmios de Seguros");
            finalidades.Add("00501", "Pagamento de Indenização de Sinistro de Seguro");
            finalidades.Add("00502", "Pagamento de Prêmio de Co-Seguro");
            finalidades.Add("00503", "Restituição de Prêmio de Co-Seguro");
            finalidades.Add("00504", "Pagamento de Indenização de Sinistro de Co-Seguro");
            finalidades.Add("00505", "Pagamento de Prêmio de Resseguro");
            finalidades.Add("00506", "Restituição de Prêmio de Resseguro");
            finalidades.Add("00507", "Pagamento de Indenização de Sinistro de Resseguro");
            finalidades.Add("00508", "Restituição de Indenização de Sinistro de Resseguro");
            finalidades.Add("00509", "Pagamento de Despesas com Sinistros");
            finalidades.Add("00510", "Pagamento de Inspeções/Vistorias Previas");
            finalidades.Add("00511", "Pagamento de Resgate de Titulo da Capitalização");
            finalidades.Add("00512", "Pagamento de Sorteio de Titulo de Capitalização");
            finalidades.Add("00513", "Pagamento de Devolução de Mensalidade de Titulo de Capitalização");
            finalidades.Add("00514", "Restituição de Contribuição de Plano Previdenciário");
            finalidades.Add("00515", "Pagamento de Beneficio Previdenciário de Pecúlio");
            finalidades.Add("00516", "Pagamento de Beneficio Previdenciário de Pensão");
            finalidades.Add("00517", "Pagamento de Beneficio Previdenciário de Aposentadoria");
            finalidades.Add("00518", "Pagamento de Resgate Previdenciário");
            finalidades.Add("00519", "Pagamento de Comissão de Corretagem");
            finalidades.Add("00520", "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência");
            // Start of the two-digit family. The string "01" is a different key from "00001", so
            // this entry and the earlier five-digit ones coexist. A caller choosing between them
            // must know which family its field uses.
            finalidades.Add("01", "Crédito em Conta-Corrente");
            finalidades.Add("02", "Pagamento de Alugueis e/ou Condomínio");
            finalidades.Add("03", "Pagamento de Duplicata ou Título");
            finalidades.Add("04", "Pagamento de Dividendos");
            finalidades.Add("05", "Mensalidade Escolar");
            finalidades.Add("06", "Pagamento de Salários");
            finalidades.Add("07", "Pagamento de Fornecedores");
            finalidades.Add("08", "Operação de Câmbio Fundo/Bolsa");
            finalidades.Add("09", "Repasse de Arrecadação ou Pagamento de Tributos");
            finalidades.Add("10", "Transferência Internet Reais");
            // Descriptions in the two families are not aligned by number. For instance, "11" here
            // is unrelated to "00011" above, so a code cannot be converted between families by
            // padding or trimming zeros.
            finalidades.Add("11", "DOC para Poupança");
            finalidades.Add("12", "DOC Depósito Judicial");
            finalidades.Add("13", "Pensão Alimentícia");
            finalidades.Add("14", "DOC Restituição IRPF");
            finalidades.Add("15", "Diferença de Fgts Lçto. 110/01");
            finalidades.Add("16", "Pagamento Bolsa Auxílio");
            finalidades.Add("17", "Remuneração Cooperado");
            finalidades.Add("18", "Pagamento de Honorários");
            finalidades.Add("19", "Pagamento Prebenda");

            // The caller owns the returned dictionary. It is rebuilt in full on the next call.
            return finalidades;
        }

        /// <summary>
        /// Maps each return occurrence code to its text. Keys are mostly two uppercase letters,
        /// plus the numeric codes "00" to "03" and "57". Matching is case-sensitive, so a code read
        /// as "ha" would not find the "HA" entry. Every key here also exists in
        /// ObterSituacaoDasOcorrencias and no other key does there. Adding a code to one table
        /// without the other would leave a description with no situation, or the reverse.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            var ocorrencias = new Dictionary<string, string>();

            // "CC" is listed first but has no ordering meaning. A dictionary lookup is by key
            // only, and the insertion order carries no priority.
            ocorrencias.Add("CC", "Recusa todo arquivo");
            // The numeric codes "00" to "03" are two-character strings. A value parsed to a number
            // and formatted back as "0" or "3" would not match them.
            ocorrencias.Add("00", "Crédito efetuado");
            ocorrencias.Add("01", "Insuficiência de fundos");
            ocorrencias.Add("02", "Crédito cancelado pelo pagador/credor");
            ocorrencias.Add("03", "Débito autorizado pela agência - efetuado");
            ocorrencias.Add("HA", "Lote não aceito");
            ocorrencias.Add("HB", "Inscrição da empresa inválida para o contrato");
            ocorrencias.Add("HC", "Convênio com a empresa inexistente/inválido para o contrato");
            ocorrencias.Add("HD", "Agência/conta corrente da empresa inexistente/inválida para o contrato");
            ocorrencias.Add("HE", "Tipo de serviço inválido para o contrato");
            ocorrencias.Add("HF", "Conta-Corrente da Empresa com saldo insuficiente");
            // "H4" mixes a letter and a digit. It must be matched as the literal two characters,
            // like the other keys.
            ocorrencias.Add("H4", "Retorno de Crédito não Pago");
            ocorrencias.Add("AA", "Controle inválido");
            ocorrencias.Add("AB", "Tipo de operação inválido");
            ocorrencias.Add("AC", "Tipo de serviço inválido");
            ocorrencias.Add("AD", "Forma de lançamento inválida");
            ocorrencias.Add("AE", "Tipo/número de inscrição inválido");
            ocorrencias.Add("AF", "Código do convênio inválido");
            ocorrencias.Add("AG", "Agência/conta corrente/Dv inválido");
            ocorrencias.Add("AH", "Número seqüencial do registro do lote inválido");
            ocorrencias.Add("AI", "Código do Segmento de Detalhe inválido");
            ocorrencias.Add("AJ", "Tipo de movimento inválido");
            ocorrencias.Add("AK", "Código da câmara de compensação do favorecido inválido");
            ocorrencias.Add("AL", "Banco do favorecido inválido ou Banco não cadastrado na tabela de banos para receber TEDs");
            ocorrencias.Add("AM", "Agência mantenedora da conta corrente do favorecido inválida");
            ocorrencias.Add("AN", "Conta corrente/Dv do favorecido inválido");
            ocorrencias.Add("AO", "Nome do favorecido não informado");
            ocorrencias.Add("AP", "Data do lançamento inválida");
            ocorrencias.Add("AQ", "Tipo/quantidade de moeda inválido");
            ocorrencias.Add("AR", "Valor do lançamento inválido");
            ocorrencias.Add("AS", "Aviso ao favorecido - Identificação inválida");
            ocorrencias.Add("AT", "Tipo/número de inscrição do favorecido inválido");
            ocorrencias.Add("AU", "Logradouro do favorecido não informado");
            ocorrencias.Add("AV", "Número do local do favorecido não informado");
            ocorrencias.Add("AW", "Cidade do favorecido não informado");
            ocorrencias.Add("AX", "Cep/complemento do favorecido inválido");
            ocorrencias.Add("AY", "Sigla do estado do favorecido inválida");
            ocorrencias.Add("AZ", "Código/nome do banco depositário inválido");
            ocorrencias.Add("BA", "Código/nome da agência depositária não informado");
            ocorrencias.Add("BB", "Seu número inválido");
            ocorrencias.Add("BC", "Nosso número inválido");
            // "BD" is the one code that ObterSituacaoDasOcorrencias classifies as scheduled rather
            // than settled or rejected.
            ocorrencias.Add("BD", "Confirmação de pagamento agendado");
            ocorrencias.Add("BE", "Código do pagamento inválido");
            ocorrencias.Add("BF", "Período de competência inválido");
            ocorrencias.Add("BG", "Mês de competência inválido");
            ocorrencias.Add("BH", "Ano de competência inválido");
            ocorrencias.Add("BI", "Competência 13 não pode ser antecipada");
            ocorrencias.Add("BJ", "Identificador de pagamento inválido");
            ocorrencias.Add("BK", "Valor da multa inválido");
            ocorrencias.Add("BL", "Valor mínimo de Gps - R$10,00");
            ocorrencias.Add("BM", "Código de Operação para o sistema BLV inválido");
            ocorrencias.Add("BN", "STR006 ou TED fora do horário");
            ocorrencias.Add("BO", "Pagamento em agência do mesmo estado do favorecido");
            ocorrencias.Add("BP", "Erro na validação do código de barras");
            ocorrencias.Add("BQ", "Inconsistência do código de barras da Gps");
            ocorrencias.Add("CF", "Valor do Documento Inválido");
            ocorrencias.Add("CI", "Valor de Mora Inválido");
            ocorrencias.Add("CJ", "Valor da Multa Inválido");
            ocorrencias.Add("DD", "Duplicidade de DOC");
            ocorrencias.Add("DT", "Duplicidade de Título");
            ocorrencias.Add("TA", "Lote não aceito - totais de lote com diferença");
            ocorrencias.Add("XA", "TED Agendada cancelada pelo Piloto");
            ocorrencias.Add("XC", "TED cancelada pelo Piloto");
            ocorrencias.Add("XD", "Devolução do SPB");
            ocorrencias.Add("XP", "Devolução do SPB por situação especial");
            ocorrencias.Add("XR", "Movimento entre contas inválido");
            // The numeric "57" sits among letter codes. It is still a plain string key and needs
            // no special handling.
            ocorrencias.Add("57", "Divergência na indicação da agência, conta corrente, nome ou CNPJ/CPF do favorecido");
            ocorrencias.Add("ZA", "Agência / Conta do Favorecido substituído");

            // As with ObterFinalidades, the dictionary is new on each call, and a duplicate key
            // added above would make Add throw for every caller.
            return ocorrencias;
        }

        /// <summary>
        /// Classifies each occurrence code as a situation, stored as the int form of
        /// SituacaoDaOcorrenciaEnum through To&lt;int&gt;(). The split, checked entry by entry, is:
        /// "00" and "03" map to Liquidado, "BD" maps to Agendado, and every other code maps to
        /// Rejeitado. For example, a return line carrying "AR" resolves to Rejeitado here and to
        /// its invalid-amount text in ObterOcorrencias. A code absent from both tables resolves in
        /// neither, so callers using the dictionary indexer rather than TryGetValue would get a
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var ocorrencias = new Dictionary<string, int>();

            // "CC" is classified as rejected like the line-level errors. This table alone does not
            // tell it apart from them.
            ocorrencias.Add("CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // One of the only two codes that yield Liquidado. The other is "03" below.
            ocorrencias.Add("00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            ocorrencias.Add("01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "03" shares the Liquidado result with "00". Code that counts settled items must
            // accept both.
            ocorrencias.Add("03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            ocorrencias.Add("HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "H4" is classified as rejected even though its text describes a returned unpaid
            // credit, not a validation failure. Reports built on this value group it with the
            // errors.
            ocorrencias.Add("H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // The only Agendado entry. Changing it to another situation would leave no code in
            // this layout that produces the scheduled state.
            ocorrencias.Add("BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            ocorrencias.Add("BE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("DD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("DT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("XA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("XC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("XD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("XP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("XR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "57" and "ZA" follow the default rejected classification, like the letter codes
            // before them.
            ocorrencias.Add("57", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            ocorrencias.Add("ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());

            // Returns a new dictionary each time. Its keys match ObterOcorrencias one for one, so
            // the two can be queried with the same code.
            return ocorrencias;
        }


    }
}
