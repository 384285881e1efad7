/*
 * Describes the Citibank CNAB 240 payment layout to the rest of the program through
 * ILayoutDePagamento. It exposes fixed identifiers: the layout code, a description, the bank code,
 * the country, the layout kind and a PIX flag. It also provides three lookup tables.
 * ObterFinalidades maps two-character purpose codes to descriptions. ObterOcorrencias maps
 * occurrence codes to descriptions, and ObterSituacaoDasOcorrencias maps those same codes to an
 * int status taken from SituacaoDaOcorrenciaEnum. Nothing is stored: every property and method
 * builds its value again on each call, so no call order is needed and each caller owns what it
 * gets. The two occurrence tables are linked only by their shared string keys.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240
{
    /// <summary>
    /// The class declares no fields and no constructor, so every instance behaves identically. A
    /// call on one instance cannot change what a later call on it or on another instance returns.
    /// </summary>
    public class CitiBankPag240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// A fixed true, read by callers through the interface; nothing in this class reads it.
        /// DescricaoDoLayout names PIX as well, so the flag and the description tell the same
        /// thing.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// The text before the underscore, "745", is the same as the only entry in CodigosDeBanco.
        /// The rest names the CNAB 240 layout. Being a plain string, it is matched by its exact
        /// characters, including case and the underscore.
        /// </summary>
        public string CodigoDoLayout => "745_CNAB240";

        /// <summary>
        /// A readable label for display. Unlike the values in the lookup tables below, it has no
        /// trailing padding.
        /// </summary>
        public string DescricaoDoLayout => "CitiBank Padrão CNAB 240 com PIX";

        /// <summary>
        /// Because the property is expression-bodied, each read creates a new list. Adding to or
        /// removing from the returned list never changes what the next read returns. It holds
        /// exactly one entry, the three-digit text "745".
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "745" };

        /// <summary>
        /// The value is computed on every read by passing the LayoutRemessaERetorno member through
        /// the To&lt;int&gt; extension imported from MeldeVel.Infra.Tipos.Extensoes, so it is an
        /// int rather than the enum itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Like CodigosDeBanco, this builds a new list on every read. Its single entry is the
        /// two-letter text "BR".
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Keys are two-digit strings with a leading zero. A caller holding the number 1 must
        /// format it as "01" to find "Cobrança"; the text "1" matches nothing. Codes outside the
        /// list, such as "02" or "15", are absent: the indexer throws KeyNotFoundException for
        /// them, while TryGetValue returns false. Every description ends in trailing spaces, so
        /// trim it before display or text comparison.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // A new dictionary is built on every call, with the default string comparer, which is
            // ordinal and case-sensitive. The collection initializer calls Add for each pair, so a
            // repeated key compiles but throws ArgumentException each time this method runs.
            Dictionary<string, string> retorno = new Dictionary<string, string>
            {
                { "01", "Cobrança                                          " },
                { "03", "Bloqueto Eletrônico                               " },
                { "04", "Conciliação Bancária                              " },
                { "05", "Débitos                                           " },
                { "06", "Custódia de Cheques                               " },
                { "07", "Gestão de Caixa                                   " },
                { "08", "Consulta/Informação Margem                        " },
                { "09", "Averbação da Consignação                          " },
                { "10", "Pagamento Dividendos                              " },
                { "11", "Manutenção da Consignação                         " },
                { "12", "Consignação de Parcelas                           " },
                { "13", "Glosa da Consignação (INSS)                       " },
                { "14", "Consulta de Tributos a pagar                      " },
                { "20", "Pagamento Fornecedor                              " },
                { "22", "Pagamento de Concessionárias, Tributos e Impostos " },
                { "25", "Compror                                           " },
                { "26", "Compror Rotativo                                  " },
                { "29", "Alegação do Sacado                                " },
                { "30", "Pagamento Salários                                " },
                { "40", "Vendor                                            " },
                { "41", "Vendor a Termo                                    " },
                { "50", "Pagamento Sinistros Segurados                     " },
                { "60", "Pagamento Despesas Viajante em Trânsito           " },
                { "70", "Pagamento Autorizado                              " },
                { "75", "Pagamento Credenciados                            " },
                { "80", "Pagamento Representantes / Vendedores Autorizados " },
                { "90", "Pagamento Benefícios                              " },
                { "98", "Pagamentos Diversos                               " }
            };

            // The freshly built dictionary is returned as is, with no cache. A caller may add,
            // remove or change entries without affecting any other caller or later calls.
            return retorno;
        }

        /// <summary>
        /// Most keys are two uppercase letters, from AA to ZM. The exceptions are the digit codes
        /// 00 to 03 and the letter-digit codes H1 to H9. Lookup is case-sensitive, so "hf" misses
        /// "HF". Each description is padded with many trailing spaces, and H3, ZF, ZG and ZH
        /// contain an en dash rather than a hyphen, so exact-text matching must use that same
        /// character. For example, "HF" returns "Conta Corrente da Empresa com Saldo Insuficiente"
        /// followed by spaces, and the same key gives Rejeitado in ObterSituacaoDasOcorrencias.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Entries are written in groups by their first character, and H1 to H9 come after HZ.
            // Dictionary lookup does not depend on this order, and its enumeration order is not
            // guaranteed, so callers must not rely on it either. As with ObterFinalidades, a new
            // dictionary with the default ordinal, case-sensitive comparer is built on every call,
            // and a repeated key throws ArgumentException at run time.
            Dictionary<string, string> retorno = new Dictionary<string, string>
            {
                { "00", "Crédito ou Débito efetivado                                                                                              " },
                { "01", "Insuficiência de Fundos - Débito não efetuado                                                                            " },
                { "02", "Descontado                                                                                                               " },
                { "03", "Débito Autorizado pela Agência - Efetuado                                                                                " },
                { "AA", "Controle Inválido                                                                                                        " },
                { "AB", "Tipo de Operação Inválido                                                                                                " },
                { "AC", "Tipo de Serviço Inválido                                                                                                 " },
                { "AD", "Forma de Lançamento Inválida                                                                                             " },
                { "AE", "Tipo/Número de Inscrição Inválido                                                                                        " },
                { "AF", "Código de Convênio Inválido                                                                                              " },
                { "AG", "Agência/Conta Corrente/DV Inválido                                                                                       " },
                { "AH", "Nº Sequencial do Registro no Lote Inválido                                                                               " },
                { "AI", "Código de Segmento de Detalhe Inválido                                                                                   " },
                { "AJ", "Tipo de Movimento Inválido                                                                                               " },
                { "AK", "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido                                                 " },
                { "AL", "Código do Banco Favorecido ou Depositário Inválido                                                                       " },
                { "AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida                                                             " },
                { "AN", "Conta Corrente/DV do Favorecido Invalido                                                                                 " },
                { "AO", "Nome do Favorecido Não Informado                                                                                         " },
                { "AP", "Data do Pagamento Inválida (Data Lançamento Inválido)                                                                    " },
                { "AQ", "Tipo/Quantidade da Moeda Inválido B23                                                                                    " },
                { "AR", "Valor do Lançamento Inválido                                                                                             " },
                { "AS", "Aviso ao Favorecido - Identificação Inválida                                                                             " },
                { "AT", "Tipo/Número de Inscrição do Favorecido Inválido                                                                          " },
                { "AU", "Logradouro do Favorecido Não Informado                                                                                   " },
                { "AV", "Nº do Local do Favorecido Não Informado                                                                                  " },
                { "AW", "Cidade do Favorecido Não Informada                                                                                       " },
                { "AX", "CEP/Complemento do Favorecido Inválido                                                                                   " },
                { "AY", "Sigla do Estado do Favorecido Inválida                                                                                   " },
                { "AZ", "Código/Nome do Banco Depositário Inválido                                                                                " },
                { "BA", "Código/Nome da Agência Depositária Não Informado                                                                         " },
                { "BB", "Seu Número Inválido                                                                                                      " },
                { "BC", "Nosso Número Inválido                                                                                                    " },
                { "BD", "Inclusão Efetuada com Sucesso                                                                                            " },
                { "BE", "Alteração Efetuada com Sucesso                                                                                           " },
                { "BF", "Exclusão Efetuada com Sucesso                                                                                            " },
                { "BG", "Agência/Conta Impedida Legalmente                                                                                        " },
                { "BH", "Empresa não pagou salário                                                                                                " },
                { "BI", "Falecimento do mutuário                                                                                                  " },
                { "BJ", "Empresa não enviou remessa do mutuário                                                                                   " },
                { "BK", "Empresa não enviou remessa no vencimento                                                                                 " },
                { "BL", "Valor da parcela inválida                                                                                                " },
                { "BM", "Identificação do contrato inválida                                                                                       " },
                { "BN", "Operação de Consignação Incluída com Sucesso                                                                             " },
                { "BO", "Operação de Consignação Alterada com Sucesso                                                                             " },
                { "BP", "Operação de Consignação Excluída com Sucesso                                                                             " },
                { "BQ", "Operação de Consignação Liquidada com Sucesso                                                                            " },
                { "BR", "Reativação Efetuada com Sucesso                                                                                          " },
                { "BS", "Suspensão Efetuada com Sucesso                                                                                           " },
                { "CA", "Código de Barras - Código do Banco Inválido                                                                              " },
                { "CB", "Código de Barras - Código da Moeda Inválido                                                                              " },
                { "CC", "Código de Barras - Dígito Verificador Geral Inválido                                                                     " },
                { "CD", "Valor do pagamento divergente                                                                                            " },
                { "CE", "Código de Barras - Campo Livre Inválido                                                                                  " },
                { "CF", "Valor do Documento Inválido                                                                                              " },
                { "CG", "Valor do Abatimento Inválido                                                                                             " },
                { "CH", "Valor do Desconto Inválido                                                                                               " },
                { "CI", "Valor de Mora Inválido                                                                                                   " },
                { "CJ", "Valor da Multa Inválido                                                                                                  " },
                { "CK", "Valor do IR Inválido                                                                                                     " },
                { "CL", "Valor do ISS Inválido                                                                                                    " },
                { "CM", "Valor do IOF Inválido                                                                                                    " },
                { "CN", "Valor de Outras Deduções Inválido                                                                                        " },
                { "CO", "Valor de Outros Acréscimos Inválido                                                                                      " },
                { "CP", "Valor do INSS Inválido                                                                                                   " },
                { "HA", "Lote Não Aceito                                                                                                          " },
                { "HB", "Inscrição da Empresa Inválida para o Contrato                                                                            " },
                { "HC", "Convênio com a Empresa Inexistente/Inválido para o Contrato                                                              " },
                { "HD", "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato                                                   " },
                { "HE", "Tipo de Serviço Inválido para o Contrato                                                                                 " },
                { "HF", "Conta Corrente da Empresa com Saldo Insuficiente                                                                         " },
                { "HG", "Lote de Serviço Fora de Seqüência                                                                                        " },
                { "HH", "Lote de Serviço Inválido                                                                                                 " },
                { "HI", "Arquivo não aceito                                                                                                       " },
                { "HJ", "Tipo de Registro Inválido                                                                                                " },
                { "HK", "Código Remessa / Retorno Inválido                                                                                        " },
                { "HL", "Versão de layout inválida                                                                                                " },
                { "HM", "Mutuário não identificado                                                                                                " },
                { "HN", "Tipo do beneficio não permite empréstimo                                                                                 " },
                { "HO", "Beneficio cessado/suspenso                                                                                               " },
                { "HP", "Beneficio possui representante legal                                                                                     " },
                { "HQ", "Beneficio é do tipo PA (Pensão alimentícia)                                                                              " },
                { "HR", "Quantidade de contratos permitida excedida                                                                               " },
                { "HS", "Beneficio não pertence ao Banco informado                                                                                " },
                { "HT", "Início do desconto informado já ultrapassado                                                                             " },
                { "HU", "Número da parcela inválida                                                                                               " },
                { "HV", "Quantidade de parcela inválida                                                                                           " },
                { "HW", "Margem consignável excedida para o mutuário dentro do prazo do contrato                                                  " },
                { "HX", "Empréstimo já cadastrado                                                                                                 " },
                { "HY", "Empréstimo inexistente                                                                                                   " },
                { "HZ", "Empréstimo já encerrado                                                                                                  " },
                { "H1", "Arquivo sem trailer                                                                                                      " },
                { "H2", "Mutuário sem crédito na competência                                                                                      " },
                { "H3", "Não descontado – outros motivos                                                                                          " },
                { "H4", "Retorno de Crédito não pago                                                                                              " },
                { "H5", "Cancelamento de empréstimo retroativo                                                                                    " },
                { "H6", "Outros Motivos de Glosa                                                                                                  " },
                { "H7", "Margem consignável excedida para o mutuário acima do prazo do contrato                                                   " },
                { "H8", "Mutuário desligado do empregador                                                                                         " },
                { "H9", "Mutuário afastado por licença                                                                                            " },
                { "IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício  " },
                { "IB", "Benefício suspenso/cessado pela APS ou Sisobi                                                                            " },
                { "IC", "Benefício suspenso por dependência de cálculo                                                                            " },
                { "ID", "Benefício suspenso/cessado pela inspetoria/auditoria                                                                     " },
                { "IE", "Benefício bloqueado para empréstimo pelo beneficiário                                                                    " },
                { "IF", "Benefício bloqueado para empréstimo por TBM                                                                              " },
                { "IG", "Benefício está em fase de concessão de PA ou desdobramento                                                               " },
                { "IH", "Benefício cessado por óbito                                                                                              " },
                { "II", "Benefício cessado por fraude                                                                                             " },
                { "IJ", "Benefício cessado por concessão de outro benefício                                                                       " },
                { "IK", "Benefício cessado: estatutário transferido para órgão de origem                                                          " },
                { "IL", "Empréstimo suspenso pela APS                                                                                             " },
                { "IM", "Empréstimo cancelado pelo banco                                                                                          " },
                { "IN", "Crédito transformado em PAB                                                                                              " },
                { "IO", "Término da consignação foi alterado                                                                                      " },
                { "IP", "Fim do empréstimo ocorreu durante período de suspensão ou concessão                                                      " },
                { "IQ", "Empréstimo suspenso pelo banco                                                                                           " },
                { "TA", "Lote Não Aceito - Totais do Lote com Diferença                                                                           " },
                { "YA", "Boleto não encontrado                                                                                                    " },
                { "YB", "Identificador Registro Opcional Inválido                                                                                 " },
                { "YC", "Código Padrão Inválido                                                                                                   " },
                { "YD", "Código de Ocorrência Inválido                                                                                            " },
                { "YE", "Complemento de Ocorrência Inválido                                                                                       " },
                { "YF", "Alegação já Informada                                                                                                    " },
                { "ZA", "Agência / Conta do Favorecido Substituída                                                                                " },
                { "ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal              " },
                { "ZC", "Confirmação de Antecipação de Valor                                                                                      " },
                { "ZD", "Antecipação parcial de valor                                                                                             " },
                { "ZE", "Título bloqueado na base                                                                                                 " },
                { "ZF", "Sistema em contingência – título valor maior que referência                                                              " },
                { "ZG", "Sistema em contingência – título vencido                                                                                 " },
                { "ZH", "Sistema em contingência – título indexado                                                                                " },
                { "ZI", "Beneficiário divergente                                                                                                  " },
                { "ZJ", "Limite de pagamentos parciais excedido                                                                                   " },
                { "ZK", "Boleto já liquidado                                                                                                      " },
                { "ZL", "Valor do pagamento inferior ao permitido.                                                                                " },
                { "ZM", "Boleto não atualizado.                                                                                                   " }
            };

            // The newly built dictionary goes straight to the caller with no cache. Calling this
            // once per record rebuilds the whole table each time, so code that reads many records
            // can call it once and reuse the result.
            return retorno;
        }

        /// <summary>
        /// Values are ints produced by To&lt;int&gt;, not enum members. To test a result, a caller
        /// compares it with the same To&lt;int&gt;() form of the SituacaoDaOcorrenciaEnum member.
        /// Each call builds a new dictionary and runs the conversion once per entry. For a record
        /// carrying "BD", a caller would get the text "Inclusão Efetuada com Sucesso" from
        /// ObterOcorrencias and the int for Agendado from here. The two lookups use two independent
        /// dictionaries.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Each occurrence code maps to the int value of a SituacaoDaOcorrenciaEnum member. 00,
            // 03 and BQ give Liquidado. BD, BE, BN, BO and BR give Agendado. BF and BP give
            // Cancelado. BS gives Nenhuma. Every other code gives Rejeitado. The 137 keys here are
            // the same 137 keys as in ObterOcorrencias, code for code. A code added to or removed
            // from one table must be changed in the other too. If a code is described but has no
            // status here, reading it with the indexer throws KeyNotFoundException, so callers
            // that may meet unknown codes should use TryGetValue. A repeated key compiles without
            // complaint but throws ArgumentException the first time this method runs, because the
            // collection initializer calls Add.
            Dictionary<string, int> retorno = new Dictionary<string, int>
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
                { "BF", SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
                { "BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BN", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BO", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BP", SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
                { "BQ", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "BR", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BS", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() },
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
                { "IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ID", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "II", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "IQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                { "ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // The result is a new dictionary the caller owns. Changing a status value in the
            // returned copy does not alter the mapping that later calls return.
            return retorno;
        }
    }
}
