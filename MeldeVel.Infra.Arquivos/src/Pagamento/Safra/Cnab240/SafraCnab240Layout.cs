/*
 * Declares one payment file layout, identified by bank code "422" and the CNAB 240 format, as a
 * set of fixed values and lookup tables. The properties give the layout code, its description, the
 * bank codes and countries it covers, its layout type as an integer, and a Pix flag. Three methods
 * return code tables: purpose codes with descriptions, return occurrence codes with descriptions,
 * and the same occurrence codes mapped to an integer situation. The class holds no fields. Every
 * member builds its value on each access, so calls need no particular order and callers may change
 * what they receive without affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240
{
    /// <summary>
    /// Carries no state and has no constructor logic. It can be created freely and each instance
    /// behaves the same, because every member is an expression-bodied property or a method that
    /// builds a new value when called.
    /// </summary>
    public class SafraCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Combines the bank code "422" with the format name. Anything that looks up a layout by
        /// this string must use it exactly, since it is compared as a plain string.
        /// </summary>
        public string CodigoDoLayout => "422_CNAB240";
        /// <summary>
        /// The trailing space is part of the returned value. An exact string comparison against
        /// this description without that space will not match, so trim on the caller side if
        /// needed.
        /// </summary>
        public string DescricaoDoLayout => "Safra Padrao Febraban CNAB 240 ";
        /// <summary>
        /// Lists one code, "422", the same number that prefixes CodigoDoLayout. The `=&gt;` body
        /// allocates a new list on every read, so adding a code through the returned list has no
        /// effect on the next call. Changing the bank code means editing both this list and
        /// CodigoDoLayout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "422" };
        /// <summary>
        /// Like CodigosDeBanco, this returns a new single-item list on every access, so changes a
        /// caller makes to it are discarded.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Exposes the generic layout type as an int rather than the enum, converted through the
        /// To&lt;int&gt; extension on each read. Here the value is LayoutRemessaERetorno, so this
        /// one layout serves both outgoing remittance and incoming return files.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// A constant false. This layout reports no Pix support, so any Pix handling that checks
        /// this flag is turned off for it.
        /// </summary>
        public bool PixImplementado => false;
        /// <summary>
        /// Returns the payment purpose table, keyed by two-digit strings from "01" to "13". Keys
        /// keep their leading zero, so a lookup with "1" instead of "01" finds nothing. The indexer
        /// throws KeyNotFoundException for an absent key, while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Every description is padded with trailing spaces out to a shared column. Code that
            // shows or compares these texts receives the padding as well. The collection
            // initializer calls Add for each pair, so a repeated key would throw ArgumentException
            // each time the method runs, not when the code is compiled.
            var finalidades = new Dictionary<string, string>
            {
                { "01", "Crédito em Conta                                  " },
                { "02", "Pagamento de Aluguel / Condomínio                 " },
                { "03", "Pagamento de Duplicata / Títulos                  " },
                { "04", "Pagamento de Dividendos                           " },
                { "05", "Pagamento de Mensalidade Escolar                  " },
                { "06", "Pagamento de Salários                             " },
                { "07", "Pagamento de Fornecedores / Honorários            " },
                { "08", "Operações de Câmbios / Fundos / Bolsa de Valores  " },
                { "09", "Repasse de Arrecadação / Pagamento de Tributos    " },
                { "10", "Transferência Internacional em Real               " },
                { "11", "DOC para Poupança                                 " },
                { "12", "DOC para Depósito Judicial                        " },
                { "13", "Outros                                            " },
            };

            // Returns a dictionary built during this call. Every call allocates and fills a fresh
            // copy, so a caller that edits it cannot change what later callers see.
            return finalidades;
        }

        /// <summary>
        /// Returns descriptions for return file occurrence codes. Every key is two characters,
        /// either two digits ("00" to "03") or a letter followed by a letter or a digit. The "H"
        /// group contains both "HA" to "HZ" and "H1" to "H9". Lookups are case sensitive and exact,
        /// so "aa" or " AA" will not match "AA".
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {

            // The key set here is the same as in ObterSituacaoDasOcorrencias; a check entry by
            // entry shows that each group lines up: "00"–"03", "AA"–"AZ", "BA"–"BS", "CA"–"CP",
            // "HA"–"HZ", "H1"–"H9", "IA"–"IR", "TA", "YA"–"YF" and "ZA"–"ZK". When you add or
            // remove a code here, do the same there. Otherwise a code that has a description would
            // have no situation, or the reverse. Since Add throws on a duplicate key, a repeated
            // code fails every call of this method.
            var ocorrencias = new Dictionary<string, string>
            {
                {"00", "Crédito ou Débito Efetivado"},
                {"01", "Insuficiência de Fundos - Débito Não Efetuado"},
                {"02", "Crédito ou Débito Cancelado pelo Pagador / Credor"},
                {"03", "Débito Autorizado pela Agência - Efetuado"},
                {"AA", "Controle Inválido"},
                {"AB", "Tipo de Operação Inválido"},
                {"AC", "Tipo de Serviço Inválido"},
                {"AD", "Forma de Lançamento Inválida"},
                {"AE", "Tipo / Número de Inscrição Inválido"},
                {"AF", "Código de Convênio Inválido"},
                {"AG", "Agência / Conta Corrente / DV Inválido"},
                {"AH", "Nº Seqüencial do Registro no Lote Inválido"},
                {"AI", "Código de Segmento de Detalhe Inválido"},
                {"AJ", "Tipo de Movimento Inválido"},
                {"AK", "Código da Câmara de Compensação do Banco Favorecido/ Depositário Inválido"},
                {"AL", "Código do Banco Favorecido ou Depositário Inválido"},
                {"AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida"},
                {"AN", "Conta Corrente / DV do Favorecido Inválido"},
                {"AO", "Nome do Favorecido Não Informado"},
                {"AP", "Data Lançamento Inválido"},
                {"AQ", "Tipo / Quantidade da Moeda Inválido"},
                {"AR", "Valor do Lançamento Inválido"},
                {"AS", "Aviso ao Favorecido -Identificação Inválida"},
                {"AT", "Tipo / Número de Inscrição do Favorecido Inválido"},
                {"AU", "Logradouro do Favorecido Não Informado"},
                {"AV", "Nº do Local do Favorecido Não Informado"},
                {"AW", "Cidade do Favorecido Não Informada"},
                {"AX", "CEP / Complemento do Favorecido Inválido"},
                {"AY", "Sigla do Estado do Favorecido Inválida"},
                {"AZ", "Código / Nome do Banco Depositário Inválido"},
                {"BA", "Código / Nome da Agência Depositária Não Informado"},
                {"BB", "Seu Número Inválido"},
                {"BC", "Nosso Número Inválido"},
                {"BD", "Inclusão Efetuada com Sucesso"},
                {"BE", "Alteração Efetuada com Sucesso"},
                {"BF", "Exclusão Efetuada com Sucesso"},
                {"BG", "Agência / Conta Impedida Legalmente"},
                {"BH", "Empresa não pagou salário"},
                {"BI", "Falecimento do mutuário"},
                {"BJ", "Empresa não enviou remessa do mutuário"},
                {"BK", "Empresa não enviou remessa no vencimento"},
                {"BL", "Valor da parcela inválida"},
                {"BM", "Identificação do contrato inválida"},
                {"BN", "Operação de Consignação Incluída com Sucesso"},
                {"BO", "Operação de Consignação Alterada com Sucesso"},
                {"BP", "Operação de Consignação Excluída com Sucesso"},
                {"BQ", "Operação de Consignação Liquidada com Sucesso"},
                {"BR", "Reativação Efetuada com Sucesso"},
                {"BS", "Suspensão Efetuada com Sucesso"},
                {"CA", "Código de Barras -Código do Banco Inválido"},
                {"CB", "Código de Barras -Código da Moeda Inválido"},
                {"CC", "Código de Barras -Dígito Verificador Geral Inválido"},
                {"CD", "Código de Barras -Valor do Título Inválido"},
                {"CE", "Código de Barras -Campo Livre Inválido"},
                {"CF", "Valor do Documento Inválido"},
                {"CG", "Valor do Abatimento Inválido"},
                {"CH", "Valor do Desconto Inválido"},
                {"CI", "Valor de Mora Inválido"},
                {"CJ", "Valor da Multa Inválido"},
                {"CK", "Valor do IR Inválido"},
                {"CL", "Valor do ISS Inválido"},
                {"CM", "Valor do IOF Inválido"},
                {"CN", "Valor de Outras Deduções Inválido"},
                {"CO", "Valor de Outros Acréscimos Inválido"},
                {"CP", "Valor do INSS Inválido"},
                {"HA", "Lote Não Aceito"},
                {"HB", "Inscrição da Empresa Inválida para o Contrato"},
                {"HC", "Convênio com a Empresa Inexistente/ Inválido para o Contrato"},
                {"HD", "Agência / Conta Corrente da Empresa Inexistente/ Inválido para o Contrato"},
                {"HE", "Tipo de Serviço Inválido para o Contrato"},
                {"HF", "Conta Corrente da Empresa com Saldo Insuficiente"},
                {"HG", "Lote de Serviço Fora de Seqüência"},
                {"HH", "Lote de Serviço Inválido"},
                {"HI", "Arquivo não aceito"},
                {"HJ", "Tipo de Registro Inválido"},
                {"HK", "Código Remessa / Retorno Inválido"},
                {"HL", "Versão de layout inválida"},
                {"HM", "Mutuário não identificado"},
                {"HN", "Tipo do beneficio não permite empréstimo"},
                {"HO", "Beneficio cessado / suspenso"},
                {"HP", "Beneficio possui representante legal"},
                {"HQ", "Beneficio é do tipo PA(Pensão alimentícia)"},
                {"HR", "Quantidade de contratos permitida excedida"},
                {"HS", "Beneficio não pertence ao Banco informado"},
                {"HT", "Início do desconto informado já ultrapassado"},
                {"HU", "Número da parcela inválida"},
                {"HV", "Quantidade de parcela inválida"},
                {"HW", "Margem consignável excedida para o mutuário dentro do prazo do contrato"},
                {"HX", "Empréstimo já cadastrado"},
                {"HY", "Empréstimo inexistente"},
                {"HZ", "Empréstimo já encerrado"},
                {"H1", "Arquivo sem trailer"},
                {"H2", "Mutuário sem crédito na competência"},
                {"H3", "Não descontado – outros motivos"},
                {"H4", "Retorno de Crédito não pago"},
                {"H5", "Cancelamento de empréstimo retroativo"},
                {"H6", "Outros Motivos de Glosa"},
                {"H7", "Margem consignável excedida para o mutuário acima do prazo do contrato"},
                {"H8", "Mutuário desligado do empregador"},
                {"H9", "Mutuário afastado por licença"},
                {"IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício"},
                {"IB", "Benefício suspenso / cessado pela APS ou Sisobi"},
                {"IC", "Benefício suspenso por dependência de cálculo"},
                {"ID", "Benefício suspenso / cessado pela inspetoria/ auditoria"},
                {"IE", "Benefício bloqueado para empréstimo pelo beneficiário"},
                {"IF", "Benefício bloqueado para empréstimo por TBM"},
                {"IG", "Benefício está em fase de concessão de PA ou desdobramento"},
                {"IH", "Benefício cessado por óbito"},
                {"II", "Benefício cessado por fraude"},
                {"IJ", "Benefício cessado por concessão de outro benefício"},
                {"IK", "Benefício cessado: estatutário transferido para órgão de origem"},
                {"IL", "Empréstimo suspenso pela APS"},
                {"IM", "Empréstimo cancelado pelo banco"},
                {"IN", "Crédito transformado em PAB"},
                {"IO", "Término da consignação foi alterado"},
                {"IP", "Fim do empréstimo ocorreu durante período de suspensão ou concessão"},
                {"IQ", "Empréstimo suspenso pelo banco"},
                {"IR", "Não averbação de contrato – quantidade de parcelas / competências informadas ultrapassou a data limite da extinção de cota do dependente titular de benefícios"},
                {"TA", "Lote Não Aceito -Totais do Lote com Diferença"},
                {"YA", "Título Não Encontrado"},
                {"YB", "Identificador Registro Opcional Inválido"},
                {"YC", "Código Padrão Inválido"},
                {"YD", "Código de Ocorrência Inválido"},
                {"YE", "Complemento de Ocorrência Inválido"},
                {"YF", "Alegação já Informada"},
                {"ZA", "Agência / Conta do Favorecido Substituída"},
                {"ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal"},
                {"ZC", "Confirmação de Antecipação de Valor"},
                {"ZD", "Antecipação parcial de valor"},
                {"ZE", "Título bloqueado na base"},
                {"ZF", "Sistema em contingência – título valor maior que referência"},
                {"ZG", "Sistema em contingência – título vencido"},
                {"ZH", "Sistema em contingência – título indexado"},
                {"ZI", "Beneficiário divergente"},
                {"ZJ", "Limite de pagamentos parciais excedido"},
                {"ZK", "Boleto já liquidado"}
            };

            // As with the other tables, this dictionary is new for each call. Callers that look
            // codes up often can keep one copy instead of rebuilding about one hundred fifty
            // entries on every call.
            return ocorrencias;
        }
        /// <summary>
        /// Turns each occurrence code into an integer situation, using the To&lt;int&gt; conversion
        /// of SituacaoDaOcorrenciaEnum values. Callers get ints, not the enum, so a comparison must
        /// convert the enum member the same way. Worked example: "00" gives the Liquidado value,
        /// "BD" gives the Agendado value, and "AG" gives the Rejeitado value.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {

            // Only four codes map to anything other than Rejeitado. "00" and "03" map to
            // Liquidado, and "BD" and "BE" map to Agendado. Every other key, including "01", "02"
            // and "BF", maps to Rejeitado. A code missing from this table raises
            // KeyNotFoundException through the indexer, or returns false through TryGetValue. It
            // is never treated as Rejeitado by default, so new codes have to be added here
            // explicitly.
            var mapeamentoSituacoes = new Dictionary<string, int> {
                {"00",SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                {"01",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"02",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"03",SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                {"AA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AD",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AI",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AL",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AM",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AN",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AO",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AP",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AQ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AR",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AS",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AT",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AU",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AV",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AW",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AX",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AY",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AZ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BD",SituacaoDaOcorrenciaEnum.Agendado.To<int>()},
                {"BE",SituacaoDaOcorrenciaEnum.Agendado.To<int>()},
                {"BF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BI",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BL",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BM",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BN",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BO",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BP",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BQ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BR",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BS",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CD",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CI",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CL",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CM",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CN",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CO",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CP",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HD",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HI",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HL",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HM",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HN",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HO",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HP",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HQ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HR",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HS",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HT",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HU",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HV",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HW",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HX",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HY",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HZ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H1",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H2",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H3",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H4",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H5",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H6",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H7",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H8",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H9",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ID",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"II",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IL",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IM",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IN",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IO",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IP",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IQ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IR",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"TA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YD",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZA",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZB",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZC",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZD",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZE",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZF",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZG",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZH",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZI",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZJ",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZK",SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
            };

            // Returns a dictionary filled during this call, so it belongs only to this caller. Its
            // keys match those of ObterOcorrencias, which lets one code be resolved to both a
            // description and a situation.
            return mapeamentoSituacoes;

        }



    }
}
