/*
 * Describes one bank payment file layout to the rest of the program. It provides fixed identity
 * values: the layout code, a description, the single bank code 389, the single country BR, a
 * layout type integer and a flag saying Pix is not implemented. It also provides three lookup
 * tables. ObterFinalidades maps two-digit purpose codes to descriptions, ObterOcorrencias maps
 * two-character occurrence codes to descriptions, and ObterSituacaoDasOcorrencias maps those same
 * occurrence codes to a status integer. A caller holding one code can therefore fetch its text
 * from one table and its status from the other. No state is kept, every member rebuilds its values
 * on each access, and no call order is required.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240
{
    /// <summary>
    /// Implements ILayoutDePagamento with constant data only: there are no fields, constructor
    /// arguments or dependencies, so every instance returns identical values and instances can be
    /// created freely. Changing a key in the tables below changes which codes callers can find for
    /// this bank, so keys must match the two-character codes exactly as they are read.
    /// </summary>
    public class BancoMercantilCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Fixed identifier containing the same 389 that CodigosDeBanco lists. Nothing in the code
        /// ties the two together, so editing one leaves the other unchanged.
        /// </summary>
        public string CodigoDoLayout => "389_CNAB240";

        /// <summary>
        /// Human-readable layout name returned as fixed text. Unlike the table descriptions below,
        /// it carries no trailing space padding.
        /// </summary>
        public string DescricaoDoLayout => "Banco Mercantil CNAB 240";

        /// <summary>
        /// Expression-bodied property, so each read allocates a new list holding only "389". A
        /// caller that adds or removes items changes only its own copy, and the next read again
        /// returns just "389".
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "389" };

        /// <summary>
        /// Same pattern as CodigosDeBanco: a fresh single-item list with the country code "BR" on
        /// every read, so mutations by a caller never persist.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Recomputed on each read by applying the To&lt;int&gt;() extension to
        /// EnumTipoLayoutGenerico.LayoutRemessaERetorno. Callers receive the integer form rather
        /// than the enum type itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Constant false for this layout, whatever instance is used. None of the purpose or
        /// occurrence codes below is specific to Pix.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Builds a new dictionary of payment purpose codes on every call, so a caller may modify
        /// the result without affecting later calls. String keys use the default ordinal,
        /// case-sensitive comparer, so lookups must pass the exact text: "06" finds the salary
        /// entry, while "6" finds nothing and TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Entries are inserted with Add, which throws ArgumentException when a key is added
            // twice. A duplicated code line therefore makes the whole call fail instead of
            // silently overwriting the earlier description.
            var retorno = new Dictionary<string, string>();


            // Descriptions carry trailing spaces as part of the stored value. A caller that
            // compares the text or shows it in a narrow field gets those spaces too unless it
            // trims them.
            retorno.Add("01", "Crédito em Conta                                           ");
            retorno.Add("02", "Pagamento de Aluguel/Condomínio                            ");
            retorno.Add("03", "Pagamento de Duplicata/Títulos                             ");
            retorno.Add("04", "Pagamento de Dividendos                                    ");
            retorno.Add("05", "Pagamento de Mensalidade Escolar                           ");
            retorno.Add("06", "Pagamento de Salários                                      ");
            retorno.Add("07", "Pagamento a Fornecedores                                   ");
            retorno.Add("08", "Operações de Câmbios/Fundos/Bolsa de Valores               ");
            retorno.Add("09", "Repasse de Arrecadação/Pagamento de Tributos               ");
            retorno.Add("10", "Transferência Internacional em Real                        ");
            retorno.Add("11", "DOC para Poupança                                          ");
            retorno.Add("12", "DOC para Depósito Judicial                                 ");
            retorno.Add("13", "Outros                                                     ");
            // Codes jump from 13 to 16 with no 14 or 15 entry, so looking those up finds nothing.
            // The table holds 17 purposes in total: 01 to 13 plus 16 to 19.
            retorno.Add("16", "Pagamento de bolsa auxílio                                 ");
            retorno.Add("17", "Remuneração à cooperado                                    ");
            retorno.Add("18", "Pagamento de honorários                                    ");
            retorno.Add("19", "Pagamento de prebenda (Remuneração a padres e sacerdotes)  ");
            // Returns the dictionary directly. Dictionary makes no ordering guarantee when
            // enumerated, so a caller that needs the codes sorted has to sort the keys itself.
            return retorno;
        }

        /// <summary>
        /// Builds the occurrence code descriptions as a new dictionary per call. It holds 134
        /// codes: 00 to 03 plus the groups AA to AZ, BA to BS, CA to CP, HA to HZ, H1 to H5 with H7
        /// and H8, IA to IR, TA, YA to YF and ZA to ZK. ObterSituacaoDasOcorrencias uses exactly
        /// the same keys, so a code found here always has a status there.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // As in ObterFinalidades, Add throws on a repeated key, so re-adding an existing code
            // makes every call fail. A code added here also needs a matching line in
            // ObterSituacaoDasOcorrencias to keep the two key sets equal.
            var retorno = new Dictionary<string, string>();


            // The numeric codes come first. 00 and 03 are the two treated as Liquidado in
            // ObterSituacaoDasOcorrencias, while 01 and 02 are Rejeitado there.
            retorno.Add("00", "Crédito ou Débito Efetivado                                                   ");
            retorno.Add("01", "Insuficiência de Fundos - Débito Não Efetuado                                 ");
            retorno.Add("02", "Crédito ou Débito Cancelado pelo Pagador/Credor                               ");
            retorno.Add("03", "Débito Autorizado pela Agência - Efetuado                                     ");
            // AA through AZ each describe an invalid or missing field of a record, and every one
            // of them maps to Rejeitado in the status table.
            retorno.Add("AA", "Controle Inválido                                                             ");
            retorno.Add("AB", "Tipo de Operação Inválido                                                     ");
            retorno.Add("AC", "Tipo de Serviço Inválido                                                      ");
            retorno.Add("AD", "Forma de Lançamento Inválida                                                  ");
            retorno.Add("AE", "Tipo/Número de Inscrição Inválido                                             ");
            retorno.Add("AF", "Código de Convênio Inválido                                                   ");
            retorno.Add("AG", "Agência/Conta Corrente/DV Inválido                                            ");
            retorno.Add("AH", "Nº Seqüencial do Registro no Lote Inválido                                    ");
            retorno.Add("AI", "Código de Segmento de Detalhe Inválido                                        ");
            retorno.Add("AJ", "Tipo de Movimento Inválido                                                    ");
            retorno.Add("AK", "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido      ");
            retorno.Add("AL", "Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido  ");
            retorno.Add("AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida                  ");
            retorno.Add("AN", "Conta Corrente/DV/Conta de  Pagamento do Favorecido Inválido                  ");
            retorno.Add("AO", "Nome do Favorecido Não Informado                                              ");
            retorno.Add("AP", "Data Lançamento Inválido                                                      ");
            retorno.Add("AQ", "Tipo/Quantidade da Moeda Inválido                                             ");
            retorno.Add("AR", "Valor do Lançamento Inválido                                                  ");
            retorno.Add("AS", "Aviso ao Favorecido - Identificação Inválida                                  ");
            retorno.Add("AT", "Tipo/Número de Inscrição do Favorecido Inválido                               ");
            retorno.Add("AU", "Logradouro do Favorecido Não Informado                                        ");
            retorno.Add("AV", "Nº do Local do Favorecido Não Informado                                       ");
            retorno.Add("AW", "Cidade do Favorecido Não Informada                                            ");
            retorno.Add("AX", "CEP/Complemento do Favorecido Inválido                                        ");
            retorno.Add("AY", "Sigla do Estado do Favorecido Inválida                                        ");
            retorno.Add("AZ", "Código/Nome do Banco Depositário Inválido                                     ");
            retorno.Add("BA", "Código/Nome da Agência Depositária Não Informado                              ");
            retorno.Add("BB", "Seu Número Inválido                                                           ");
            retorno.Add("BC", "Nosso Número Inválido                                                         ");
            // BD and BE are the only codes mapped to Agendado in the status table. BF, listed
            // right after them, maps to Rejeitado like the rest of the B group.
            retorno.Add("BD", "Inclusão Efetuada com Sucesso                                                 ");
            retorno.Add("BE", "Alteração Efetuada com Sucesso                                                ");
            retorno.Add("BF", "Exclusão Efetuada com Sucesso                                                 ");
            retorno.Add("BG", "Agência/Conta Impedida Legalmente                                             ");
            retorno.Add("BH", "Empresa não pagou salário                                                     ");
            retorno.Add("BI", "Falecimento do mutuário                                                       ");
            retorno.Add("BJ", "Empresa não enviou remessa do mutuário                                        ");
            retorno.Add("BK", "Empresa não enviou remessa no vencimento                                      ");
            retorno.Add("BL", "Valor da parcela inválida                                                     ");
            retorno.Add("BM", "Identificação do contrato inválida                                            ");
            retorno.Add("BN", "Operação de Consignação Incluída com Sucesso                                  ");
            retorno.Add("BO", "Operação de Consignação Alterada com Sucesso                                  ");
            retorno.Add("BP", "Operação de Consignação Excluída com Sucesso                                  ");
            retorno.Add("BQ", "Operação de Consignação Liquidada com Sucesso                                 ");
            retorno.Add("BR", "Reativação Efetuada com Sucesso                                               ");
            retorno.Add("BS", "Suspensão Efetuada com Sucesso                                                ");
            // CA to CE refer to barcode fields and CF to CP refer to amount fields. All sixteen
            // map to Rejeitado.
            retorno.Add("CA", "Código de Barras - Código do Banco Inválido                                   ");
            retorno.Add("CB", "Código de Barras - Código da Moeda Inválido                                   ");
            retorno.Add("CC", "Código de Barras - Dígito Verificador Geral Inválido                          ");
            retorno.Add("CD", "Código de Barras - Valor do Título Inválido                                   ");
            retorno.Add("CE", "Código de Barras -  Campo Livre Inválido                                      ");
            retorno.Add("CF", "Valor do Documento Inválido                                                   ");
            retorno.Add("CG", "Valor do Abatimento Inválido                                                  ");
            retorno.Add("CH", "Valor do Desconto Inválido                                                    ");
            retorno.Add("CI", "Valor de Mora Inválido                                                        ");
            retorno.Add("CJ", "Valor da Multa Inválido                                                       ");
            retorno.Add("CK", "Valor do IR Inválido                                                          ");
            retorno.Add("CL", "Valor do ISS Inválido                                                         ");
            retorno.Add("CM", "Valor do IOF Inválido                                                         ");
            retorno.Add("CN", "Valor de Outras Deduções Inválido                                             ");
            retorno.Add("CO", "Valor de Outros Acréscimos Inválido                                           ");
            retorno.Add("CP", "Valor do INSS Inválido                                                        ");
            // The H group covers batch- and file-level codes from HA to HL and loan-related cases
            // from HM onward. The status table makes every one of them Rejeitado.
            retorno.Add("HA", "Lote Não Aceito                                                               ");
            retorno.Add("HB", "Inscrição da Empresa Inválida para o Contrato                                 ");
            retorno.Add("HC", "Convênio com a Empresa Inexistente/Inválido para o Contrato                   ");
            retorno.Add("HD", "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato        ");
            retorno.Add("HE", "Tipo de Serviço Inválido para o Contrato                                      ");
            retorno.Add("HF", "Conta Corrente da Empresa com Saldo Insuficiente                              ");
            retorno.Add("HG", "Lote de Serviço Fora de Seqüência                                             ");
            retorno.Add("HH", "Lote de Serviço Inválido                                                      ");
            retorno.Add("HI", " Arquivo não aceito                                                           ");
            retorno.Add("HJ", "Tipo de Registro Inválido                                                     ");
            retorno.Add("HK", "Código Remessa / Retorno Inválido                                             ");
            retorno.Add("HL", "Versão de layout inválida                                                     ");
            retorno.Add("HM", "Mutuário não identificado                                                     ");
            retorno.Add("HN", "Tipo do beneficio não permite empréstimo                                      ");
            retorno.Add("HO", "Beneficio cessado/suspenso                                                    ");
            retorno.Add("HP", "Beneficio possui representante legal                                          ");
            retorno.Add("HQ", "Beneficio é do tipo PA (Pensão alimentícia)                                   ");
            retorno.Add("HR", "Quantidade de contratos permitida excedida                                    ");
            retorno.Add("HS", "Beneficio não pertence ao Banco informado                                     ");
            retorno.Add("HT", "Início do desconto informado já ultrapassado                                  ");
            retorno.Add("HU", "Número da parcela inválida                                                    ");
            retorno.Add("HV", "Quantidade de parcela inválida                                                ");
            retorno.Add("HW", "Margem consignável excedida para o mutuário dentro do prazo do contrato       ");
            retorno.Add("HX", "Empréstimo já cadastrado                                                      ");
            retorno.Add("HY", "Empréstimo inexistente                                                        ");
            retorno.Add("HZ", "Empréstimo já encerrado                                                       ");
            // H1 to H8 use a digit as the second character, so lookups must keep the letter
            // uppercase: "h1" does not match under the default comparer.
            retorno.Add("H1", "Arquivo sem trailer                                                           ");
            retorno.Add("H2", "Mutuário sem crédito na competência                                           ");
            retorno.Add("H3", "Não descontado – outros motivos                                               ");
            retorno.Add("H4", "Retorno de Crédito não pago                                                   ");
            // The stored text for H5 also carries the wording for H6, and no separate H6 key
            // exists. A lookup of "H6" therefore finds nothing here or in the status table.
            retorno.Add("H5", "Cancelamento de empréstimo retroativo  `H6` = Outros Motivos de Glosa         ");
            retorno.Add("H7", "Margem consignável excedida para o mutuário acima do prazo do contrato        ");
            // Likewise, H8's text includes the H9 wording and no H9 key exists, so "H9" has no
            // description and no status.
            retorno.Add("H8", "Mutuário desligado do empregador ‘H9’ = Mutuário afastado por licença         ");
            retorno.Add("IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou ");
            retorno.Add("IB", "Benefício suspenso/cessado pela APS ou Sisobi                                 ");
            retorno.Add("IC", "Benefício suspenso por dependência de cálculo                                 ");
            retorno.Add("ID", "Benefício suspenso/cessado pela inspetoria/auditoria                          ");
            retorno.Add("IE", "Benefício bloqueado para empréstimo pelo beneficiário                         ");
            retorno.Add("IF", "Benefício bloqueado para empréstimo por TBM                                   ");
            retorno.Add("IG", "Benefício está em fase de concessão de PA ou desdobramento                    ");
            retorno.Add("IH", "Benefício cessado por óbito                                                   ");
            retorno.Add("II", "Benefício cessado por fraude                                                  ");
            retorno.Add("IJ", "Benefício cessado por concessão de outro benefício                            ");
            retorno.Add("IK", "Benefício cessado: estatutário transferido para órgão de origem               ");
            retorno.Add("IL", "Empréstimo suspenso pela APS                                                  ");
            retorno.Add("IM", "Empréstimo cancelado pelo banco                                               ");
            retorno.Add("IN", "Crédito transformado em PAB                                                   ");
            retorno.Add("IO", "Término da consignação foi alterado                                           ");
            retorno.Add("IP", "Fim do empréstimo ocorreu durante período de suspensão ou concessão           ");
            retorno.Add("IQ", "Empréstimo suspenso pelo banco                                                ");
            retorno.Add("IR", "Não averbação de contrato – quantidade de parcelas/competências informadas    ");
            // TA is the only code starting with T; its text refers to a batch whose totals differ.
            retorno.Add("TA", "Lote Não Aceito - Totais do Lote com Diferença                                ");
            retorno.Add("YA", "Título Não Encontrado                                                         ");
            retorno.Add("YB", "Identificador Registro Opcional Inválido                                      ");
            retorno.Add("YC", "Código Padrão Inválido                                                        ");
            retorno.Add("YD", "Código de Ocorrência Inválido                                                 ");
            retorno.Add("YE", "Complemento de Ocorrência Inválido                                            ");
            retorno.Add("YF", "Alegação já Informada Observação: As ocorrências iniciadas com                ");
            // ZA to ZK close the table, and each of them maps to Rejeitado in
            // ObterSituacaoDasOcorrencias.
            retorno.Add("ZA", "Agência / Conta do Favorecido Substituída                                     ");
            retorno.Add("ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e ú");
            retorno.Add("ZC", "Confirmação de Antecipação de Valor                                           ");
            retorno.Add("ZD", "Antecipação parcial de valor                                                  ");
            retorno.Add("ZE", "Título bloqueado na base                                                      ");
            retorno.Add("ZF", "Sistema em contingência – título valor maior que referência                   ");
            retorno.Add("ZG", "Sistema em contingência – título vencido                                      ");
            retorno.Add("ZH", "Sistema em contingência – título indexado                                     ");
            retorno.Add("ZI", "Beneficiário divergente                                                       ");
            retorno.Add("ZJ", "Limite de pagamentos parciais excedido                                        ");
            retorno.Add("ZK", "Boleto já liquidado                                                           ");
            return retorno;
        }

        /// <summary>
        /// Maps each occurrence code to a status integer produced by To&lt;int&gt;() on a
        /// SituacaoDaOcorrenciaEnum member. Only three statuses appear: Liquidado for 00 and 03,
        /// Agendado for BD and BE, and Rejeitado for the remaining 130 codes. For example, "00"
        /// yields the Liquidado integer, "BD" yields Agendado and "HF" yields Rejeitado. A code
        /// with no entry, such as "H6", makes a direct indexer lookup throw KeyNotFoundException,
        /// while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Values are stored as int, so the enum type itself does not appear in the result.
            // Each number is whatever To<int>() gives for the enum member on that line.
            var retorno = new Dictionary<string, int>();

            // 00 is one of only two Liquidado entries; 03 below is the other.
            retorno.Add("00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            retorno.Add("01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
            // Keys follow the same order as in ObterOcorrencias, so comparing the two methods line
            // by line shows at once whether a code was added to one but not the other.
            retorno.Add("AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // BD and BE are the only Agendado entries. Every letter code from here to the end,
            // apart from these two, is Rejeitado.
            retorno.Add("BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            retorno.Add("BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
            // BF maps to Rejeitado, as do BN through BS further down; none of them shares the
            // Agendado status of BD and BE.
            retorno.Add("BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("BS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // No H6 line sits between H5 and H7, and no H9 follows H8. This matches
            // ObterOcorrencias, so both tables hold the same keys.
            retorno.Add("H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ID", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("II", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("IR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // TA gets the same Rejeitado status as the batch-level H codes above.
            retorno.Add("TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            retorno.Add("ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            // Returns 134 entries with the same keys as ObterOcorrencias. Adding a code to only
            // one of the two methods breaks that pairing, and a caller that indexes this table
            // with a code present only in the description table would then throw
            // KeyNotFoundException.
            return retorno;
        }
    }
}
