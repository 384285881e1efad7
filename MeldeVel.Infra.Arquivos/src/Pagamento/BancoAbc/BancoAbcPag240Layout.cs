/*
 * Describes one CNAB 240 payment layout with PIX through ILayoutDePagamento, so that shared
 * payment code can pick it by code, bank, country and type. It also supplies the lookup tables
 * used to build and read its files. Identity members return fixed values. The three methods each
 * build and return a new dictionary keyed by string code. When a return file is read, its
 * two-character occurrence code is looked up in ObterOcorrencias for the text and in
 * ObterSituacaoDasOcorrencias for the outcome: "00" and "03" map to Liquidado, "BD" and "BE" to
 * Agendado, and every other listed code to Rejeitado. Descriptions carry trailing spaces, so trim
 * them before display or comparison.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc;

using Extensoes = MeldeVel.Infra.Tipos.Extensoes;

/// <summary>
/// Layout descriptor for CNAB 240 payment files with PIX, covering both sending batches and reading
/// returns. It holds no state, so every member builds its answer afresh on each call.
/// </summary>
public class BancoAbcPag240Layout : ILayoutDePagamento
{
    #region Implementation of ILayoutBancario
    /// <summary>
    /// Identifier under which this layout is registered and selected. Changing it breaks any stored
    /// reference that selects the layout by this exact string.
    /// </summary>
    public string CodigoDoLayout => "242_CNAB240";
    /// <summary>
    /// Human-readable label that returns the same fixed text on every read and changes nothing
    /// else. Selection goes through CodigoDoLayout, so this text can be edited without touching how
    /// the layout is chosen by code.
    /// </summary>
    public string DescricaoDoLayout => "Banco ABC CNAB 240 com PIX";
    /// <summary>
    /// The expression body creates a new list on every read. A caller that adds to or removes from
    /// it only changes its own copy and never affects this layout.
    /// </summary>
    public System.Collections.Generic.List<string> CodigosDeBanco =>
        new() { "246" };
    /// <summary>
    /// Also a new list on each access. Country codes are two-letter strings.
    /// </summary>
    public System.Collections.Generic.List<string> Paises => new() { "BR" };
    /// <summary>
    /// The enum is converted to int because the interface exposes the layout type as a plain
    /// number. Callers therefore compare it against the int value of the same enum member.
    /// </summary>
    public int TipoLayout => Extensoes.ConvertExtentions.To<int>(
        Layouts.EnumTipoLayoutGenerico.LayoutRemessaERetorno
    );
    #endregion
    
    #region Implementation of ILayoutDePagamento

    /// <summary>
    /// Tells callers that this layout accepts PIX payments. Other code can use it to decide whether
    /// to offer PIX for these bank codes.
    /// </summary>
    public bool PixImplementado => true;

    /// <summary>
    /// Returns the accepted payment purpose codes, keyed by code, with a description for each. A
    /// new dictionary is built per call, so callers may change the result freely.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, string>
        ObterFinalidades()
    {
        // Keys are five-digit strings with leading zeros, and lookups must use the same form. For
        // example, "00005" finds the supplier-payment entry, but "5" or "0005" find nothing. Codes
        // are not contiguous, so iterate the keys rather than assume a range.
        var dictionary = new System.Collections.Generic.Dictionary<
            string,
            string
        >
        {
            ["00001"] = "Pagamento de Impostos Tributos e Taxas            ",
            ["00002"] = "Pagamento a Concessionarias de Servico Publico    ",
            ["00003"] = "Pagamentos de Dividendos                          ",
            ["00004"] = "Pagamento de Salarios                             ",
            ["00005"] = "Pagamento de Fornecedores                         ",
            ["00006"] = "Pagamento de Honorarios                           ",
            ["00007"] = "Pagamento de Alugueis e Taxas de Condominio       ",
            ["00008"] = "Pagamento de Duplicatas e Titulos                 ",
            ["00009"] = "Pagamento de Mensalidade Escolar                  ",
            ["00010"] = "Credito em Conta                                  ",
            ["00011"] = "Pagamento a Corretoras                            ",
            ["00012"] = "Pagamento de Boleto Bancario em Cartorio          ",
            ["00013"] = "Pagamento de Tarifas pela Prestacao de Servicos de",
            ["00014"] = "Repasse de Valores Referentes a Titulos Liquidados",
            ["00015"] = "Liquidacao Financeira de Operadora de Cartao      ",
            ["00018"] = "Operacoes Seguro Habitacional - SFH               ",
            ["00019"] = "Operacoes do FDS - Caixa                          ",
            ["00023"] = "Taxa de Administracao                             ",
            ["00027"] = "Pagamento de Acordo / Execucao Judicial           ",
            ["00028"] = "Liquidacao de Emprestimos Consignados             ",
            ["00029"] = "Pagamento de bolsa auxilio                        ",
            ["00030"] = "Remuneracao a cooperado                           ",
            ["00031"] = "Pagamento de prebenda (Remuneracao a padres e sace",
            ["00033"] = "Pagamento de juros sobre capital proprio          ",
            ["00034"] = "Pagamento de rendimentos ou amortizacao s/ cotas e",
            ["00035"] = "Taxa de Servico                                   ",
            ["00037"] = "Pagamento de juros e/ou amortizacao de titulos dep",
            ["00038"] = "Estorno ou Restituicao - Diversos                 ",
            ["00039"] = "Pagamento de Vale Transporte                      ",
            ["00040"] = "Simples Nacional                                  ",
            ["00041"] = "Repasse de valores para o FUNDEB                  ",
            ["00042"] = "Repasse de Valores de Convenio Centralizado       ",
            ["00043"] = "Patrocinio com Incentivo Fiscal                   ",
            ["00044"] = "Doacao com Incentivo Fiscal                       ",
            ["00045"] = "Transferencia de conta corrente de instituicao nao",
            ["00047"] = "Pagamento de Rescisao de Contrato de Trabalho     ",
            ["00050"] = "Reembolso de despesas com estruturacao de operacoe",
            ["00097"] = "Compra de Moeda Estrangeira pelo FSB - Fundo Sober",
            ["00100"] = "Deposito Judicial                                 ",
            ["00101"] = "Pensao Alimenticia                                ",
            ["00103"] = "Cessao de creditos - Liquid.principal por aquis.cr",
            ["00104"] =
                "Cessao de creditos - Liquidacao principal por aqui",
            ["00107"] =
                "Cessao de creditos - Repasse contratual de fluxo d",
            ["00108"] =
                "Cessao de creditos - Repasse contratual de fluxo d",
            ["00109"] =
                "Cessao de creditos - Ajustes diversos             ",
            ["00110"] =
                "Transferência entre contas de mesma titularidade  ",
            ["00111"] =
                "Credito para investidor em cliente da IF Creditada",
            ["00112"] =
                "Debito de investidor em cliente da IF Debitada    ",
            ["00113"] =
                "Pagamento de Operacoes de Credito por Cliente     ",
            ["00114"] =
                "Resgate de aplicacao financeira de cliente para co",
            ["00117"] =
                "Aplicacao financeira em nome do cliente remetente ",
            ["00123"] = "Cessao de creditos - Liquid.princ.por recompra de ",
            ["00124"] =
                "Cessao de creditos - Liquidacao principal por reco",
            ["00131"] =
                "FGCoop - Recolhimento Fundo Garantidor do Cooperat",
            ["00132"] =
                "FGCoop - devolucao de recolhimento a maior        ",
            ["00200"] =
                "Transferencia Internacional em Reais              ",
            ["00201"] =
                "Ajuste Posicao Mercado Futuro                     ",
            ["00202"] =
                "Repasse de Valores do BNDES                       ",
            ["00203"] =
                "Liquidacao de Compromissos Junto ao BNDES         ",
            ["00204"] =
                "Operacoes de Compra e Venda de Acoes - Bolsas de V",
            ["00205"] =
                "Contratos Referenciados em Acoes ou indices de Aco",
            ["00206"] =
                "Operacao de Cambio - Nao Interbancaria            ",
            ["00207"] =
                "Operacoes no Mercado de Renda Fixa e de Renda Vari",
            ["00208"] =
                "Operacao de Cambio - Mercado Interbancario - Insti",
            ["00209"] =
                "Pagamento de Operacoes com identificacao de destin",
            ["00300"] =
                "Restituicao de Imposto de Renda                   ",
            ["00301"] =
                "Ordem Bancaria do Tesouro - OBT                   ",
            ["00302"] =
                "Pagamento de multas ao BACEN por atrasos de import",
            ["00303"] =
                "Restituicao de tributos - RFB                     ",
            ["00500"] =
                "Restituicao de Premios de Seguros                 ",
            ["00501"] =
                "Pagamento de Indenizacao de Sinistro de Seguro    ",
            ["00502"] =
                "Pagamento de Premio de Co-Seguro                  ",
            ["00504"] =
                "Pagamento de Indenizacao de Sinistro de Co-Seguro ",
            ["00505"] =
                "Pagamento de Premio de Resseguro                  ",
            ["00507"] =
                "Pagamento de Indenizacao de Sinistro de Resseguro ",
            ["00508"] =
                "Restituicao de Indenizacao de Sinistro de Ressegur",
            ["00509"] =
                "Pagamento de Despesas com Sinistros               ",
            ["00510"] =
                "Pagamento de Inspecoes/Vistorias Previas          ",
            ["00511"] =
                "Pagamento de Resgate de Titulo da Capitalizacao   ",
            ["00512"] =
                "Pagamento de Sorteio de Titulo de Capitalizacao   ",
            ["00513"] =
                "Pagamento de Devolucao de Mensalidade de Titulo de",
            ["00514"] =
                "Restituicao de Contribuicao de Plano Previdenciari",
            ["00515"] =
                "Pagamento de Beneficio Previdenciario de Peculio  ",
            ["00516"] =
                "Pagamento de Beneficio Previdenciario de Pensao   ",
            ["00517"] =
                "Pagamento de Beneficio Previdenciario de Aposentad",
            ["00518"] =
                "Pagamento de Resgate Previdenciario               ",
            ["00519"] =
                "Pagamento de Comissao de Corretagem               ",
            ["00520"] =
                "Pagamento de Transferencias/Portabilidade de Reser",
            ["99999"] =
                "Outros                                            "
        };

        // The dictionary uses the default ordinal, case-sensitive string comparer. Reading a
        // missing code with the indexer throws KeyNotFoundException, so callers should use
        // TryGetValue or ContainsKey.
        return dictionary;
    } 

    /// <summary>
    /// Returns the return occurrence codes from the bank, each with a readable description. A new
    /// dictionary is built per call.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, string>
        ObterOcorrencias()
    {
        // Keys are two-character codes that mix digits and upper-case letters, such as "00", "H1"
        // and "PA". Lookups are case-sensitive, so "pa" does not match. The "P" series covers
        // PIX-specific rejections.
        var dictionary = new System.Collections.Generic.Dictionary<
            string,
            string
        >
        {
            ["00"] =
                "Crédito ou Débito Efetivado Este código indica que o pagamento foi confirmado                                           ",
            ["01"] =
                "Insuficiência de Fundos - Débito Não Efetuado                                                                           ",
            ["02"] =
                "Crédito ou Débito Cancelado pelo Pagador/Credor                                                                         ",
            ["03"] =
                "Débito Autorizado pela Agência – Efetuado / OP sacada pelo favorecido                                                   ",
            ["AA"] =
                "Controle Inválido                                                                                                       ",
            ["AB"] =
                "Tipo de Operação Inválido                                                                                               ",
            ["AC"] =
                "Tipo de Serviço Inválido                                                                                                ",
            ["AD"] =
                "Forma de Lançamento Inválida                                                                                            ",
            ["AE"] =
                "Tipo/Número de Inscrição Inválido                                                                                       ",
            ["AF"] =
                "Código de Convênio Inválido                                                                                             ",
            ["AG"] =
                "Agência/Conta Corrente/DV Inválido                                                                                      ",
            ["AH"] =
                "Nº Sequencial do Registro no Lote Inválido                                                                              ",
            ["AI"] =
                "Código de Segmento de Detalhe Inválido                                                                                  ",
            ["AJ"] =
                "Tipo de Movimento Inválido                                                                                              ",
            ["AK"] =
                "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido                                                ",
            ["AL"] =
                "Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido                                            ",
            ["AM"] =
                "Agência Mantenedora da Conta Corrente do Favorecido Inválida                                                            ",
            ["AN"] =
                "Conta Corrente/DV/Conta de Pagamento do Favorecido Inválido                                                             ",
            ["AO"] =
                "Nome do Favorecido Não Informado 34                                                                                     ",
            ["AP"] =
                "Data / hora do Lançamento Inválido                                                                                      ",
            ["AQ"] =
                "Tipo/Quantidade da Moeda Inválido                                                                                       ",
            ["AR"] =
                "Valor do Lançamento Inválido                                                                                            ",
            ["AS"] =
                "Aviso ao Favorecido - Identificação Inválida                                                                            ",
            ["AT"] =
                "Tipo/Número de Inscrição do Favorecido Inválido                                                                         ",
            ["AU"] =
                "Logradouro do Favorecido Não Informado                                                                                  ",
            ["AV"] =
                "Nº do Local do Favorecido Não Informado                                                                                 ",
            ["AW"] =
                "Cidade do Favorecido Não Informada                                                                                      ",
            ["AX"] =
                "CEP/Complemento do Favorecido Inválido                                                                                  ",
            ["AY"] =
                "Sigla do Estado do Favorecido Inválida                                                                                  ",
            ["AZ"] =
                "Código/Nome do Banco Depositário Inválido                                                                               ",
            ["BA"] =
                "Código/Nome da Agência Depositária Não Informado                                                                        ",
            ["BB"] =
                "Seu Número Inválido                                                                                                     ",
            ["BC"] =
                "Nosso Número Inválido                                                                                                   ",
            ["BD"] =
                "Inclusão Efetuada com Sucesso                                                                                           ",
            ["BE"] =
                "Alteração Efetuada com Sucesso                                                                                          ",
            ["BF"] =
                "Exclusão Efetuada com Sucesso                                                                                           ",
            ["BG"] =
                "Agência/Conta Impedida Legalmente                                                                                       ",
            ["BH"] =
                "Empresa não pagou salário                                                                                               ",
            ["BI"] =
                "Falecimento do mutuário                                                                                                 ",
            ["BJ"] =
                "Empresa não enviou remessa do mutuário                                                                                  ",
            ["BK"] =
                "Empresa não enviou remessa no vencimento                                                                                ",
            ["BL"] =
                "Valor da parcela inválida                                                                                               ",
            ["BM"] =
                "Identificação do contrato inválida                                                                                      ",
            ["BN"] =
                "Operação de Consignação Incluída com Sucesso                                                                            ",
            ["BO"] =
                "Operação de Consignação Alterada com Sucesso                                                                            ",
            ["BP"] =
                "Operação de Consignação Excluída com Sucesso                                                                            ",
            ["BQ"] =
                "Operação de Consignação Liquidada com Sucesso                                                                           ",
            ["BR"] =
                "Reativação Efetuada com Sucesso                                                                                         ",
            ["BS"] =
                "Suspensão Efetuada com Sucesso                                                                                          ",
            ["CA"] =
                "Código de Barras - Código do Banco Inválido                                                                             ",
            ["CB"] =
                "Código de Barras - Código da Moeda Inválido                                                                             ",
            ["CC"] =
                "Código de Barras - Dígito Verificador Geral Inválido                                                                    ",
            ["CD"] =
                "Código de Barras - Valor do Título Inválido                                                                             ",
            ["CE"] =
                "Código de Barras - Campo Livre Inválido                                                                                 ",
            ["CF"] =
                "Valor do Documento Inválido                                                                                             ",
            ["CG"] =
                "Valor do Abatimento Inválido                                                                                            ",
            ["CH"] =
                "Valor do Desconto Inválido                                                                                              ",
            ["CI"] =
                "Valor de Mora Inválido                                                                                                  ",
            ["CJ"] =
                "Valor da Multa Inválido                                                                                                 ",
            ["CK"] =
                "Valor do IR Inválido                                                                                                    ",
            ["CL"] =
                "Valor do ISS Inválido                                                                                                   ",
            ["CM"] =
                "Valor do IOF Inválido                                                                                                   ",
            ["CN"] =
                "Valor de Outras Deduções Inválido                                                                                       ",
            ["CO"] =
                "Valor de Outros Acréscimos Inválido                                                                                     ",
            ["CP"] =
                "Valor do INSS Inválido                                                                                                  ",
            ["HA"] =
                "Lote Não Aceito                                                                                                         ",
            ["HB"] =
                "Inscrição da Empresa Inválida para o Contrato                                                                           ",
            ["HC"] =
                "Convênio com a Empresa Inexistente/Inválido para o Contrato 35                                                          ",
            ["HD"] =
                "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato                                                  ",
            ["HE"] =
                "Tipo de Serviço Inválido para o Contrato                                                                                ",
            ["HF"] =
                "Conta Corrente da Empresa com Saldo Insuficiente                                                                        ",
            ["HG"] =
                "Lote de Serviço Fora de Sequência                                                                                       ",
            ["HH"] =
                "Lote de Serviço Inválido                                                                                                ",
            ["HI"] =
                "Arquivo não aceito                                                                                                      ",
            ["HJ"] =
                "Tipo de Registro Inválido                                                                                               ",
            ["HK"] =
                "Código Remessa / Retorno Inválido                                                                                       ",
            ["HL"] =
                "Versão de layout inválida                                                                                               ",
            ["HM"] =
                "Mutuário não identificado                                                                                               ",
            ["HN"] =
                "Tipo do benefício não permite empréstimo                                                                                ",
            ["HO"] =
                "Beneficio cessado/suspenso                                                                                              ",
            ["HP"] =
                "Beneficio possui representante legal                                                                                    ",
            ["HQ"] =
                "Beneficio é do tipo PA (Pensão alimentícia)                                                                             ",
            ["HR"] =
                "Quantidade de contratos permitida excedida                                                                              ",
            ["HS"] =
                "Beneficio não pertence ao Banco informado                                                                               ",
            ["HT"] =
                "Início do desconto informado já ultrapassado                                                                            ",
            ["HU"] =
                "Número da parcela inválida                                                                                              ",
            ["HV"] =
                "Quantidade de parcela inválida                                                                                          ",
            ["HW"] =
                "Margem consignável excedida para o mutuário dentro do prazo do contrato                                                 ",
            ["HX"] =
                "Empréstimo já cadastrado                                                                                                ",
            ["HY"] =
                "Empréstimo inexistente                                                                                                  ",
            ["HZ"] =
                "Empréstimo já encerrado                                                                                                 ",
            ["H1"] =
                "Arquivo sem trailer                                                                                                     ",
            ["H2"] =
                "Mutuário sem crédito na competência                                                                                     ",
            ["H3"] =
                "Não descontado – outros motivos                                                                                         ",
            ["H4"] =
                "Retorno de Crédito não pago                                                                                             ",
            ["H5"] =
                "Cancelamento de empréstimo retroativo                                                                                   ",
            ["H6"] =
                "Outros Motivos de Glosa                                                                                                 ",
            ["H7"] =
                "Margem consignável excedida para o mutuário acima do prazo do contrato                                                  ",
            ["H8"] =
                "Mutuário desligado do empregador                                                                                        ",
            ["H9"] =
                "Mutuário afastado por licença                                                                                           ",
            ["IA"] =
                "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício ",
            ["IB"] =
                "Benefício suspenso/cessado pela APS ou Sisobi                                                                           ",
            ["IC"] =
                "Benefício suspenso por dependência de cálculo                                                                           ",
            ["ID"] =
                "Benefício suspenso/cessado pela inspetoria/auditoria                                                                    ",
            ["IE"] =
                "Benefício bloqueado para empréstimo pelo beneficiário                                                                   ",
            ["IF"] =
                "Benefício bloqueado para empréstimo por TBM                                                                             ",
            ["IG"] =
                "Benefício está em fase de concessão de PA ou desdobramento                                                              ",
            ["IH"] =
                "Benefício cessado por óbito                                                                                             ",
            ["II"] =
                "Benefício cessado por fraude                                                                                            ",
            ["IJ"] =
                "Benefício cessado por concessão de outro benefício                                                                      ",
            ["IK"] =
                "Benefício cessado: estatutário transferido para órgão de origem                                                         ",
            ["IL"] =
                "Empréstimo suspenso pela APS                                                                                            ",
            ["IM"] =
                "Empréstimo cancelado pelo banco 36                                                                                      ",
            ["IN"] =
                "Crédito transformado em PAB                                                                                             ",
            ["IO"] =
                "Término da consignação foi alterado                                                                                     ",
            ["IP"] =
                "Fim do empréstimo ocorreu durante período de suspensão ou concessão                                                     ",
            ["IQ"] =
                "Empréstimo suspenso pelo banco                                                                                          ",
            ["PA"] =
                "Pix não efetivado                                                                                                       ",
            ["PB"] =
                "Transação interrompida devido a erro no PSP do Recebedor                                                                ",
            ["PC"] =
                "Número da conta transacional encerrada no PSP do Recebedor                                                              ",
            ["PD"] =
                "Tipo incorreto para a conta transacional especificada                                                                   ",
            ["PE"] =
                "Tipo de transação não é suportado/autorizado na conta transacional especificada                                         ",
            ["PF"] =
                "CPF/CNPJ do usuário recebedor não é consistente com o titular da conta transacional especificada                        ",
            ["PG"] =
                "CPF/CNPJ do usuário recebedor incorreto                                                                                 ",
            ["PH"] =
                "Ordem rejeitada pelo PSP do Recebedor                                                                                   ",
            ["PI"] =
                "ISPB do PSP do Pagador inválido ou inexistente                                                                          ",
            ["PJ"] =
                "Chave não cadastrada no DICT                                                                                            ",
            ["PK"] =
                "QR Code inválido/vencido                                                                                                ",
            ["PL"] =
                "Forma de iniciação inválida                                                                                             ",
            ["PM"] =
                "Chave de pagamento inválida                                                                                             ",
            ["PN"] =
                "Chave de pagamento não informada                                                                                        ",
            ["TA"] =
                "Lote Não Aceito - Totais do Lote com Diferença                                                                          ",
            ["YA"] =
                "Título Não Encontrado                                                                                                   ",
            ["YB"] =
                "Identificador Registro Opcional Inválido                                                                                ",
            ["YC"] =
                "Código Padrão Inválido                                                                                                  ",
            ["YD"] =
                "Código de Ocorrência Inválido                                                                                           ",
            ["YE"] =
                "Complemento de Ocorrência Inválido                                                                                      ",
            ["YF"] =
                "Alegação já Informada                                                                                                   ",
            ["ZA"] =
                "Agência / Conta do Favorecido Substituída                                                                               ",
            ["ZB"] =
                "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal             ",
            ["ZC"] =
                "Confirmação de Antecipação de Valor                                                                                     ",
            ["ZD"] =
                "Antecipação parcial de valor                                                                                            ",
            ["ZE"] =
                "Título bloqueado na base                                                                                                ",
            ["ZF"] =
                "Sistema em contingência – título valor maior que referência                                                             ",
            ["ZG"] =
                "Sistema em contingência – título vencido                                                                                ",
            ["ZH"] =
                "Sistema em contingência – título indexado                                                                               ",
            ["ZI"] =
                "Beneficiário divergente                                                                                                 ",
            ["ZJ"] =
                "Limite de pagamentos                                                                                                    ",
            ["ZK"] =
                "Boleto já liquidado                                                                                                     "
        };

        // A code read from a return file that is not listed here throws on indexer access. Use
        // TryGetValue so an unknown occurrence does not stop processing of the whole file.
        return dictionary;
    } 

    /// <summary>
    /// Maps each occurrence code to its outcome: paid (Liquidado), scheduled (Agendado) or rejected
    /// (Rejeitado). Values are the int form of the outcome enum, so callers must compare against
    /// converted enum members, not the enum type itself.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, int>
        ObterSituacaoDasOcorrencias()
    {
        // The key set matches the one in ObterOcorrencias. Any code added to or removed from one
        // list must change in the other too. Otherwise a description would exist without an
        // outcome, or an outcome without a description, and indexer lookups would throw.
        var dictionary = new System.Collections.Generic.Dictionary<
            string,
            int
        >
        {
            ["00"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado
            ),
            ["01"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["02"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["03"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado
            ),
            ["AA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AO"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AP"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AQ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AR"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AS"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AT"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AU"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AV"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AW"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AX"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AY"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["AZ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado
            ),
            ["BE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado
            ),
            ["BF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BO"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BP"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BQ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BR"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["BS"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CO"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["CP"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HO"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HP"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HQ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HR"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HS"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HT"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HU"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HV"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HW"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HX"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HY"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["HZ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H1"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H2"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H3"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H4"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H5"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H6"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H7"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H8"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["H9"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ID"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["II"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IO"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IP"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["IQ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PL"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PM"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["PN"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["TA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["YF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZA"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZB"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZC"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZD"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZE"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZF"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZG"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZH"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZI"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZJ"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
            ["ZK"] = Extensoes.ConvertExtentions.To<int>(
                Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado
            ),
        };

        // A new dictionary is returned on each call, so changes made by a caller never leak into
        // later calls.
        return dictionary;
    } 
    #endregion
}
