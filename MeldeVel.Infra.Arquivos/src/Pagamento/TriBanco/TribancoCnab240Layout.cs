/*
 * Supplies fixed reference data for one bank's 240-column payment layout. It provides identifying
 * strings, the bank and country it applies to, the layout type and Pix flag, and three lookup
 * tables keyed by code. ObterFinalidades maps five-digit purpose codes to padded descriptions.
 * ObterOcorrencias and ObterSituacaoDasOcorrencias both key on the two-character return code: one
 * gives its text and the other its status as an int, so a code read from a return file is looked
 * up in each. The class has no fields, so the members can be called in any order and any number of
 * times.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco
{
    /// <summary>
    /// Layout for bank code "634" in the 240-column format, used both to build payment files and to
    /// read their returns. Every member builds a new list or dictionary on each call, so callers
    /// can change what they get without affecting later calls.
    /// </summary>
    public class TribancoCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// The code joins the bank number to the format name, "634" plus "_CNAB240".
        /// </summary>
        public string CodigoDoLayout => $"634_CNAB240";

        /// <summary>
        /// Free-text name that contains spaces. Checks for which layout is in use should compare
        /// CodigoDoLayout, whose value is a single token, rather than this text.
        /// </summary>
        public string DescricaoDoLayout => $"Tribanco CNAB 240";
        /// <summary>
        /// Holds exactly one bank code, "634", the same number that starts CodigoDoLayout. A bank
        /// code must be compared as this three-character string, so a value such as "0634", or 634
        /// held as a number, will not match the entry in this list.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>  { "634" };
        /// <summary>
        /// Lists only "BR", an uppercase two-letter country code. List.Contains uses case-sensitive
        /// string equality, so a lowercase "br" would not be found.
        /// </summary>
        public List<string> Paises => new List<string>  { "BR" };
        /// <summary>
        /// Marks this layout as handling both outgoing payment files and the returns read back from
        /// the bank.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Pix is reported as not implemented for this layout.
        /// </summary>
        public bool PixImplementado => false;
        /// <summary>
        /// Purpose codes are five-digit strings with their leading zeros kept, and they are not
        /// consecutive, with gaps such as 00011 to 00016 and 00016 to 00100. Dictionary.Add throws
        /// ArgumentException on a repeated key, so each code may appear only once.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Keys use the default string comparer, so a lookup must pass the full five-character
            // text. A purpose number 16 held as an int has to be formatted with five digits,
            // giving "00016", before it matches, and "16" alone finds nothing. The method builds
            // 43 entries, each with its own key.
            var lista = new Dictionary<string, string>();
            // Each description is right-padded with spaces so all of them share the width of the
            // longest one, the entry for "00520". Callers get the padded text and must trim it if
            // they need the bare name.
            lista.Add("00001", "Pagamento de Imposto, Tributos e Taxas                                    ");
            lista.Add("00002", "Pagamentos a concessionárias de serviços Públicos                         ");
            lista.Add("00003", "Pagamentos de Dividendos                                                  ");
            lista.Add("00004", "Pagamentos de Salários                                                    ");
            lista.Add("00005", "Pagamentos de Fornecedores                                                ");
            // "00006" and "00009" share the same description; only their keys differ.
            lista.Add("00006", "Pagamentos de Honorários                                                  ");
            lista.Add("00007", "Pagamentos de Aluguéis e Taxas e Condomínio                               ");
            lista.Add("00008", "Pagamentos de Duplicatas e Títulos                                        ");
            // Because this description repeats the one for "00006", a search from description back
            // to code finds two keys. Code that inverts this dictionary, with the text as key,
            // would hit a duplicate and Add would throw.
            lista.Add("00009", "Pagamentos de Honorários                                                  ");
            lista.Add("00010", "Créditos em Conta                                                         ");
            lista.Add("00011", "Pagamentos a Corretoras                                                   ");
            // Nothing is added for "00012" to "00015", so a caller that receives one of those
            // codes gets no description from this table, the same as for any code not listed here.
            lista.Add("00016", "Créditos em Conta Investimento                                            ");
            // Leading zeros are part of every key, since keys are compared as text: "00100"
            // matches, while "100" or "0100" finds no entry.
            lista.Add("00100", "Depósitos Judiciais                                                       ");
            lista.Add("00101", "Pensões Alimentícias                                                      ");
            // The "002" block holds six codes, "00200" to "00205". It is followed by the single
            // "00300", then by the block that starts at "00500".
            lista.Add("00200", "Transferências Internacional de Reais                                     ");
            lista.Add("00201", "Ajustes Posição Mercado Futuro                                            ");
            lista.Add("00202", "Repasse de Valores do BNDS                                                ");
            lista.Add("00203", "Liquidação de Compromisso com BNDS                                        ");
            // This description and the next one contain an en dash (U+2013), not a hyphen, so a
            // text search that uses "-" at that point will not find them.
            lista.Add("00204", "Compra Venda de Ações – Bolsa de Valores e Mercado de Balção              ");
            lista.Add("00205", "Contrato referenciado em Ações/Índices de Ações – BV/BMF                  ");
            lista.Add("00300", "Restituição Imposto de Renda                                              ");
            // The 21 entries from "00500" to "00520" are consecutive with no missing key, unlike
            // the blocks before them.
            lista.Add("00500", "Restituição Prêmio de Seguros                                             ");
            lista.Add("00501", "Pagamento de Indenização de Sinistro de Seguro                            ");
            lista.Add("00502", "Pagamento de Prêmio de Co - seguro                                        ");
            lista.Add("00503", "Restituição de Prêmio de CO - Seguro                                      ");
            lista.Add("00504", "Pagamentos de Indenização de CO - Seguro                                  ");
            lista.Add("00505", "Pagamentos de Prêmio de Resseguro                                         ");
            lista.Add("00506", "Restituição de Prêmio de Resseguro                                        ");
            lista.Add("00507", "Pagamento de Indenização de sinistro de Resseguro                         ");
            lista.Add("00508", "Restituição de Indenização de Sinistro de Resseguro                       ");
            lista.Add("00509", "Pagamento de Despesas com sinistros                                       ");
            lista.Add("00510", "Pagamento de Inspeções/Vistorias Prévias                                  ");
            lista.Add("00511", "Pagamento de Resgate de Título de Capitalização                           ");
            lista.Add("00512", "Pagamento de Sorteio de Título de Capitalização                           ");
            lista.Add("00513", "Pagamento de Devolução de Mensalidade de Títulos de Capitalização         ");
            lista.Add("00514", "Restituição de Contribuição de Plano Previdência                          ");
            lista.Add("00515", "Pagamento de Beneficio Previdência de Pecúlio                             ");
            lista.Add("00516", "Pagamento de Beneficio Previdenciário de Pensão                           ");
            lista.Add("00517", "Pagamento de Beneficio Previdenciário de Aposentadoria                    ");
            lista.Add("00518", "Pagamento de Resgate Previdenciário                                       ");
            lista.Add("00519", "Pagamento de Comissão de Corretagem                                       ");
            // This is the only description without trailing spaces, and its length is the width
            // every other entry is padded to. A new description longer than this one would mean
            // re-padding all the others to keep a single width.
            lista.Add("00520", "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência");
            // "99999" is the highest key and stands alone, far past "00520". Its description is
            // the general "other" purpose among the listed codes.
            lista.Add("99999", "Outros                                                                    ");
            // Dictionary does not promise an enumeration order, so code that lists purposes in
            // code order should sort by key. Text order equals numeric order here because every
            // key has exactly five digits: "00016" sorts before "00100".
            return lista;
        }

        /// <summary>
        /// Maps each two-character return code to its description. Codes are either two letters or
        /// a digit and a letter, so "H1" to "H9" and "5A" to "5M" are distinct keys from their
        /// all-letter neighbours. Dictionary.Add throws ArgumentException on a repeated key, so a
        /// new code must not already be present.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Unlike the purpose table, descriptions here are not padded and vary widely in
            // length, so any fixed-width output must size each text itself. Keys use the default
            // ordinal, case-sensitive comparer. "za" or "Za" finds nothing, and a code with a
            // stray space, such as "A ", does not match either.
            var lista = new Dictionary<string, string>();
            // The key "00" is kept with its leading zero; a code read as a number would not match
            // it.
            lista.Add("00", "Crédito ou Débito Efetivado \uF0E0 Este código indica que o pagamento foi confirmado");
            // "00" to "03" are the only keys made of two digits. Every later key contains at least
            // one letter, including the "5" block near the end.
            lista.Add("01", "Insuficiência de Fundos - Débito Não Efetuado");
            lista.Add("02", "Crédito ou Débito Cancelado pelo Pagador/Credor");
            lista.Add("03", "Débito Autorizado pela Agência - Efetuado");
            // The "A" codes run through all 26 letters, "AA" to "AZ". Each one reports an invalid
            // or missing field of the record, and every one is rejected in
            // ObterSituacaoDasOcorrencias.
            lista.Add("AA", "Controle Inválido");
            lista.Add("AB", "Tipo de Operação Inválido");
            lista.Add("AC", "Tipo de Serviço Inválido");
            lista.Add("AD", "Forma de Lançamento Inválida");
            lista.Add("AE", "Tipo/Número de Inscrição Inválido");
            lista.Add("AF", "Código de Convênio Inválido");
            lista.Add("AG", "Agência/Conta Corrente/DV Inválido");
            lista.Add("AH", "Nº Sequencial do Registro no Lote Inválido");
            lista.Add("AI", "Código de Segmento de Detalhe Inválido");
            lista.Add("AJ", "Tipo de Movimento Inválido");
            lista.Add("AK", "Código da Câmara de Compensação do Banco Favorecido/ Depositário Inválido");
            lista.Add("AL", "Código do Banco Favorecido ou Depositário Inválido");
            lista.Add("AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida");
            lista.Add("AN", "Conta Corrente / DV do Favorecido Inválido");
            lista.Add("AO", "Nome do Favorecido Não Informado");
            lista.Add("AP", "Data Lançamento Inválido");
            lista.Add("AQ", "Tipo / Quantidade da Moeda Inválido");
            lista.Add("AR", "Valor do Lançamento Inválido");
            lista.Add("AS", "Aviso ao Favorecido -Identificação Inválida");
            lista.Add("AT", "Tipo / Número de Inscrição do Favorecido Inválido");
            lista.Add("AU", "Logradouro do Favorecido Não Informado");
            lista.Add("AV", "Nº do Local do Favorecido Não Informado");
            lista.Add("AW", "Cidade do Favorecido Não Informada");
            lista.Add("AX", "CEP / Complemento do Favorecido Inválido");
            lista.Add("AY", "Sigla do Estado do Favorecido Inválida");
            lista.Add("AZ", "Código / Nome do Banco Depositário Inválido");
            // The "B" block runs from "BA" to "BQ" with no gaps, 17 codes in all. It mixes errors
            // with confirmations: "BD" to "BF" and "BN" to "BQ" read as successful operations.
            lista.Add("BA", "Código / Nome da Agência Depositária Não Informado");
            lista.Add("BB", "Seu Número Inválido");
            lista.Add("BC", "Nosso Número Inválido");
            lista.Add("BD", "Inclusão Efetuada com Sucesso");
            lista.Add("BE", "Alteração Efetuada com Sucesso");
            lista.Add("BF", "Exclusão Efetuada com Sucesso");
            lista.Add("BG", "Agência / Conta Impedida Legalmente");
            lista.Add("BH", "Empresa não pagou salário");
            lista.Add("BI", "Falecimento do mutuário");
            lista.Add("BJ", "Empresa não enviou remessa do mutuário");
            lista.Add("BK", "Empresa não enviou remessa no vencimento");
            lista.Add("BL", "Valor da parcela inválida");
            lista.Add("BM", "Identificação do contrato inválida");
            lista.Add("BN", "Operação de Consignação Incluída com Sucesso");
            lista.Add("BO", "Operação de Consignação Alterada com Sucesso");
            lista.Add("BP", "Operação de Consignação Excluída com Sucesso");
            lista.Add("BQ", "Operação de Consignação Liquidada com Sucesso");
            // "CA" to "CE" concern barcode fields and "CF" to "CP" concern amounts. The block
            // stops at "CP", so "CQ" or any later C code has no entry.
            lista.Add("CA", "Código de Barras -Código do Banco Inválido");
            lista.Add("CB", "Código de Barras -Código da Moeda Inválido");
            lista.Add("CC", "Código de Barras -Dígito Verificador Geral Inválido");
            lista.Add("CD", "Código de Barras -Valor do Título Divergente/ Inválido");
            lista.Add("CE", "Código de Barras -Campo Livre Inválido");
            lista.Add("CF", "Valor do Documento Inválido");
            lista.Add("CG", "Valor do Abatimento Inválido");
            lista.Add("CH", "Valor do Desconto Inválido");
            lista.Add("CI", "Valor de Mora Inválido");
            lista.Add("CJ", "Valor da Multa Inválido");
            lista.Add("CK", "Valor do IR Inválido");
            lista.Add("CL", "Valor do ISS Inválido");
            lista.Add("CM", "Valor do IOF Inválido");
            lista.Add("CN", "Valor de Outras Deduções Inválido");
            lista.Add("CO", "Valor de Outros Acréscimos Inválido");
            lista.Add("CP", "Valor do INSS Inválido");
            // "HA" to "HL" report refusals at batch, file or contract level. "HM" onward concern
            // loan and benefit conditions for a borrower.
            lista.Add("HA", "Lote Não Aceito");
            lista.Add("HB", "Inscrição da Empresa Inválida para o Contrato");
            lista.Add("HC", "Convênio com a Empresa Inexistente/ Inválido para o Contrato");
            lista.Add("HD", "Agência / Conta Corrente da Empresa Inexistente/ Inválido para o Contrato");
            lista.Add("HE", "Tipo de Serviço Inválido para o Contrato");
            lista.Add("HF", "Conta Corrente da Empresa com Saldo Insuficiente");
            lista.Add("HG", "Lote de Serviço Fora de Sequência");
            lista.Add("HH", "Lote de Serviço Inválido");
            lista.Add("HI", "Arquivo não aceito");
            lista.Add("HJ", "Tipo de Registro Inválido");
            lista.Add("HK", "Código Remessa / Retorno Inválido");
            lista.Add("HL", "Versão de layout inválida");
            lista.Add("HM", "Mutuário não identificado");
            lista.Add("HN", "Tipo do benefício não permite empréstimo");
            lista.Add("HO", "Beneficio cessado / suspenso");
            lista.Add("HP", "Beneficio possui representante legal");
            lista.Add("HQ", "Benefício é do tipo PA(Pensão alimentícia)");
            lista.Add("HR", "Quantidade de contratos permitida excedida");
            lista.Add("HS", "Benefício não pertence ao Banco informado");
            lista.Add("HT", "Início do desconto informado já ultrapassado");
            lista.Add("HU", "Número da parcela inválida");
            lista.Add("HV", "Quantidade de parcela inválida");
            lista.Add("HW", "Margem consignável excedida para o mutuário dentro do prazo do contrato");
            lista.Add("HX", "Empréstimo já cadastrado");
            lista.Add("HY", "Empréstimo inexistente");
            lista.Add("HZ", "Empréstimo já encerrado");
            lista.Add("H1", "Arquivo sem trailer");
            lista.Add("H2", "Mutuário sem crédito na competência");
            lista.Add("H3", "Não descontado – outros motivos");
            lista.Add("H4", "Retorno de Crédito não pago");
            // The trailing space belongs to this description and stays in the returned text.
            lista.Add("H5", "Cancelamento de empréstimo retroativo ");
            lista.Add("H6", "Outros Motivos de Glosa");
            lista.Add("H7", "Margem consignável excedida para o mutuário acima do prazo do contrato");
            lista.Add("H8", "Mutuário desligado do empregador");
            lista.Add("H9", "Mutuário afastado por licença");
            // "IA" and "TA" are single codes with no neighbours. No other key starts with "I" or
            // "T", so "IB" or "TB" is absent from both tables.
            lista.Add("IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício");
            lista.Add("TA", "Lote Não Aceito -Totais do Lote com Diferença");
            // The "Y" codes are six entries, "YA" to "YF", and each is mapped to rejected in the
            // status table.
            lista.Add("YA", "Título Não Encontrado");
            lista.Add("YB", "Identificador Registro Opcional Inválido");
            lista.Add("YC", "Código Padrão Inválido");
            lista.Add("YD", "Código de Ocorrência Inválido");
            lista.Add("YE", "Complemento de Ocorrência Inválido");
            lista.Add("YF", "Alegação já Informada");
            // The "Z" codes are split into two runs, "ZA" to "ZD" here and "ZE" to "ZK" after the
            // "5" block. Insertion order has no effect on lookups, so a new Z code can go in
            // either run, as long as its key is not used in either.
            lista.Add("ZA", "Agência / Conta do Favorecido Substituída");
            lista.Add("ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal");
            lista.Add("ZC", "Confirmação de Antecipação de Valor");
            lista.Add("ZD", "Antecipação Parcial de Valor");
            // Descriptions of the "5" codes start in lowercase, unlike the rest. Matching on
            // description text would need a case-insensitive comparison, while the keys match
            // exactly as given.
            lista.Add("5A", "agendado sob lista de debito");
            lista.Add("5B", "pagamento não autoriza sob lista de debito");
            lista.Add("5C", "lista com mais de uma modalidade");
            lista.Add("5D", "lista com mais de uma data de pagamento");
            lista.Add("5E", "número de lista duplicado");
            lista.Add("5F", "lista de debito vencida e não autorizada");
            // After "5F" the next key is "5M", so "5G" to "5L" have no entry. An indexer lookup
            // for one of them throws KeyNotFoundException, and TryGetValue returns false.
            lista.Add("5M", "número de lista de debito invalida");
            lista.Add("ZE", "Título bloqueado na base");
            lista.Add("ZF", "Sistema em contingência – título valor maior que referência");
            lista.Add("ZG", "Sistema em contingência – título vencido");
            lista.Add("ZH", "Sistema em contingência – título indexado");
            lista.Add("ZI", "Beneficiário divergente");
            lista.Add("ZJ", "Limite de pagamentos parciais excedidos");
            lista.Add("ZK", "Boleto já liquidado");

            // The method returns 124 keys, the same set that ObterSituacaoDasOcorrencias builds,
            // so at present every code found here also has a status.
            return lista;
        }

        /// <summary>
        /// Maps each return code to a status stored as an int. Its keys must stay in step with
        /// ObterOcorrencias: a code added to one dictionary and not the other has either a text but
        /// no status, or a status but no text.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Values are ints produced by To<int>() from three members of
            // SituacaoDaOcorrenciaEnum: Liquidado, Agendado and Rejeitado. A caller comparing a
            // value must convert the enum member the same way. Of the 124 keys, 2 map to
            // Liquidado, 3 to Agendado and 119 to Rejeitado.
            var lista = new Dictionary<string, int>();
            // Only "00" and "03" count as paid, and only "BD", "BE" and "5A" count as scheduled. Every
            // other code here, including "BF" and the success messages "BN" to "BQ", is mapped to
            // rejected.
            lista.Add("00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            // Trace for return code "01": ObterOcorrencias gives the insufficient-funds text, and
            // this entry gives Rejeitado as an int. The payment is therefore reported as refused,
            // with that text as the reason.
            lista.Add("01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            // All 26 codes from "AA" to "AZ" get Rejeitado, matching their error texts.
            lista.Add("AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "BD" and "BE" are mapped to scheduled, while "BF", which sits between
            // them in the text table, is mapped to rejected.
            lista.Add("BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            // Trace for "BE": the text table gives "Alteração Efetuada com Sucesso", and this line
            // gives Agendado. An alteration is therefore counted as scheduled, the same status as
            // an inclusion under "BD".
            lista.Add("BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            lista.Add("BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "BN" to "BQ" read as successful payroll-loan operations in ObterOcorrencias, but the
            // status recorded for them here is rejected.
            lista.Add("BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // Every barcode and amount code from "CA" to "CP", 16 in all, maps to Rejeitado.
            lista.Add("CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // All 26 letter codes from "HA" to "HZ" map to Rejeitado, including "HF", the code for
            // an account with insufficient balance.
            lista.Add("HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "H1" to "H9" follow "HZ" and are likewise all Rejeitado. The digit suffix makes each
            // one a separate key, so each needs its own line.
            lista.Add("H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("H9", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "IA" and "TA", the only codes starting with "I" or "T", are both Rejeitado.
            lista.Add("IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // The six "Y" codes, "YA" to "YF", are all Rejeitado.
            lista.Add("YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "ZA", whose text reports a replaced payee account, and "ZB", a name mismatch, are
            // both Rejeitado here.
            lista.Add("ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "ZC" and "ZD" describe a confirmed and a partial advance of value, yet both are
            // mapped to rejected like the other Z codes.
            lista.Add("ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "5A" reads as scheduled under a debit list in its text, and it is mapped to
            // scheduled, unlike the other "5" list codes.
            lista.Add("5A", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            // "5B" to "5F" and "5M" are the six list codes mapped to Rejeitado. "5G" to "5L" are
            // absent here, as they are in ObterOcorrencias.
            lista.Add("5B", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("5C", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("5D", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("5E", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("5F", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("5M", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "ZE" to "ZK", seven codes, are all Rejeitado. This includes "ZK", whose text says
            // the bill was already settled, so such a return is not counted as Liquidado.
            lista.Add("ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            lista.Add("ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());

            // A code outside these 124 keys, such as "5G" or "CQ", has no status. With the
            // indexer, that lookup throws KeyNotFoundException. With TryGetValue it returns false
            // and leaves the out int at 0.
            return lista;
        }
    }

}
