/*
 * Describes a CNAB 240 payment-file layout for bank code 070 as fixed identifying values plus
 * three lookup tables. The properties give the layout code, a description, the bank codes, the
 * countries, the layout type and a PIX flag. Each of the three methods builds and returns a new
 * dictionary keyed by two-character string codes. ObterFinalidades maps payment-purpose codes to
 * labels. ObterOcorrencias maps return occurrence codes to descriptions, and
 * ObterSituacaoDasOcorrencias maps exactly the same keys to integer situation values, so a code
 * added to one table must be added to the other. No state is kept between calls, and no call order
 * is required.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    /// <summary>
    /// The class has no fields, and every member rebuilds its value on each access or call.
    /// Instances therefore share nothing mutable, and any instance behaves like any other.
    /// </summary>
    public class BancoBrbCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// The leading "070" matches the single entry returned by CodigosDeBanco, and the suffix
        /// names the CNAB 240 format.
        /// </summary>
        public string CodigoDoLayout => "070_CNAB240";
        /// <summary>
        /// This is a fixed human-readable label. It is plain ASCII without accents, unlike the
        /// occurrence descriptions further down.
        /// </summary>
        public string DescricaoDoLayout => "Banco BRB de Brasilia Padrao CNAB 240";
        /// <summary>
        /// Because the property is expression-bodied, each read allocates a new list. Adding to or
        /// clearing the returned list has no effect on the next read. The code is kept as a string
        /// so that the leading zero of "070" survives.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "070" };
        /// <summary>
        /// Like CodigosDeBanco, each read creates a new one-element list. "BR" is the two-letter
        /// country code for Brazil.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Each read converts the enum member named LayoutRemessaERetorno to an integer through the
        /// To&lt;int&gt; extension from MeldeVel.Infra.Tipos.Extensoes. Callers receive the number,
        /// not the enum.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// This is a constant false, so the layout reports PIX as not implemented no matter how it
        /// is configured.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Each call returns a new dictionary of 11 entries, mapping two-digit purpose codes to
        /// uppercase labels. Nothing is cached, so the caller owns the result and may change it
        /// without affecting later calls.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The dictionary uses the default string comparer, so lookups are case-sensitive and
            // exact. A key must be passed as "05", not "5" or 5.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException when a key repeats. Adding a code that is
            // already present, such as a second "09", would make every call to this method throw
            // instead of overwriting the earlier entry.
            dic.Add("05", "PAGAMENTO DE FORNECEDORES");
            // Code "09" is the only entry here whose label is not prefixed with "PAGAMENTO" or a
            // similar word.
            dic.Add("09", "TED");
            dic.Add("14", "PENSAO ALIMENTICIA");
            dic.Add("23", "PAGAMENTO PRO-LABORE");
            dic.Add("26", "PAGAMENTO RESSARCIMENTO DE VALE TRANSPORTE");
            dic.Add("27", "PAGAMENTO BOLSA ESTAGIÁRIO");
            dic.Add("31", "PAGAMENTO AJUDA DE CUSTO");
            // From this line the codes are no longer ascending: 22 follows 31, and 25 comes last.
            // Lookups do not depend on insertion order. A caller that lists purposes for display
            // should sort by key itself rather than rely on the enumeration order of Dictionary.
            dic.Add("22", "PAGAMENTO ALUGUEL PROPAGANDA");
            dic.Add("28", "PAGAMENTO HONORÁRIOS CIRURGICOS");
            dic.Add("29", "PAGAMENTO HONORÁRIOS MÉDICOS");
            // Code "25" is added last, after "29". Any position works, since a key is found by
            // hash regardless of where it was inserted.
            dic.Add("25", "PAGAMENTO PRESTADOR DE SERVIÇO");
            // The caller receives the only reference to this dictionary.
            return dic;
        }

        /// <summary>
        /// Each call returns a new dictionary of 134 entries, mapping two-character occurrence
        /// codes to Portuguese descriptions. The first four keys are digit pairs; the rest pair a
        /// letter with a letter or a digit. Keys are compared as exact, case-sensitive strings, so
        /// a caller must pass "00" rather than a number and "AA" rather than "aa".
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The key set here matches ObterSituacaoDasOcorrencias entry by entry, in the same
            // order. A code added or removed here has to be added or removed there too, or one
            // lookup will succeed while the other fails.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Each description is padded with trailing spaces to a common width. A caller that
            // displays or compares the text sees those spaces unless it trims. For example,
            // looking up "00" yields "Crédito ou Débito Efetivado" followed by a run of blanks.
            dic.Add("00", "Crédito ou Débito Efetivado                                                   ");
            dic.Add("01", "Insuficiência de Fundos - Débito Não Efetuado                                 ");
            dic.Add("02", "Crédito ou Débito Cancelado pelo Pagador/Credor                               ");
            // "03" and "00" are the two codes that ObterSituacaoDasOcorrencias classifies as
            // Liquidado. "01" and "02" are classified as Rejeitado.
            dic.Add("03", "Débito Autorizado pela Agência - Efetuado                                     ");
            dic.Add("AA", "Controle Inválido                                                             ");
            dic.Add("AB", "Tipo de Operação Inválido                                                     ");
            dic.Add("AC", "Tipo de Serviço Inválido                                                      ");
            dic.Add("AD", "Forma de Lançamento Inválida                                                  ");
            dic.Add("AE", "Tipo/Número de Inscrição Inválido                                             ");
            dic.Add("AF", "Código de Convênio Inválido                                                   ");
            dic.Add("AG", "Agência/Conta Corrente/DV Inválido                                            ");
            dic.Add("AH", "Nº Seqüencial do Registro no Lote Inválido                                    ");
            dic.Add("AI", "Código de Segmento de Detalhe Inválido                                        ");
            dic.Add("AJ", "Tipo de Movimento Inválido                                                    ");
            dic.Add("AK", "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido      ");
            dic.Add("AL", "Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido  ");
            dic.Add("AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida                  ");
            dic.Add("AN", "Conta Corrente/DV/Conta de  Pagamento do Favorecido Inválido                  ");
            dic.Add("AO", "Nome do Favorecido Não Informado                                              ");
            dic.Add("AP", "Data Lançamento Inválido                                                      ");
            dic.Add("AQ", "Tipo/Quantidade da Moeda Inválido                                             ");
            dic.Add("AR", "Valor do Lançamento Inválido                                                  ");
            dic.Add("AS", "Aviso ao Favorecido - Identificação Inválida                                  ");
            dic.Add("AT", "Tipo/Número de Inscrição do Favorecido Inválido                               ");
            dic.Add("AU", "Logradouro do Favorecido Não Informado                                        ");
            dic.Add("AV", "Nº do Local do Favorecido Não Informado                                       ");
            dic.Add("AW", "Cidade do Favorecido Não Informada                                            ");
            dic.Add("AX", "CEP/Complemento do Favorecido Inválido                                        ");
            dic.Add("AY", "Sigla do Estado do Favorecido Inválida                                        ");
            dic.Add("AZ", "Código/Nome do Banco Depositário Inválido                                     ");
            dic.Add("BA", "Código/Nome da Agência Depositária Não Informado                              ");
            dic.Add("BB", "Seu Número Inválido                                                           ");
            dic.Add("BC", "Nosso Número Inválido                                                         ");
            // "BD" and "BE" are the only keys mapped to Agendado in the situation table.
            dic.Add("BD", "Inclusão Efetuada com Sucesso                                                 ");
            dic.Add("BE", "Alteração Efetuada com Sucesso                                                ");
            // "BF" is classified as Rejeitado in the situation table, unlike "BD" and "BE" just
            // above it.
            dic.Add("BF", "Exclusão Efetuada com Sucesso                                                 ");
            dic.Add("BG", "Agência/Conta Impedida Legalmente                                             ");
            dic.Add("BH", "Empresa não pagou salário                                                     ");
            dic.Add("BI", "Falecimento do mutuário                                                       ");
            dic.Add("BJ", "Empresa não enviou remessa do mutuário                                        ");
            dic.Add("BK", "Empresa não enviou remessa no vencimento                                      ");
            dic.Add("BL", "Valor da parcela inválida                                                     ");
            dic.Add("BM", "Identificação do contrato inválida                                            ");
            // "BN" through "BS" concern consignment operations and reactivation or suspension. All
            // six map to Rejeitado in the situation table.
            dic.Add("BN", "Operação de Consignação Incluída com Sucesso                                  ");
            dic.Add("BO", "Operação de Consignação Alterada com Sucesso                                  ");
            dic.Add("BP", "Operação de Consignação Excluída com Sucesso                                  ");
            dic.Add("BQ", "Operação de Consignação Liquidada com Sucesso                                 ");
            dic.Add("BR", "Reativação Efetuada com Sucesso                                               ");
            dic.Add("BS", "Suspensão Efetuada com Sucesso                                                ");
            // The C group up to "CE" concerns barcode fields; "CF" to "CP" concern individual
            // amounts such as document value, discounts and taxes.
            dic.Add("CA", "Código de Barras - Código do Banco Inválido                                   ");
            dic.Add("CB", "Código de Barras - Código da Moeda Inválido                                   ");
            dic.Add("CC", "Código de Barras - Dígito Verificador Geral Inválido                          ");
            dic.Add("CD", "Código de Barras - Valor do Título Inválido                                   ");
            dic.Add("CE", "Código de Barras -  Campo Livre Inválido                                      ");
            dic.Add("CF", "Valor do Documento Inválido                                                   ");
            dic.Add("CG", "Valor do Abatimento Inválido                                                  ");
            dic.Add("CH", "Valor do Desconto Inválido                                                    ");
            dic.Add("CI", "Valor de Mora Inválido                                                        ");
            dic.Add("CJ", "Valor da Multa Inválido                                                       ");
            dic.Add("CK", "Valor do IR Inválido                                                          ");
            dic.Add("CL", "Valor do ISS Inválido                                                         ");
            dic.Add("CM", "Valor do IOF Inválido                                                         ");
            dic.Add("CN", "Valor de Outras Deduções Inválido                                             ");
            dic.Add("CO", "Valor de Outros Acréscimos Inválido                                           ");
            dic.Add("CP", "Valor do INSS Inválido                                                        ");
            // The H group starting here mixes batch and file rejections ("HA" to "HL") with
            // borrower, benefit and loan conditions from "HM" onward.
            dic.Add("HA", "Lote Não Aceito                                                               ");
            dic.Add("HB", "Inscrição da Empresa Inválida para o Contrato                                 ");
            dic.Add("HC", "Convênio com a Empresa Inexistente/Inválido para o Contrato                   ");
            dic.Add("HD", "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato        ");
            dic.Add("HE", "Tipo de Serviço Inválido para o Contrato                                      ");
            dic.Add("HF", "Conta Corrente da Empresa com Saldo Insuficiente                              ");
            dic.Add("HG", "Lote de Serviço Fora de Seqüência                                             ");
            dic.Add("HH", "Lote de Serviço Inválido                                                      ");
            // The "HI" text begins with a space. Trimming only the end of the description still
            // leaves a leading blank.
            dic.Add("HI", " Arquivo não aceito                                                           ");
            dic.Add("HJ", "Tipo de Registro Inválido                                                     ");
            dic.Add("HK", "Código Remessa / Retorno Inválido                                             ");
            dic.Add("HL", "Versão de layout inválida                                                     ");
            dic.Add("HM", "Mutuário não identificado                                                     ");
            dic.Add("HN", "Tipo do beneficio não permite empréstimo                                      ");
            dic.Add("HO", "Beneficio cessado/suspenso                                                    ");
            dic.Add("HP", "Beneficio possui representante legal                                          ");
            dic.Add("HQ", "Beneficio é do tipo PA (Pensão alimentícia)                                   ");
            dic.Add("HR", "Quantidade de contratos permitida excedida                                    ");
            dic.Add("HS", "Beneficio não pertence ao Banco informado                                     ");
            dic.Add("HT", "Início do desconto informado já ultrapassado                                  ");
            dic.Add("HU", "Número da parcela inválida                                                    ");
            dic.Add("HV", "Quantidade de parcela inválida                                                ");
            dic.Add("HW", "Margem consignável excedida para o mutuário dentro do prazo do contrato       ");
            dic.Add("HX", "Empréstimo já cadastrado                                                      ");
            dic.Add("HY", "Empréstimo inexistente                                                        ");
            dic.Add("HZ", "Empréstimo já encerrado                                                       ");
            // "H1" to "H8" pair a letter with a digit. They are ordinary string keys, independent
            // of the "HA" to "HZ" entries above.
            dic.Add("H1", "Arquivo sem trailer                                                           ");
            dic.Add("H2", "Mutuário sem crédito na competência                                           ");
            dic.Add("H3", "Não descontado – outros motivos                                               ");
            dic.Add("H4", "Retorno de Crédito não pago                                                   ");
            // The "H5" text carries the "H6" description inside it, and the "H8" text two lines
            // below carries "H9". Neither "H6" nor "H9" is a key of its own, so the indexer throws
            // KeyNotFoundException for them and TryGetValue returns false.
            dic.Add("H5", "Cancelamento de empréstimo retroativo  `H6` = Outros Motivos de Glosa         ");
            dic.Add("H7", "Margem consignável excedida para o mutuário acima do prazo do contrato        ");
            dic.Add("H8", "Mutuário desligado do empregador ‘H9’ = Mutuário afastado por licença         ");
            dic.Add("IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou ");
            dic.Add("IB", "Benefício suspenso/cessado pela APS ou Sisobi                                 ");
            dic.Add("IC", "Benefício suspenso por dependência de cálculo                                 ");
            dic.Add("ID", "Benefício suspenso/cessado pela inspetoria/auditoria                          ");
            dic.Add("IE", "Benefício bloqueado para empréstimo pelo beneficiário                         ");
            dic.Add("IF", "Benefício bloqueado para empréstimo por TBM                                   ");
            dic.Add("IG", "Benefício está em fase de concessão de PA ou desdobramento                    ");
            dic.Add("IH", "Benefício cessado por óbito                                                   ");
            dic.Add("II", "Benefício cessado por fraude                                                  ");
            dic.Add("IJ", "Benefício cessado por concessão de outro benefício                            ");
            dic.Add("IK", "Benefício cessado: estatutário transferido para órgão de origem               ");
            dic.Add("IL", "Empréstimo suspenso pela APS                                                  ");
            dic.Add("IM", "Empréstimo cancelado pelo banco                                               ");
            dic.Add("IN", "Crédito transformado em PAB                                                   ");
            dic.Add("IO", "Término da consignação foi alterado                                           ");
            dic.Add("IP", "Fim do empréstimo ocorreu durante período de suspensão ou concessão           ");
            dic.Add("IQ", "Empréstimo suspenso pelo banco                                                ");
            dic.Add("IR", "Não averbação de contrato – quantidade de parcelas/competências informadas    ");
            // "TA" is the only key starting with T. It maps to Rejeitado.
            dic.Add("TA", "Lote Não Aceito - Totais do Lote com Diferença                                ");
            // The Y group concerns titles and optional registers; "YA" to "YF" are all rejections
            // in the situation table.
            dic.Add("YA", "Título Não Encontrado                                                         ");
            dic.Add("YB", "Identificador Registro Opcional Inválido                                      ");
            dic.Add("YC", "Código Padrão Inválido                                                        ");
            dic.Add("YD", "Código de Ocorrência Inválido                                                 ");
            dic.Add("YE", "Complemento de Ocorrência Inválido                                            ");
            dic.Add("YF", "Alegação já Informada Observação: As ocorrências iniciadas com                ");
            // The Z group reports substitutions, advances, contingency states and boleto
            // conditions. Every entry maps to Rejeitado, including "ZC".
            dic.Add("ZA", "Agência / Conta do Favorecido Substituída                                     ");
            dic.Add("ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e ú");
            dic.Add("ZC", "Confirmação de Antecipação de Valor                                           ");
            dic.Add("ZD", "Antecipação parcial de valor                                                  ");
            dic.Add("ZE", "Título bloqueado na base                                                      ");
            dic.Add("ZF", "Sistema em contingência – título valor maior que referência                   ");
            dic.Add("ZG", "Sistema em contingência – título vencido                                      ");
            dic.Add("ZH", "Sistema em contingência – título indexado                                     ");
            dic.Add("ZI", "Beneficiário divergente                                                       ");
            dic.Add("ZJ", "Limite de pagamentos parciais excedido                                        ");
            // "ZK" is the last entry. It is also the last key in ObterSituacaoDasOcorrencias, so
            // the two tables end on the same code.
            dic.Add("ZK", "Boleto já liquidado                                                           ");
            // The dictionary is new on each call, so the caller may add or remove codes without
            // affecting other callers.
            return dic;
        }

        /// <summary>
        /// Each call returns a new dictionary mapping the same 134 occurrence codes as
        /// ObterOcorrencias to an integer situation. Only three situations appear: Liquidado for
        /// "00" and "03", Agendado for "BD" and "BE", and Rejeitado for each of the other 130
        /// codes. A code absent from this table cannot be classified here, which is why both tables
        /// must change together.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Values are stored as int rather than as the enum. Each one is converted through
            // To<int>, so a caller comparing a result with SituacaoDaOcorrenciaEnum has to convert
            // the enum in the same way.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // Example: a return carrying "00" yields the integer for Liquidado, while "01",
            // insufficient funds, yields the integer for Rejeitado on the next line.
            dic.Add("00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            dic.Add("01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "03", a debit authorized by the branch, is the second and last code classified as
            // Liquidado.
            dic.Add("03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            // Every A-group code from "AA" through "AZ" maps to Rejeitado without exception.
            dic.Add("AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "BD" and "BE" are the only Agendado entries in the table. Every other letter code
            // maps to Rejeitado.
            dic.Add("BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            dic.Add("BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            // "BF" maps to Rejeitado, as do "BG" through "BS" below it.
            dic.Add("BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("BS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // Every C-group code from "CA" through "CP" maps to Rejeitado.
            dic.Add("CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // From "HA" to the end of the table, every entry maps to Rejeitado. This covers the H,
            // I, T, Y and Z groups alike.
            dic.Add("HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // There is no "H6" entry between "H5" and "H7", which matches ObterOcorrencias, where
            // "H6" is not a key either.
            dic.Add("H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // Likewise, no "H9" entry comes before "IA", keeping the key sets of the two tables
            // identical.
            dic.Add("IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ID", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("II", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("IR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "TA", the batch-totals mismatch, is classified as Rejeitado like the other
            // batch-level codes.
            dic.Add("TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "ZC" is classified as Rejeitado along with the rest of the Z group.
            dic.Add("ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            dic.Add("ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // "ZK" closes the table. The order of keys follows ObterOcorrencias exactly, so the
            // two methods can be compared line by line when a code is added or reclassified.
            dic.Add("ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // As with the other tables, the caller receives a dictionary that no other call
            // shares.
            return dic;
        }

    }
}
