/*
 * Describes one bank payment file layout, identified as "755_CNAB240", to code that works through
 * the ILayoutDePagamento interface. Fixed identity properties state which bank code and country
 * the layout covers, and that it serves both remittance and return files. Three lookup methods
 * each build and return a fresh dictionary: payment purpose codes to descriptions, occurrence
 * codes to messages, and the same occurrence codes to a status from SituacaoDaOcorrenciaEnum. The
 * two occurrence maps share one key set, so a single code can be given both a message and a
 * status. No state is kept between calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240
{
    /// <summary>
    /// Implements ILayoutDePagamento with no fields and no constructor logic. Every property
    /// returns a constant or a newly built object, and every method builds its table from literals,
    /// so any two instances answer identically and the members can be called in any order. The only
    /// rule that spans members is that the occurrence keys in ObterOcorrencias and
    /// ObterSituacaoDasOcorrencias must stay in step. Keeping them in step lets any code that has a
    /// message also have a status. A code added to only one table would be described but not
    /// classified, or the reverse.
    /// </summary>
    public class BankOfAmericaCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Constant identifier for this layout, returned unchanged on every read. Its leading "755"
        /// is the same value held as the only entry in CodigosDeBanco, and the suffix names the
        /// CNAB 240 format. If the bank code here is changed, the list in CodigosDeBanco needs the
        /// matching change to keep the two consistent.
        /// </summary>
        public string CodigoDoLayout => "755_CNAB240";
        /// <summary>
        /// Human-readable label returned unchanged on every read. Unlike CodigoDoLayout, it carries
        /// the bank name rather than the bank code, so it is meant for display rather than for
        /// matching.
        /// </summary>
        public string DescricaoDoLayout => "Banco Bank of America CNAB 240";
        /// <summary>
        /// The getter is expression-bodied, so each read builds a new one-element List holding
        /// "755". A caller that adds or removes items changes only its own copy, and the next read
        /// again returns just "755". Two reads also return different List objects, so a reference
        /// comparison between them is false even though their contents match. Compare contents, not
        /// references.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"755"};
        /// <summary>
        /// Same pattern as CodigosDeBanco. It is a one-element list holding the two-letter ISO 3166
        /// country code "BR", rebuilt on every read, so changes made by a caller never carry over
        /// to later reads.
        /// </summary>
        public List<string> Paises => new List<string> {"BR"};
        /// <summary>
        /// The interface holds the layout kind as an int, so the enum member LayoutRemessaERetorno
        /// is converted with the To&lt;int&gt; extension on each read. The member name declares
        /// this layout for both outgoing remittance and incoming return files. Code that compares
        /// against this property has to convert the enum member the same way rather than compare
        /// enum to int directly.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Constant false, declaring through ILayoutDePagamento that this layout has no Pix
        /// support. No member of this class builds or describes any Pix-specific codes.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Returns the payment purpose table, mapping a purpose code to its Portuguese description.
        /// Keys come in two widths: two-digit codes "01" to "13", and five-digit codes from "00001"
        /// up to "00520", with gaps in the five-digit range. Both widths live in one dictionary, so
        /// a caller can look up either kind without first knowing which one a record carries. A
        /// Dictionary&lt;string, string&gt; built this way uses the default ordinal, case-sensitive
        /// string comparer, so lookups match only exact strings.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The two widths are separate code sets, not padded forms of each other. For example,
            // "10" maps to "Transferência Internacional em Real" while "00010" maps to "Crédito em
            // Conta", and "1" matches nothing, so callers must pass the code exactly as stored.
            // The same text can appear under both widths, as "Pagamento de Salários" does for "06"
            // and "00004", so a description does not identify a single key. The indexer-style
            // initializer assigns rather than adds, so a repeated key would silently replace the
            // earlier entry instead of throwing.
            return new Dictionary<string, string>
            {
                ["01"] = "Crédito em Conta",
                ["02"] = "Pagamento de Aluguel/Condomínio",
                ["03"] = "Pagamento de Duplicata/Títulos",
                ["04"] = "Pagamento de Dividendos",
                ["05"] = "Pagamento de Mensalidade Escolar",
                ["06"] = "Pagamento de Salários",
                ["07"] = "Pagamento a Fornecedores",
                ["08"] = "Operações de Câmbios/Fundos/Bolsa de Valores",
                ["09"] = "Repasse de Arrecadação/Pagamento de Tributos",
                ["10"] = "Transferência Internacional em Real",
                ["11"] = "DOC para Poupança",
                ["12"] = "DOC para Depósito Judicial",
                ["13"] = "Outros",
                ["00001"] = "Pagamento de Impostos, Tributos e Taxas",
                ["00002"] = "Pagamento à Concessionárias de Serviço Público",
                ["00003"] = "Pagamentos de Dividendos",
                ["00004"] = "Pagamento de Salários",
                ["00005"] = "Pagamento de Fornecedores",
                ["00006"] = "Pagamento de Honorários",
                ["00007"] = "Pagamento de Aluguéis e Taxas de Condomínio",
                ["00008"] = "Pagamento de Duplicatas e Títulos",
                ["00009"] = "Pagamento de Mensalidade Escolar",
                ["00010"] = "Crédito em Conta",
                ["00011"] = "Pagamento a Corretoras",
                ["00100"] = "Depósito Judicial",
                ["00101"] = "Pensão Alimentícia",
                ["00200"] = "Transferência Internacional em Reais",
                ["00201"] = "Ajuste Posição Mercado Futuro",
                ["00202"] = "Repasse de Valores do BNDES",
                ["00203"] = "Liquidação de Compromissos Junto ao BNDES",
                ["00204"] = "Operações de Compra e Venda de Ações",
                ["00205"] = "Contratos Referenciados em Ações ou Índices de Ações - Bolsas de Valores, de Mercadorias e de futuros",
                ["00206"] = "Operação de Câmbio",
                ["00300"] = "Restituição de Imposto de Renda",
                ["00500"] = "Restituição de Prêmios de Seguros",
                ["00501"] = "Pagamento de Indenização de Sinistro de Seguro",
                ["00502"] = "Pagamento de Prêmio de Co-Seguro",
                ["00503"] = "Restituição de Prêmio de Co-Seguro",
                ["00504"] = "Pagamento de Indenização de Sinistro de Co-Seguro",
                ["00505"] = "Pagamento de Prêmio de Resseguro",
                ["00506"] = "Restituição de Prêmio de Resseguro",
                ["00507"] = "Pagamento de Indenização de Sinistro de Resseguro",
                ["00508"] = "Restituição de Indenização de Sinistro de Resseguro",
                ["00509"] = "Pagamento de Despesas com Sinistros",
                ["00510"] = "Pagamento de Inspeções/Vistorias Prévias",
                ["00511"] = "Pagamento de Resgate de Título da Capitalização",
                ["00512"] = "Pagamento de Sorteio de Título de Capitalização",
                ["00513"] = "Pagamento de Devolução de Mensalidade de Título de Capitalização",
                ["00514"] = "Restituição de Contribuição de Plano Previdenciário",
                ["00515"] = "Pagamento de Benefício Previdenciário de Pecúlio",
                ["00516"] = "Pagamento de Benefício Previdenciário de Pensão",
                ["00517"] = "Pagamento de Benefício Previdenciário de Aposentadoria",
                ["00518"] = "Pagamento de Resgate Previdenciário",
                ["00519"] = "Pagamento de Comissão de Corretagem",
                ["00520"] = "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência"
            };
        }   
        
         /// <summary>
         /// Returns the occurrence table that turns a two-character code into its Portuguese
         /// message. Codes are either numeric, "00" to "03", or a letter followed by a letter or
         /// digit, grouped by leading letter. For example, "H1" to "H9" follow "HA" to "HZ", and
         /// "U0" to "U9" follow "UA" to "UZ". The keys here are the same set as in
         /// ObterSituacaoDasOcorrencias. A code added or removed in one method should be matched in
         /// the other so that both lookups keep answering for it.
         /// </summary>
         public Dictionary<string,string> ObterOcorrencias()
        {
            // A new dictionary is built on every call, so callers may edit the result without
            // affecting later calls. The cost is rebuilding the whole table each time, so a caller
            // doing many lookups can hold on to one returned instance. As with the purpose table,
            // keys match exactly and case-sensitively, so "aa" does not find "AA", and " AA" with
            // a leading space finds nothing. Two codes, "ZK" and "ZZ", share the same message, so
            // the message text cannot be used to recover a unique code.
            return new Dictionary<string, string>
            {
                ["00"] = "Crédito ou Débito Efetivado",
                ["01"] = "Insuficiência de Fundos - Débito Não Efetuado",
                ["02"] = "Crédito ou Débito Cancelado pelo Pagador/Credor",
                ["03"] = "Débito Autorizado pela Agência - Efetuado",
                ["AA"] = "Controle Inválido",
                ["AB"] = "Tipo de Operação Inválido",
                ["AC"] = "Tipo de Serviço Inválido",
                ["AD"] = "Forma de Lançamento Inválida",
                ["AE"] = "Tipo/Número de Inscrição Inválido",
                ["AF"] = "Código de Convênio Inválido",
                ["AG"] = "Agência/Conta Corrente/DV Inválido",
                ["AH"] = "Nº Seqüencial do Registro no Lote Inválido",
                ["AI"] = "Código de Segmento de Detalhe Inválido",
                ["AJ"] = "Tipo de Movimento Inválido",
                ["AK"] = "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido",
                ["AL"] = "Código do Banco Favorecido ou Depositário Inválido",
                ["AM"] = "Agência Mantenedora da Conta Corrente do Favorecido Inválida",
                ["AN"] = "Conta Corrente/DV do Favorecido Inválido",
                ["AO"] = "Nome do Favorecido Não Informado",
                ["AP"] = "Data Lançamento Inválido",
                ["AQ"] = "Tipo/Quantidade da Moeda Inválido",
                ["AR"] = "Valor do Lançamento Inválido",
                ["AS"] = "Aviso ao Favorecido - Identificação Inválida",
                ["AT"] = "Tipo/Número de Inscrição do Favorecido Inválido",
                ["AU"] = "Logradouro do Favorecido Não Informado",
                ["AV"] = "Nº do Local do Favorecido Não Informado",
                ["AW"] = "Cidade do Favorecido Não Informada",
                ["AX"] = "CEP/Complemento do Favorecido Inválido",
                ["AY"] = "Sigla do Estado do Favorecido Inválida",
                ["AZ"] = "Código/Nome do Banco Depositário Inválido",
                ["BA"] = "Código/Nome da Agência Depositária Não Informado",
                ["BB"] = "Seu Número Inválido",
                ["BC"] = "Nosso Número Inválido",
                ["BD"] = "Inclusão Efetuada com Sucesso",
                ["BE"] = "Alteração Efetuada com Sucesso",
                ["BF"] = "Exclusão Efetuada com Sucesso",
                ["BG"] = "Agência/Conta Impedida Legalmente",
                ["BH"] = "Empresa não pagou salário",
                ["BI"] = "Falecimento do mutuário",
                ["BJ"] = "Empresa não enviou remessa do mutuário",
                ["BK"] = "Empresa não enviou remessa no vencimento",
                ["BL"] = "Valor da parcela inválida",
                ["BM"] = "Identificação do contrato inválida",
                ["BN"] = "Operação de Consignação Incluída com Sucesso",
                ["BO"] = "Operação de Consignação Alterada com Sucesso",
                ["BP"] = "Operação de Consignação Excluída com Sucesso",
                ["BQ"] = "Operação de Consignação Liquidada com Sucesso",
                ["BR"] = "Reativação Efetuada com Sucesso",
                ["BS"] = "Suspensão Efetuada com Sucesso",
                ["CA"] = "Código de Barras - Código do Banco Inválido",
                ["CB"] = "Código de Barras - Código da Moeda Inválido",
                ["CC"] = "Código de Barras - Dígito Verificador Geral Inválido",
                ["CD"] = "Código de Barras - Valor do Título Inválido",
                ["CE"] = "Código de Barras - Campo Livre Inválido",
                ["CF"] = "Valor do Documento Inválido",
                ["CG"] = "Valor do Abatimento Inválido",
                ["CH"] = "Valor do Desconto Inválido",
                ["CI"] = "Valor de Mora Inválido",
                ["CJ"] = "Valor da Multa Inválido",
                ["CK"] = "Valor do IR Inválido",
                ["CL"] = "Valor do ISS Inválido",
                ["CM"] = "Valor do IOF Inválido",
                ["CN"] = "Valor de Outras Deduções Inválido",
                ["CO"] = "Valor de Outros Acréscimos Inválido",
                ["CP"] = "Valor do INSS Inválido",
                ["DP"] = "Rejeição por Duplicidade no CashPro Payments",
                ["DT"] = "Transação Excluída pelo Cliente no CashPro Payments\r\n",
                ["HA"] = "Lote Não Aceito",
                ["HB"] = "Inscrição da Empresa Inválida para o Contrato",
                ["HC"] = "Convênio com a Empresa Inexistente/Inválido para o Contrato",
                ["HD"] = "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato",
                ["HE"] = "Tipo de Serviço Inválido para o Contrato",
                ["HF"] = "Conta Corrente da Empresa com Saldo Insuficiente",
                ["HG"] = "Lote de Serviço Fora de Seqüência",
                ["HH"] = "Lote de Serviço Inválido",
                ["HI"] = "Arquivo não aceito",
                ["HJ"] = "Tipo de Registro Inválido",
                ["HK"] = "Código Remessa / Retorno Inválido",
                ["HL"] = "Versão de layout inválida",
                ["HM"] = "Mutuário não identificado",
                ["HN"] = "Tipo do beneficio não permite empréstimo",
                ["HO"] = "Beneficio cessado/suspenso",
                ["HP"] = "Beneficio possui representante legal",
                ["HQ"] = "Beneficio é do tipo PA (Pensão alimentícia)",
                ["HR"] = "Quantidade de contratos permitida excedida",
                ["HS"] = "Beneficio não pertence ao Banco informado",
                ["HT"] = "Início do desconto informado já ultrapassado",
                ["HU"] = "Número da parcela inválida",
                ["HV"] = "Quantidade de parcela inválida",
                ["HW"] = "Margem consignável excedida para o mutuário dentro do prazo do contrato",
                ["HX"] = "Empréstimo já cadastrado",
                ["HY"] = "Empréstimo inexistente",
                ["HZ"] = "Empréstimo já encerrado",
                ["H1"] = "Arquivo sem trailer",
                ["H2"] = "Mutuário sem crédito na competência",
                ["H3"] = "Não descontado – outros motivos",
                ["H4"] = "Retorno de Crédito não pago",
                ["H5"] = "Cancelamento de empréstimo retroativo",
                ["H6"] = "Outros Motivos de Glosa",
                ["H7"] = "Margem consignável excedida para o mutuário acima do prazo do contrato",
                ["H8"] = "Mutuário desligado do empregador",
                ["H9"] = "Mutuário afastado por licença",
                ["IA"] = "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício",
                ["IB"] = "Benefício suspenso/cessado pela APS ou Sisobi",
                ["IC"] = "Benefício suspenso por dependência de cálculo",
                ["ID"] = "Benefício suspenso/cessado pela inspetoria/auditoria",
                ["IE"] = "Benefício bloqueado para empréstimo pelo beneficiário",
                ["IF"] = "Benefício bloqueado para empréstimo por TBM ",
                ["IG"] = "Benefício está em fase de concessão de PA ou desdobramento",
                ["IH"] = "Benefício cessado por óbito",
                ["II"] = "Benefício cessado por fraude",
                ["IJ"] = "Benefício cessado por concessão de outro benefício",
                ["IK"] = "Benefício cessado: estatutário transferido para órgão de origem",
                ["IL"] = "Empréstimo suspenso pela APS",
                ["IM"] = "Empréstimo cancelado pelo banco",
                ["IN"] = "Crédito transformado em PAB",
                ["IO"] = "Término da consignação foi alterado",
                ["IP"] = "Fim do empréstimo ocorreu durante período de suspensão ou concessão",
                ["IQ"] = "Empréstimo suspenso pelo banco",
                ["IR"] = "Não averbação de contrato – quantidade de parcelas/competências",
                ["JB"] = "Documento devolvido pelo banco destinatário",
                ["TA"] = "Lote não Aceito - Totais do Lote com Diferença",
                ["UA"] = "Data de Vencimento Inválida",
                ["UB"] = "Tipo de DARF Inválido",
                ["UC"] = "Período de Apuração DARF Inválido",
                ["UD"] = "Percentual Cálculo DARF Inválido",
                ["UE"] = "Código Receita Inválido",
                ["UF"] = "Grupo de Receita Inválido",
                ["UG"] = "Tipo O de Receita Inválido",
                ["UH"] = "Valores Inválidos",
                ["UI"] = "Referência Inválida",
                ["UJ"] = "Inscr. Estadual ou Código do Município Inválido",
                ["UK"] = "Inscr. Dívida Ativa ou Núm da Etiqueda Inválido",
                ["UL"] = "Número Parcelamento/AIIM/OEICM Inválido",
                ["UM"] = "Número Inscr. GRCI Inexistente Ou Inválido",
                ["UN"] = "Competência Inválida",
                ["UO"] = "Cei Inválido ou não Informado",
                ["UP"] = "Código Outras Entidades Inválido",
                ["UQ"] = "Dígito Inscrição Inválido",
                ["UR"] = "Data Pagamento Menor que o Limite Inferior",
                ["US"] = "Data Pagamento Maior que o Limite Superior",
                ["UT"] = "DEICMEME / DI Inválido",
                ["UU"] = "Identif. Documento Inválido ou não Informado",
                ["UV"] = "Código de Pagamento Inválido",
                ["UW"] = "Cod. Identificador Contribuinte GPS Inválido",
                ["UX"] = "Identificador do Contribuinte Inválido",
                ["UY"] = "Quota Inválida",
                ["UZ"] = "Ano Exercício Inválido",
                ["U0"] = "Empresa/Concessionária não Cadastrada",
                ["U1"] = "Tributo não Cadastrado",
                ["U2"] = "Recebimento Inválido. Cota Única Vencida",
                ["U3"] = "Recebimento Inválido. Parcela Vencida",
                ["U4"] = "Recebimento Inválido. Documento Atrasado",
                ["U5"] = "Conta já está programada para Pagamento",
                ["U6"] = "Data de Débito Excede o Prazo Limite de Pagamento",
                ["U7"] = "Canal de Acolhimento Inválido p/ este Tributo\r\n",
                ["U8"] = "Permitido Pagar Somente IPTU desse Exercício",
                ["U9"] = "Erro Genérico",
                ["YA"] = "Título Não Encontrado",
                ["YB"] = "Identificador Registro Opcional Inválido",
                ["YC"] = "Código Padrão Inválido",
                ["YD"] = "Código de Ocorrência Inválido",
                ["YE"] = "Complemento de Ocorrência Inválido",
                ["YF"] = "Alegação já Informada",
                ["ZA"] = "Agência / Conta do Favorecido Substituída",
                ["ZB"] = "Divergência entre o primeiro e último nome do beneficiário versus primeiro e último nome na Receita Federal",
                ["ZC"] = "Confirmação de Antecipação de Valor",
                ["ZD"] = "Antecipação parcial de valor",
                ["ZE"] = "Título bloqueado na base",
                ["ZF"] = "Sistema em contingência – título valor maior que referência",
                ["ZG"] = "Sistema em contingência – título vencido",
                ["ZH"] = "Sistema em contingência – título indexado",
                ["ZI"] = "Beneficiário divergente",
                ["ZJ"] = "Limite de pagamentos parciais excedido",
                ["ZK"] = "Erro Genérico no CashPro Payments",
                ["ZZ"] = "Erro Genérico no CashPro Payments"

            };
        }
        
        /// <summary>
        /// Classifies each occurrence code into one of three SituacaoDaOcorrenciaEnum members,
        /// returned as int through the To&lt;int&gt; extension rather than as the enum itself. Only
        /// "00", "03" and "BQ" map to Liquidado. The codes "BD", "BE", "BF", "BN", "BO", "BP",
        /// "BR", "BS", "ZC" and "ZD" map to Agendado, and every other code maps to Rejeitado. The
        /// status does not follow from the message text: "BD", whose message reports a successful
        /// inclusion, counts as Agendado, not Liquidado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {

            // Worked cases: "00" yields Liquidado, "BN" yields Agendado, and "02", a credit or
            // debit cancelled by the payer, yields Rejeitado. "ZA", whose message reports a
            // substituted payee account, also yields Rejeitado. A code absent from this table,
            // such as "XX", has no entry at all rather than a default status, so the caller's
            // handling of a missing key decides the outcome. The indexer-style initializer would
            // let a duplicated key silently overwrite an earlier status, which matters when adding
            // rows to this long list by hand.
            return new Dictionary<string, int>
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["02"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["03"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["AA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["AZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BD"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BE"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BF"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["BN"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BO"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BP"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BQ"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["BR"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["BS"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["CA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["CP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["DT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["HZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H6"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H7"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H8"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["H9"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ID"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["II"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["IR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["JB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["TA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["US"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["UZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U0"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U6"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U7"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U8"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["U9"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["YF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZC"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["ZD"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(),
                ["ZE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["ZZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()
            };
        }
    }
}
