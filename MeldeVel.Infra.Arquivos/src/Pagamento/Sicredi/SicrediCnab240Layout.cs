/*
 * Describes one bank file layout, CNAB 240 for bank code 748 with Pix support, to code that works
 * through the ILayoutDePagamento and ILayoutBancario interfaces. Identity properties give a layout
 * code, a description, the bank codes and countries it serves, a layout type and a Pix flag. Three
 * methods return lookup tables: payment purpose codes, return occurrence codes with their texts,
 * and the same occurrence codes mapped to a situation number. The class holds no fields, so every
 * property read and method call builds its values afresh and no call order is required. A caller
 * reading a return code can fetch its text from ObterOcorrencias and its status from
 * ObterSituacaoDasOcorrencias with the same key.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi
{
    /// <summary>
    /// The class has no instance fields, so every instance behaves the same and nothing carries
    /// over between calls. Both interfaces are satisfied entirely by the members below, whose
    /// values are constants or tables built inside each call. Changing a value here changes what
    /// every caller of the interfaces sees for this layout, because no member reads configuration
    /// or input.
    /// </summary>
    public class SicrediCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        #region Implementação da Interface ILayout

        /// <summary>
        /// The 748 prefix is the same code listed in CodigosDeBanco, joined to the layout family by
        /// an underscore. If the bank code list changes, this identifier does not follow it, so the
        /// two have to be kept in step by hand.
        /// </summary>
        public string CodigoDoLayout => "748_CNAB240";

        /// <summary>
        /// Descriptive text only; its mention of Pix agrees with PixImplementado returning true
        /// below, so a change to one should be matched in the other.
        /// </summary>
        public string DescricaoDoLayout => "Sicredi CNAB 240 - Com Pix";

        /// <summary>
        /// Expression-bodied, so each read allocates a new list holding the single code 748. A
        /// caller that adds to or clears the returned list changes only its own copy, and the next
        /// read again yields exactly one element. The inner braces are collection-initializer
        /// syntax for a single Add call.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { { "748" } };

        /// <summary>
        /// Same pattern as CodigosDeBanco: every read allocates a fresh one-element list holding
        /// the country code BR, so changes made by a caller are not seen by later reads.
        /// </summary>
        public List<string> Paises => new List<string> { { "BR" } };

        /// <summary>
        /// The layout type is exposed as an int rather than as the enum, by passing
        /// EnumTipoLayoutGenerico.LayoutRemessaERetorno through the To extension. Callers that test
        /// this value must compare it against the integer form of that member, not against the enum
        /// itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Constant flag read through the interface. The occurrence tables below carry the
        /// P-prefixed Pix return codes together with 87 and 89, so they match this flag being true.
        /// </summary>
        public bool PixImplementado => true;

        #endregion

        /// <summary>
        /// Builds a new dictionary on each call, so callers may modify the result without affecting
        /// later calls. Keys are five-digit, zero-padded purpose codes kept as strings so the
        /// leading zeros survive. They run from 00001 to 00011, plus 00101. A lookup with 1 or "1"
        /// matches no key. The whole table is returned without filtering, so the result is never
        /// null or empty.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Descriptions are padded with trailing spaces so they line up to one width, and
            // callers that display or compare the text get the padding unless they trim it. For
            // example, looking up "00004" returns the salary-payment text with its trailing
            // spaces, while "4" finds nothing. A repeated key in this initializer would make its
            // Add throw ArgumentException every time the method runs.
            Dictionary<string, string> listaDeFinalidades = new Dictionary<string, string>()
            {
                { "00001", "Pagamento de Impostos, Tributos e Taxas        " },
                { "00002", "Pagamento à Concessionárias de Serviço Público " },
                { "00003", "Pagamentos de Dividendos                       " },
                { "00004", "Pagamento de Salários                          " },
                { "00005", "Pagamento de Fornecedores                      " },
                { "00006", "Pagamento de Honorários                        " },
                { "00007", "Pagamento de Aluguéis e Taxas de Condomínio    " },
                { "00008", "Pagamento de Duplicatas e Títulos              " },
                { "00009", "Pagamento de Mensalidade Escolar               " },
                { "00010", "Crédito em Conta                               " },
                { "00011", "Pagamento a Corretoras                         " },
                { "00101", "Pensão Alimentícia                             " }
            };

            // The local is returned directly and nothing caches it, so two calls yield two
            // distinct dictionary instances with equal contents.
            return listaDeFinalidades;
        }

        /// <summary>
        /// Maps each two-character return occurrence code to its description. Keys mix letters and
        /// digits, such as 00, AG, H1, PK and 89. The default string comparer is ordinal and
        /// case-sensitive, so "ag" will not find AG, and a code read with surrounding spaces must
        /// be trimmed first. An unknown code gives KeyNotFoundException from the indexer, or false
        /// from TryGetValue, because the table has no fallback entry.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Padding widths differ between groups. Most texts share one width, the entries from
            // ZD to PA are shorter, and those from PB onward are longer, so trim before comparing
            // texts across groups. Lookups by key do not depend on the listing order, so ZI, ZK
            // and ZJ appearing before ZG and ZH makes no difference. Every key here also appears
            // in ObterSituacaoDasOcorrencias. Adding a code to one table but not the other leaves
            // a code with a text but no situation, or the reverse.
            Dictionary<string, string> ocorrencias = new Dictionary<string, string>()
            {
                { "00", "crédito ou débito efetivado                                              " },
                { "01", "insuficiência de fundos - débito não efetuado                            " },
                { "02", "crédito ou débito cancelado pelo pagador/credor                          " },
                { "03", "débito autorizado pela agência - efetuado                                " },
                { "AA", "controle inválido                                                        " },
                { "AB", "tipo de operação inválido                                                " },
                { "AC", "tipo de serviço inválido                                                 " },
                { "AD", "forma de lançamento inválida                                             " },
                { "AE", "tipo/número de inscrição inválido                                        " },
                { "AF", "código de convênio inválido                                              " },
                { "AG", "agência/conta corrente/DV inválido                                       " },
                { "AH", "nº sequencial do registro no lote inválido                               " },
                { "AI", "código de segmento de detalhe inválido                                   " },
                { "AJ", "tipo de movimento inválido                                               " },
                { "AK", "código da câmara de compensação do banco favorecido/depositário inválido " },
                { "AL", "código do banco favorecido ou depositário inválido                       " },
                { "AM", "agência mantenedora da conta corrente do favorecido inválida             " },
                { "AN", "conta corrente/DV do favorecido inválido                                 " },
                { "AO", "nome do favorecido não informado                                         " },
                { "AP", "data lançamento inválido                                                 " },
                { "AQ", "tipo/quantidade da moeda inválido                                        " },
                { "AR", "valor do lançamento inválido                                             " },
                { "AS", "aviso ao favorecido - identificação inválida                             " },
                { "AT", "tipo/número de inscrição do favorecido inválido                          " },
                { "AU", "logradouro do favorecido não informado                                   " },
                { "AV", "nº do local do favorecido não informado                                  " },
                { "AW", "cidade do favorecido não informada                                       " },
                { "AX", "CEP/complemento do favorecido inválido                                   " },
                { "AY", "sigla do estado do favorecido inválida                                   " },
                { "AZ", "código/nome do banco depositário inválido                                " },
                { "BA", "código/nome da agência depositária não informado                         " },
                { "BB", "seu número inválido                                                      " },
                { "BC", "nosso número inválido                                                    " },
                { "BD", "inclusão efetuada com sucesso                                            " },
                { "BE", "alteração efetuada com sucesso                                           " },
                { "BF", "exclusão efetuada com sucesso                                            " },
                { "BG", "agência/conta impedida legalmente                                        " },
                { "BH", "empresa não pagou salário                                                " },
                { "BI", "falecimento do mutuário                                                  " },
                { "BJ", "empresa não enviou remessa do mutuário                                   " },
                { "BK", "empresa não enviou remessa no vencimento                                 " },
                { "BL", "valor da parcela inválida                                                " },
                { "BM", "identificação do contrato inválida                                       " },
                { "BN", "operação de consignação incluída com sucesso                             " },
                { "BO", "operação de consignação alterada com sucesso                             " },
                { "BP", "operação de consignação excluída com sucesso                             " },
                { "BQ", "operação de consignação liquidada com sucesso                            " },
                { "CA", "código de barras - código do banco inválido                              " },
                { "CB", "código de barras - código da moeda inválido                              " },
                { "CC", "código de barras - dígito verificador geral inválido                     " },
                { "CD", "código de barras - valor do título inválido                              " },
                { "CE", "código de barras - campo livre inválido                                  " },
                { "CF", "valor do documento inválido                                              " },
                { "CG", "valor do abatimento inválido                                             " },
                { "CH", "valor do desconto inválido                                               " },
                { "CI", "valor de mora inválido                                                   " },
                { "CJ", "valor da multa inválido                                                  " },
                { "CK", "valor do IR inválido                                                     " },
                { "CL", "valor do ISS inválido                                                    " },
                { "CM", "valor do IOF inválido                                                    " },
                { "CN", "valor de outras deduções inválido                                        " },
                { "CO", "valor de outros acréscimos inválido                                      " },
                { "CP", "valor do INSS inválido                                                   " },
                { "HA", "lote não aceito                                                          " },
                { "HB", "inscrição da empresa inválida para o contrato                            " },
                { "HC", "convênio com a empresa inexistente/inválido para o contrato              " },
                { "HD", "agência/conta corrente da empresa inexistente/inválido para o contrato   " },
                { "HE", "tipo de serviço inválido para o contrato                                 " },
                { "HF", "conta corrente da empresa com saldo insuficiente                         " },
                { "HG", "lote de serviço fora de sequência                                        " },
                { "HH", "lote de serviço inválido                                                 " },
                { "HI", "arquivo não aceito                                                       " },
                { "HJ", "tipo de registro inválido                                                " },
                { "HK", "código remessa / retorno inválido                                        " },
                { "HL", "versão de leiaute inválida                                               " },
                { "HM", "mutuário não identificado                                                " },
                { "HN", "tipo do benefício não permite empréstimo                                 " },
                { "HO", "benefício cessado/suspenso                                               " },
                { "HP", "benefício possui representante legal                                     " },
                { "HQ", "benefício é do tipo PA (pensão alimentícia)                              " },
                { "HR", "quantidade de contratos permitida excedida                               " },
                { "HS", "benefício não pertence ao banco informado                                " },
                { "HT", "início do desconto informado já ultrapassado                             " },
                { "HU", "número da parcela inválida                                               " },
                { "HV", "quantidade de parcela inválida                                           " },
                { "HW", "margem consignável excedida para o mutuário dentro do prazo do contrato  " },
                { "HX", "empréstimo já cadastrado                                                 " },
                { "HY", "empréstimo inexistente                                                   " },
                { "HZ", "empréstimo já encerrado                                                  " },
                { "H1", "arquivo sem trailer                                                      " },
                { "H2", "mutuário sem crédito na competência                                      " },
                { "H3", "não descontado – outros motivos                                          " },
                { "H4", "retorno de crédito não pago                                              " },
                { "H5", "cancelamento de empréstimo retroativo                                    " },
                { "H6", "outros motivos de glosa                                                  " },
                { "H7", "margem consignável excedida para o mutuário acima do prazo do contrato   " },
                { "H8", "mutuário desligado do empregador                                         " },
                { "H9", "mutuário afastado por licença                                            " },
                { "TA", "lote não aceito - totais do lote com diferença                           " },
                { "YA", "título não encontrado                                                    " },
                { "YB", "identificador registro opcional inválido                                 " },
                { "YC", "código padrão inválido                                                   " },
                { "YD", "código de ocorrência inválido                                            " },
                { "YE", "complemento de ocorrência inválido                                       " },
                { "YF", "alegação já informada                                                    " },
                { "ZA", "Agência / Conta do Favorecido Substituída                                " },
                { "ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeir" },
                { "ZC", "Confirmação de Antecipação de Valor ‘ZD’ = Antecipação parcial de valor  " },
                { "ZD", "Antecipação parcial de valor                               " },
                { "ZE", "Título bloqueado na base                                   " },
                { "ZF", "Sistema em contingência - Título valor maior que referência" },
                { "ZI", "Beneficiário divergente                                    " },
                { "ZK", "Boleto já liquidado                                        " },
                { "ZJ", "Limite de pagamento parciais excedido                      " },
                { "ZG", "Sistema em contingência - Título vencido                   " },
                { "ZH", "Sistema em contingência - Título Indexado                  " },
                { "PA", "Pix não efetivado                                          " },
                { "PB", "Transação interrompida devido a erro no PSP do Recebedor                                        " },
                { "PC", "Número da conta transacional encerrada no PSP do Recebedor                                      " },
                { "PD", "Tipo incorreto para a conta transacional especificada                                           " },
                { "PE", "Tipo de transação não é suportado/autorizado na conta transacional especificada                 " },
                { "PF", "CPF/CNPJ do usuário recebedor não é consistente com o titular da conta transacional especificada" },
                { "PG", "CPF/CNPJ do usuário recebedor incorreto                                                         " },
                { "PH", "Ordem rejeitada pelo PSP do Recebedor                                                           " },
                { "PI", "ISPB do PSP do Pagador inválido ou inexistente                                                  " },
                { "PJ", "Chave não cadastrada no DICT                                                                    " },
                { "PK", "QR Code inválido/vencido                                                                        " },
                { "PL", "Forma de iniciação invalida                                                                     " },
                { "PM", "Chave de pagamento invalida                                                                     " },
                { "PN", "Chave de pagamento não informada                                                                " },
                { "89", "Conta transacional bloqueada ou encerrada no PSP                                                " },
                { "87", "Chave de pagamento não informada                                                                " }
            };

            // Returned as built. Each call allocates a new table with well over a hundred entries,
            // so a caller resolving many return lines from one file can keep a single result and
            // look codes up in it, instead of calling this method once per line.
            return ocorrencias;
        }

        /// <summary>
        /// Gives the status a caller records for a return code, stored as the int form of
        /// SituacaoDaOcorrenciaEnum rather than the enum itself. Only 00 and 03 map to Liquidado,
        /// and only BD and BE map to Agendado; every other key maps to Rejeitado. For example, a
        /// return line carrying BD resolves here to the Agendado value and, through
        /// ObterOcorrencias, to the text for a successful inclusion. A line carrying AR resolves to
        /// Rejeitado and the invalid-amount text.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // The key set and listing order match ObterOcorrencias entry for entry, so the two
            // tables can be checked side by side when a code is added or removed. Each value goes
            // through To<int>() while the dictionary is built, so the conversion runs once per
            // entry on every call. Comparing a value with the enum needs the same integer
            // conversion on the other side.
            Dictionary<string, int> ocorrencias = new Dictionary<string, int>()
            {
                { "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "H9", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "PN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "89", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "87", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // Like the other methods, this returns a fresh dictionary on each call. Changing a
            // status here changes how every caller classifies that code, because nothing else in
            // this class overrides or adjusts the mapping.
            return ocorrencias;
        }
    }
}
