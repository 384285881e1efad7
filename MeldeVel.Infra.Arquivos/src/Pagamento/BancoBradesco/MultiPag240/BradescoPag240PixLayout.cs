/*
 * Describes a CNAB 240 payment layout for bank code 237 with PIX support. It exposes the layout
 * through ILayoutDePagamento and ILayoutBancario as fixed identity properties plus three lookup
 * tables. ObterFinalidades maps purpose codes to descriptions for outgoing payments.
 * ObterOcorrencias and ObterSituacaoDasOcorrencias are read together for a return file: the same
 * two-character occurrence code keys both, one giving the text to show and the other giving the
 * outcome as an int. The class keeps no state, and every getter and method builds its value anew,
 * so calls need no order and callers never share a collection.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240
{
    /// <summary>
    /// The class has no fields and no constructor logic, so any two instances return equal values.
    /// Every member is expression-bodied or built per call, so no copy is cached inside this class,
    /// and an edited code or description reaches every caller on its next read. The identity
    /// members (CodigoDoLayout, CodigosDeBanco, Paises, TipoLayout) and the three dictionaries are
    /// independent of each other. The one tie between them is that the occurrence table and the
    /// situation table share their key set.
    /// </summary>
    public class BradescoPag240PixLayout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// The identifier pairs the bank code "237", which is the single entry of CodigosDeBanco,
        /// with the CNAB240 format name. Neither value is derived from the other, so a change to
        /// the bank code list has to be mirrored here by hand to keep the two consistent.
        /// </summary>
        public string CodigoDoLayout => "237_CNAB240";
        /// <summary>
        /// This is display text only. Nothing in this class reads it, so changing it alters what is
        /// shown and not how the layout behaves.
        /// </summary>
        public string DescricaoDoLayout => "Bradesco Multi-Pag CNAB 240 com PIX";
        /// <summary>
        /// Each read allocates a new list that holds only "237". A caller that adds or removes
        /// items changes only its own copy, and the next read returns the single entry again.
        /// List.Contains on it uses default ordinal string equality, so "0237" or " 237" does not
        /// match "237".
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"237"};
        /// <summary>
        /// Each read allocates a new list holding the single country code "BR", as CodigosDeBanco
        /// does. Any edit a caller makes to the returned list is gone on the next read.
        /// </summary>
        public List<string> Paises => new List<string> {"BR"};       
        /// <summary>
        /// Computed on every read by converting the enum member LayoutRemessaERetorno with the
        /// To&lt;int&gt; extension, so the property exposes a number and not the enum. Anything
        /// comparing against it has to use the int form of an EnumTipoLayoutGenerico member.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// A constant flag that declares PIX support for this layout. It goes with the P-prefixed
        /// occurrence codes, PA to PN, which both occurrence tables carry. Setting it to false does
        /// not remove those entries from either table.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// Builds a new dictionary of purpose codes to descriptions on every call, so callers may
        /// change the result freely. Keys are five-digit codes, except that 00010 appears twice,
        /// with the suffixes "-CC" and "-PP" for the current-account and savings-account credits.
        /// The indexer therefore throws KeyNotFoundException for a bare "00010", so use TryGetValue
        /// when the code comes from outside. Values are padded with trailing spaces and need Trim
        /// before display or text comparison. Keys 00006 and 00009 carry the same description,
        /// which is allowed because only keys must be unique.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The collection initializer adds each entry through Add, so a repeated key would
            // throw ArgumentException on every call instead of overwriting the earlier entry. A
            // new code must therefore be unique, and that includes the suffixed 00010 variants.
            // Keys use the default ordinal, case-sensitive comparer, so "00010-cc" does not match
            // "00010-CC". The order of the entries has no effect on lookups.
            Dictionary<string, string> Finalidades = new Dictionary<string, string>
            {
                { "00001", "Pagamento de Imposto, Tributos e Taxas                                    " },
                { "00002", "Pagamentos a concessionárias de serviços Públicos                         " },
                { "00003", "Pagamentos de Dividendos                                                  " },
                { "00004", "Pagamentos de Salários                                                    " },
                { "00005", "Pagamentos de Fornecedores                                                " },
                { "00006", "Pagamentos de Honorários                                                  " },
                { "00007", "Pagamentos de Aluguéis e Taxas e Condomínio                               " },
                { "00008", "Pagamentos de Duplicatas e Títulos                                        " },
                { "00009", "Pagamentos de Honorários                                                  " },
                { "00010-CC", "Créditos em Conta Corrente                                             " },
                { "00010-PP", "Créditos em Conta Poupança                                             " },
                { "00011", "Pagamentos a Corretoras                                                   " },
                { "00016", "Créditos em Conta Investimento                                            " },
                { "00100", "Depósitos Judiciais                                                       " },
                { "00101", "Pensões Alimentícias                                                      " },
                { "00200", "Transferências Internacional de Reais                                     " },
                { "00201", "Ajustes Posição Mercado Futuro                                            " },
                { "00202", "Repasse de Valores do BNDS                                                " },
                { "00203", "Liquidação de Compromisso com BNDS                                        " },
                { "00204", "Compra Venda de Ações – Bolsa de Valores e Mercado de Balção              " },
                { "00205", "Contrato referenciado em Ações/Índices de Ações – BV/BMF                  " },
                { "00300", "Restituição Imposto de Renda                                              " },
                { "00500", "Restituição Prêmio de Seguros                                             " },
                { "00501", "Pagamento de Indenização de Sinistro de Seguro                            " },
                { "00502", "Pagamento de Prêmio de Co - seguro                                        " },
                { "00503", "Restituição de Prêmio de CO - Seguro                                      " },
                { "00504", "Pagamentos de Indenização de CO - Seguro                                  " },
                { "00505", "Pagamentos de Prêmio de Resseguro                                         " },
                { "00506", "Restituição de Prêmio de Resseguro                                        " },
                { "00507", "Pagamento de Indenização de sinistro de Resseguro                         " },
                { "00508", "Restituição de Indenização de Sinistro de Resseguro                       " },
                { "00509", "Pagamento de Despesas com sinistros                                       " },
                { "00510", "Pagamento de Inspeções/Vistorias Prévias                                  " },
                { "00511", "Pagamento de Resgate de Título de Capitalização                           " },
                { "00512", "Pagamento de Sorteio de Título de Capitalização                           " },
                { "00513", "Pagamento de Devolução de Mensalidade de Títulos de Capitalização         " },
                { "00514", "Restituição de Contribuição de Plano Previdência                          " },
                { "00515", "Pagamento de Beneficio Previdência de Pecúlio                             " },
                { "00516", "Pagamento de Beneficio Previdenciário de Pensão                           " },
                { "00517", "Pagamento de Beneficio Previdenciário de Aposentadoria                    " },
                { "00518", "Pagamento de Resgate Previdenciário                                       " },
                { "00519", "Pagamento de Comissão de Corretagem                                       " },
                { "00520", "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência" },
                { "99999", "Outros                                                                    " },
            };

            // Hands back the freshly built instance, which nothing else references, so a caller's
            // edits never carry into a later call. Example: ObterFinalidades()["00004"] returns
            // the salary-payment text with its trailing padding, and Trim() turns it into
            // "Pagamentos de Salários".
            return Finalidades;
        }

        /// <summary>
        /// Builds a new dictionary of return occurrence codes to descriptions on every call. Every
        /// key is exactly two characters: "00" to "03", uppercase letter pairs in the A, B, C, H,
        /// I, T, Y, Z and P groups, letter-digit codes "H1" to "H9", and digit-letter codes "5A" to
        /// "5F" plus "5M". Lookups are case-sensitive and exact, so a code read from a return file
        /// must keep both characters as they are. A lowercase code such as "pj", or a code cut to
        /// one character, finds no entry. Example: "PJ" returns "Chave não cadastrada no DICT".
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The same Add-based initializer rule as the purpose table applies: a duplicate key
            // throws ArgumentException on every call. Descriptions are stored as written, without
            // padding, though some have irregular spacing, such as the trailing space after "H5".
            // Compare on keys, not on description text. The entries are not sorted, since the Z
            // codes sit on both sides of the 5 codes. That doesn't affect lookups, but a new code
            // should be checked against the whole list before it is added.
            Dictionary<string, string> Ocorrencias = new Dictionary<string, string>
            {
                { "00",   "Crédito ou Débito Efetivado \uF0E0 Este código indica que o pagamento foi confirmado" },
                { "01",   "Insuficiência de Fundos - Débito Não Efetuado" },
                { "02",   "Crédito ou Débito Cancelado pelo Pagador/Credor" },
                { "03",   "Débito Autorizado pela Agência - Efetuado" },
                { "AA",   "Controle Inválido" },
                { "AB",   "Tipo de Operação Inválido" },
                { "AC",   "Tipo de Serviço Inválido" },
                { "AD",   "Forma de Lançamento Inválida" },
                { "AE",   "Tipo/Número de Inscrição Inválido" },
                { "AF",   "Código de Convênio Inválido" },
                { "AG",   "Agência/Conta Corrente/DV Inválido" },
                { "AH",   "Nº Sequencial do Registro no Lote Inválido" },
                { "AI",   "Código de Segmento de Detalhe Inválido" },
                { "AJ",   "Tipo de Movimento Inválido" },
                { "AK",   "Código da Câmara de Compensação do Banco Favorecido/ Depositário Inválido" },
                { "AL",   "Código do Banco Favorecido ou Depositário Inválido" },
                { "AM",   "Agência Mantenedora da Conta Corrente do Favorecido Inválida" },
                { "AN",   "Conta Corrente / DV do Favorecido Inválido" },
                { "AO",   "Nome do Favorecido Não Informado" },
                { "AP",   "Data Lançamento Inválido" },
                { "AQ",   "Tipo / Quantidade da Moeda Inválido" },
                { "AR",   "Valor do Lançamento Inválido" },
                { "AS",   "Aviso ao Favorecido -Identificação Inválida" },
                { "AT",   "Tipo / Número de Inscrição do Favorecido Inválido" },
                { "AU",   "Logradouro do Favorecido Não Informado" },
                { "AV",   "Nº do Local do Favorecido Não Informado" },
                { "AW",   "Cidade do Favorecido Não Informada" },
                { "AX",   "CEP / Complemento do Favorecido Inválido" },
                { "AY",   "Sigla do Estado do Favorecido Inválida" },
                { "AZ",   "Código / Nome do Banco Depositário Inválido" },
                { "BA",   "Código / Nome da Agência Depositária Não Informado" },
                { "BB",   "Seu Número Inválido" },
                { "BC",   "Nosso Número Inválido" },
                { "BD",   "Inclusão Efetuada com Sucesso" },
                { "BE",   "Alteração Efetuada com Sucesso" },
                { "BF",   "Exclusão Efetuada com Sucesso" },
                { "BG",   "Agência / Conta Impedida Legalmente" },
                { "BH",   "Empresa não pagou salário" },
                { "BI",   "Falecimento do mutuário" },
                { "BJ",   "Empresa não enviou remessa do mutuário" },
                { "BK",   "Empresa não enviou remessa no vencimento" },
                { "BL",   "Valor da parcela inválida" },
                { "BM",   "Identificação do contrato inválida" },
                { "BN",   "Operação de Consignação Incluída com Sucesso" },
                { "BO",   "Operação de Consignação Alterada com Sucesso" },
                { "BP",   "Operação de Consignação Excluída com Sucesso" },
                { "BQ",   "Operação de Consignação Liquidada com Sucesso" },
                { "CA",   "Código de Barras -Código do Banco Inválido" },
                { "CB",   "Código de Barras -Código da Moeda Inválido" },
                { "CC",   "Código de Barras -Dígito Verificador Geral Inválido" },
                { "CD",   "Código de Barras -Valor do Título Divergente/ Inválido" },
                { "CE",   "Código de Barras -Campo Livre Inválido" },
                { "CF",   "Valor do Documento Inválido" },
                { "CG",   "Valor do Abatimento Inválido" },
                { "CH",   "Valor do Desconto Inválido" },
                { "CI",   "Valor de Mora Inválido" },
                { "CJ",   "Valor da Multa Inválido" },
                { "CK",   "Valor do IR Inválido" },
                { "CL",   "Valor do ISS Inválido" },
                { "CM",   "Valor do IOF Inválido" },
                { "CN",   "Valor de Outras Deduções Inválido" },
                { "CO",   "Valor de Outros Acréscimos Inválido" },
                { "CP",   "Valor do INSS Inválido" },
                { "HA",   "Lote Não Aceito" },
                { "HB",   "Inscrição da Empresa Inválida para o Contrato" },
                { "HC",   "Convênio com a Empresa Inexistente/ Inválido para o Contrato" },
                { "HD",   "Agência / Conta Corrente da Empresa Inexistente/ Inválido para o Contrato" },
                { "HE",   "Tipo de Serviço Inválido para o Contrato" },
                { "HF",   "Conta Corrente da Empresa com Saldo Insuficiente" },
                { "HG",   "Lote de Serviço Fora de Sequência" },
                { "HH",   "Lote de Serviço Inválido" },
                { "HI",   "Arquivo não aceito" },
                { "HJ",   "Tipo de Registro Inválido" },
                { "HK",   "Código Remessa / Retorno Inválido" },
                { "HL",   "Versão de layout inválida" },
                { "HM",   "Mutuário não identificado" },
                { "HN",   "Tipo do benefício não permite empréstimo" },
                { "HO",   "Beneficio cessado / suspenso" },
                { "HP",   "Beneficio possui representante legal" },
                { "HQ",   "Benefício é do tipo PA(Pensão alimentícia)" },
                { "HR",   "Quantidade de contratos permitida excedida" },
                { "HS",   "Benefício não pertence ao Banco informado" },
                { "HT",   "Início do desconto informado já ultrapassado" },
                { "HU",   "Número da parcela inválida" },
                { "HV",   "Quantidade de parcela inválida" },
                { "HW",   "Margem consignável excedida para o mutuário dentro do prazo do contrato" },
                { "HX",   "Empréstimo já cadastrado" },
                { "HY",   "Empréstimo inexistente" },
                { "HZ",   "Empréstimo já encerrado" },
                { "H1",   "Arquivo sem trailer" },
                { "H2",   "Mutuário sem crédito na competência" },
                { "H3",   "Não descontado – outros motivos" },
                { "H4",   "Retorno de Crédito não pago" },
                { "H5",   "Cancelamento de empréstimo retroativo " },
                { "H6",   "Outros Motivos de Glosa" },
                { "H7",   "Margem consignável excedida para o mutuário acima do prazo do contrato" },
                { "H8",   "Mutuário desligado do empregador" },
                { "H9",   "Mutuário afastado por licença" },
                { "IA",   "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício" },
                { "TA",   "Lote Não Aceito -Totais do Lote com Diferença" },
                { "YA", "Título Não Encontrado" },
                { "YB", "Identificador Registro Opcional Inválido" },
                { "YC", "Código Padrão Inválido" },
                { "YD", "Código de Ocorrência Inválido" },
                { "YE", "Complemento de Ocorrência Inválido" },
                { "YF", "Alegação já Informada" },
                { "ZA", "Agência / Conta do Favorecido Substituída" },
                { "ZB", "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal" },
                { "ZC", "Confirmação de Antecipação de Valor" },
                { "ZD", "Antecipação Parcial de Valor" },
                { "5A", "agendado sob lista de debito" },
                { "5B", "pagamento não autoriza sob lista de debito" },
                { "5C", "lista com mais de uma modalidade"},
                { "5D", "lista com mais de uma data de pagamento" },
                { "5E", "número de lista duplicado" },
                { "5F", "lista de debito vencida e não autorizada" },
                { "5M", "número de lista de debito invalida" },
                { "ZE", "Título bloqueado na base" },
                { "ZF", "Sistema em contingência – título valor maior que referência" },
                { "ZG", "Sistema em contingência – título vencido" },
                { "ZH", "Sistema em contingência – título indexado" },
                { "ZI", "Beneficiário divergente" },
                { "ZJ", "Limite de pagamentos parciais excedidos" },
                { "ZK", "Boleto já liquidado" },
                { "PA", "Pix não efetivado - Tente mais tarde" },
                { "PB", "Transação interrompida devido a erro no PSP do Recebedor" },
                { "PC", "Número da conta transacional encerrada no PSP do Recebedor" },
                { "PD", "Tipo incorreto para a conta transacional especificada" },
                { "PE", "Tipo de transação não é suportado/autorizado na conta transacional especificada" },
                { "PF", "CPF/CNPJ do usuário recebedor não é consistente com o titular da conta transacional especificada" },
                { "PG", "CPF/CNPJ do usuário recebedor incorreto" },
                { "PH", "Ordem rejeitada pelo PSP do Recebedor" },
                { "PI", "ISPB do PSP do Pagador inválido ou inexistente" },
                { "PJ", "Chave não cadastrada no DICT"},
                { "PK", "QR COde Inválido/vencido" },
                { "PL", "Forma de iniciação invalida" },
                { "PM", "Chave de Pagamento invalida" },
                { "PN", "Chave de Pagamento não informada" }
            };

            // Returns the new instance, which no other call shares. Paired reads work as follows:
            // for "01", this table gives "Insuficiência de Fundos - Débito Não Efetuado" and the
            // situation table gives the int form of Rejeitado. For "BD", the text "Inclusão
            // Efetuada com Sucesso" pairs with Agendado.
            return Ocorrencias;
        }

        /// <summary>
        /// Maps each return code to a SituacaoDaOcorrenciaEnum value, stored as an int so callers
        /// compare numbers rather than enum members. Only "00" and "03" map to Liquidado, only "BD",
        /// "BE" and "5A" (scheduled under a debit list) map to Agendado, and every other code maps
        /// to Rejeitado. The keys here must
        /// match the keys of ObterOcorrencias one for one. A code listed there but missing here
        /// makes an indexer lookup on this dictionary throw KeyNotFoundException when that return
        /// code arrives, so a code added to one method must be added to the other in the same
        /// change.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Each value is converted with To<int> while the dictionary is built, so every call
            // runs one conversion per entry. The stored number is whatever that extension yields
            // for the member. Only three members are used here, Liquidado, Agendado and Rejeitado,
            // so a switch on the result needs no other case for this layout. Changing one code's
            // outcome is a single-entry edit here and needs no change to ObterOcorrencias, because
            // the description table holds no outcomes.
            Dictionary<string, int> SituacoesLiquidacao = new Dictionary<string, int>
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
                { "IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                { "5A", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "5B", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "5C", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "5D", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "5E", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "5F", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "5M", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                { "PN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // The table is returned unwrapped, so a caller may add or change entries in its copy,
            // and those changes vanish at the next call because the table is rebuilt. Example:
            // ObterSituacaoDasOcorrencias()["00"] and ["03"] both return the int form of
            // Liquidado. A code absent from the table, such as "ZZ", throws KeyNotFoundException
            // on the indexer and makes TryGetValue return false.
            return SituacoesLiquidacao;
        }
    }
}
