/*
 * Describes the Caixa CNAB 240 payment layout for bank code "104" and supplies its lookup tables:
 * payment-purpose codes with descriptions, return occurrence codes with descriptions, and the same
 * occurrence codes mapped to a settlement situation. Each list or dictionary member builds a new
 * collection on every call, so a caller may change what it receives without affecting later reads.
 * The two occurrence tables use the same codes as keys, so one return code can give both a
 * description and a situation. The class holds no state and needs no order of calls.
 */
using System.Collections.Generic;

using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes; 
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    /// <summary>
    /// One stateless object serves both layout interfaces. The constant properties identify the
    /// layout and the three table methods supply its data. None of them reads a parameter or field,
    /// so any instance behaves like any other.
    /// </summary>
    public class CaixaCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// The identifier joins the bank code "104" with the format name and matches the single
        /// entry of CodigosDeBanco, so keep the two in step if either changes.
        /// </summary>
        public string CodigoDoLayout => "104_CNAB240";
        /// <summary>
        /// Display text only; nothing in this class parses it.
        /// </summary>
        public string DescricaoDoLayout => "Caixa Padrão CNAB 240";
        /// <summary>
        /// Expression-bodied, so every read allocates a new list holding only "104"; changes made
        /// to one returned list never show up in the next read.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "104" };
        /// <summary>
        /// Same per-read allocation as CodigosDeBanco, with the single two-letter country code
        /// "BR".
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converts the remittance-and-return member of the generic layout enum to its integer
        /// through the To&lt;int&gt; extension imported from MeldeVel.Infra.Tipos.Extensoes, then
        /// casts the result to int; it is recomputed on each read and depends only on that enum
        /// member's value.
        /// </summary>
        public int TipoLayout => (int)EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        
        /// <summary>
        /// Constant flag reporting Pix support for this layout; no other member of this class
        /// varies with it.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// Returns payment-purpose codes with their descriptions. Keys are two-digit strings except
        /// "01-1" and "01-2", which split purpose "01" into current-account and savings credits.
        /// Example: looking up "01" gives the general account-credit text, while the
        /// current-account text is found only under the whole key "01-1".
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Descriptions carry trailing spaces, so callers that compare or display them may need
            // to trim. The collection initializer calls Add for each pair, so a repeated key
            // throws ArgumentException when this method runs, not at compile time.
            var finalidades = new Dictionary<string, string>()
            {
                { "01",         "Crédito em conta                             " },
                { "01-1",       "Créditos em Conta Corrente                 " },
                { "01-2",       "Créditos em Conta Poupança                 " },
                { "02",         "Pagamento de aluguel/condomínio              " },
                { "03",         "Pagamento de duplicatas/títulos              " },
                { "04",         "Pagamento de dividendos                      " },
                { "05",         "Pagamento de mensalidade escolar             " },
                { "06",         "Pagamento de salários                        " },
                { "07",         "Pagamento de fornecedores/honorários         " },
                { "08",         "Operações de câmbio/fundos/bolsa de valores  " },
                { "09",         "Repasse de arrecadação/pagamento de tributos " },
                { "10",         "Transferência internacional real             " },
                { "11",         "DOC para poupança                            " }
            };
            // Built from scratch on every call, so a caller that looks up many return lines pays
            // for a full dictionary each time unless it keeps one instance.
            return finalidades;
        }
        /// <summary>
        /// Returns return-file occurrence codes with their descriptions. The numeric codes "00" to
        /// "03" report the outcome of the credit or debit itself. The lettered codes report
        /// validation results, mostly rejections of header, batch, detail, barcode or title data,
        /// with acceptance messages among the B codes such as "BD", "BE" and "BF".
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The "00" text is padded with tab characters while every other entry is padded with
            // spaces. Trim() strips both, but TrimEnd(' ') or a fixed-width cut would treat that
            // entry differently. As with the purposes table, a duplicate key throws
            // ArgumentException when the method runs.
            var ocorrencias = new Dictionary<string, string>()
            {
                { "00"    ,       "Crédito ou Débito Efetivado\t\t\t\t\t\t\t\t\t\t\t\t"},
                { "01"    ,       "Insuficiência de Fundos - Débito não efetuado                             " },
                { "02"    ,       "Crédito ou Débito Cancelado pelo Pagador/Credor                           " },
                { "03"    ,       "Débito Autorizado pela Agência - Efetuado                                 " },
                { "HA"    ,       "Lote não aceito                                                           " },
                { "HB"    ,       "Inscrição da Empresa Inválida para o Contrato                             " },
                { "HC"    ,       "Convênio com a Empresa Inexistente/Inválido para o Contrato               " },
                { "HD"    ,       "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato    " },
                { "HE"    ,       "Tipo de Serviço Inválido para o Contrato                                  " },
                { "HF"    ,       "Conta Corrente da Empresa com Saldo Insuficiente                          " },
                { "HG"    ,       "Lote de Serviço fora de Sequência                                         " },
                { "HH"    ,       "Lote de serviço inválido                                                  " },
                { "HI"    ,       "Número da remessa inválido                                                " },
                { "HJ"    ,       "Arquivo sem “HEADER”                                                      " },
                { "HK"    ,       "Código remessa/retorno inválido                                           " },
                { "HL"    ,       "Versão de layout inválida                                                 " },
                { "HM"    ,       "Versão do arquivo inválido                                                " },
                { "HV"    ,       "Quantidade de parcela inválida                                            " },
                { "AA"    ,       "Controle inválido                                                         " },
                { "AB"    ,       "Tipo de operação inválido                                                 " },
                { "AC"    ,       "Tipo de serviço inválido                                                  " },
                { "AD"    ,       "Forma de Lançamento inválida                                              " },
                { "AE"    ,       "Tipo/Número de inscrição inválido                                         " },
                { "AF"    ,       "Código de convênio inválido                                               " },
                { "AG"    ,       "Agência/Conta corrente/DV inválido                                        " },
                { "AH"    ,       "Número sequencial do registro no lote inválido                            " },
                { "AI"    ,       "Código de segmento de detalhe inválido                                    " },
                { "AJ"    ,       "Tipo de movimento inválido                                                " },
                { "AK"    ,       "Código da câmara de compensação do banco favorecido/depositário inválido  " },
                { "AL"    ,       "Código do banco favorecido ou depositário inválido                        " },
                { "AM"    ,       "Agência mantenedora da conta corrente do favorecido inválida              " },
                { "AN"    ,       "Conta Corrente / DV do favorecido inválido                                " },
                { "AO"    ,       "Nome do favorecido não informado                                          " },
                { "AP"    ,       "Data de lançamento inválido                                               " },
                { "AQ"    ,       "Tipo/quantidade de moeda inválida                                         " },
                { "AR"    ,       "Valor do lançamento inválido                                              " },
                { "AS"    ,       "Aviso ao favorecido - identificação inválida                              " },
                { "AT"    ,       "Tipo/número de inscrição do favorecido inválido                           " },
                { "AU"    ,       "Logradouro do favorecido não informado                                    " },
                { "AV"    ,       "Número do local do favorecido não informado                               " },
                { "AW"    ,       "Cidade do favorecido não informada                                        " },
                { "AX"    ,       "CEP/complemento do favorecido inválido                                    " },
                { "AY"    ,       "Sigla do Estado do Favorecido Inválido                                    " },
                { "AZ"    ,       "Código/nome do banco depositário inválido                                 " },
                { "BA"    ,       "Código/nome da agência depositária não informado                          " },
                { "BB"    ,       "Seu número inválido                                                       " },
                { "BC"    ,       "Nosso número inválido                                                     " },
                { "BD"    ,       "Inclusão efetuada com sucesso                                             " },
                { "BE"    ,       "Alteração efetuada com sucesso                                            " },
                { "BF"    ,       "Exclusão efetuada com sucesso                                             " },
                { "BG"    ,       "Agência/conta impedida legalmente                                         " },
                { "BL"    ,       "Valor da parcela inválido                                                 " },
                { "BV"    ,       "Tipo boleto não admite juros/multa/desc/abatimento                        " },
                { "BX"    ,       "Data limite para pagamento inválido                                       " },
                { "BY"    ,       "Validação do título indisponível                                          " },
                { "BZ"    ,       "Inclusão efetuada sem validação do título                                 " },
                { "CA"    ,       "Código de barras - código do banco inválido                               " },
                { "CB"    ,       "Código de barras - código da moeda inválida                               " },
                { "CC"    ,       "Código de barras - dígito verificador geral inválido                      " },
                { "CD"    ,       "Código de barras - valor do título inválido                               " },
                { "CE"    ,       "Código de barras - campo livre inválido                                   " },
                { "CF"    ,       "Valor do documento inválido                                               " },
                { "CG"    ,       "Valor do abatimento inválido                                              " },
                { "CH"    ,       "Valor do desconto inválido                                                " },
                { "CI"    ,       "Valor de mora inválido                                                    " },
                { "CJ"    ,       "Valor da multa inválido                                                   " },
                { "CK"    ,       "Valor do IR inválido                                                      " },
                { "CL"    ,       "Valor do ISS inválido                                                     " },
                { "CM"    ,       "Valor do IOF inválido                                                     " },
                { "CN"    ,       "Valor de outras deduções inválido                                         " },
                { "CO"    ,       "Valor de outros acréscimos inválido                                       " },
                { "CP"    ,       "Valor do INSS inválido                                                    " },
                { "CQ"    ,       "Código de barras inválido                                                 " },
                { "DA"    ,       "Beneficiário não cadastrado                                               " },
                { "DB"    ,       "Situação do beneficiário não permite pagamento                            " },
                { "TA"    ,       "Lote não aceito - totais de lote com diferença                            " },
                { "TB"    ,       "Lote sem trailler                                                         " },
                { "TC"    ,       "Lote de Arquivo sem trailler                                              " },
                { "YA"    ,       "Título não encontrado                                                     " },
                { "YB"    ,       "Identificador registro opcional inválido                                  " },
                { "YC"    ,       "Código padrão inválido                                                    " },
                { "YD"    ,       "Código de ocorrência inválido                                             " },
                { "YE"    ,       "Complemento de ocorrência inválido                                        " },
                { "YF"    ,       "Alegação já informada                                                     " },
                { "ZA"    ,       "Agência/conta do favorecido substituída                                   " },
                { "ZE"    ,       "Título bloqueado na base                                                  " },
                { "ZJ"    ,       "Limite de pagamentos parciais excedidos                                   " },
                { "ZK"    ,       "Pagamento Rejeitado - Boleto Já Liquidado                                 " },
                { "ZY"    ,       "Pagamento Rejeitado - Beneficiário Divergente                             " }
            };
            return ocorrencias;
        }

        /// <summary>
        /// Maps each occurrence code to a SituacaoDaOcorrenciaEnum member stored as int, so callers
        /// compare against the enum's underlying values rather than the enum type. Its key set
        /// matches ObterOcorrencias entry for entry, so a code added to that table needs a
        /// situation here as well.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Only "00" and "03" count as settled, and only "BD", "BE" and "BZ" (inclusion or
            // change accepted, "BZ" being inclusion without title validation) count as scheduled.
            // Every other code, including "BF" for a successful deletion, leaves the payment
            // rejected.
            var situacoes = new Dictionary<string, int>()
            {
                { "00", (int)SituacaoDaOcorrenciaEnum.Liquidado },
                { "01", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "02", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "03", (int)SituacaoDaOcorrenciaEnum.Liquidado },
                { "HA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HD", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HE", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HF", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HG", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HH", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HI", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HJ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HK", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HL", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HM", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "HV", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AD", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AE", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AF", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AG", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AH", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AI", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AJ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AK", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AL", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AM", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AN", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AO", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AP", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AQ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AR", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AS", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AT", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AU", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AV", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AW", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AX", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AY", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "AZ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BD", (int)SituacaoDaOcorrenciaEnum.Agendado },
                { "BE", (int)SituacaoDaOcorrenciaEnum.Agendado },
                { "BF", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BG", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BL", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BV", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BX", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BY", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "BZ", (int)SituacaoDaOcorrenciaEnum.Agendado },
                { "CA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CD", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CE", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CF", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CG", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CH", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CI", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CJ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CK", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CL", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CM", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CN", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CO", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CP", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "CQ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "DA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "DB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "TA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "TB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "TC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YB", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YC", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YD", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YE", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "YF", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "ZA", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "ZE", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "ZJ", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "ZK", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
                { "ZY", (int)SituacaoDaOcorrenciaEnum.Rejeitado },
            };
            // A code missing from this table, such as one sent by the bank but not listed, gets no
            // situation: reading it through the indexer throws KeyNotFoundException, while
            // TryGetValue returns false.
            return situacoes;
        }
    }
}
