/*
 * Describes a CNAB 240 payment file layout for bank code 033 with PIX support, exposing fixed
 * identification properties and three code tables. A caller picking a layout can match it by
 * CodigoDoLayout, CodigosDeBanco or Paises. It then uses ObterFinalidades for the purpose codes to
 * offer, ObterOcorrencias to turn a return occurrence code into readable text, and
 * ObterSituacaoDasOcorrencias to turn that same code into a numeric situation. The class has no
 * fields, and every property and method builds its result anew on each call, so callers share no
 * state and no call order is required. The occurrence and situation tables are keyed by the same
 * set of codes and must be edited together.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240
{
    /// <summary>
    /// Implements ILayoutDePagamento purely as static data: nothing here parses or writes file
    /// lines, it only answers identification questions and returns lookup tables keyed by bank
    /// codes.
    /// </summary>
    public class SantanderPag240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// The "033" prefix is the same value as the single entry in CodigosDeBanco, so if either
        /// changes, the other should be checked so the identifier and the bank match list still
        /// describe the same bank.
        /// </summary>
        public string CodigoDoLayout { get { return "033_CNAB240"; } }

        /// <summary>
        /// Free text for display; no code in this class reads it back or compares it.
        /// </summary>
        public string DescricaoDoLayout { get { return "SANTANDER Padrão CNAB 240 com PIX"; } }

        /// <summary>
        /// The getter builds a new list on every access, so a caller that adds or removes entries
        /// changes only its own copy and the next access again returns just "033".
        /// </summary>
        public List<string> CodigosDeBanco { get { return new List<string>() { "033" }; } }

        /// <summary>
        /// Like CodigosDeBanco, a fresh single-item list with "BR" is returned on each read, so
        /// mutating the result never affects later reads.
        /// </summary>
        public List<string> Paises { get { return new List<string>() { "BR" }; } }

        /// <summary>
        /// Reports the enum member LayoutRemessaERetorno as an int through the To&lt;int&gt;()
        /// extension, so comparisons against this property must use the same integer form of the
        /// enum rather than the enum value itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Declared true with no condition; the PIX-related occurrence codes PA through PN in
        /// ObterOcorrencias are the part of this class that backs PIX returns.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// Returns the purpose codes with their descriptions; the keys are the exact strings to
        /// look up or emit, and the values are only labels.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Holds two code families side by side: two-digit codes 01 to 14 plus 99, and
            // five-digit codes 00001 to 00101 plus 99999, with "00005-PP" as a suffixed variant of
            // "00005". Descriptions repeat across families, for example "04" and "00003" both read
            // "Pagamento de Dividendos", but keys never do. A repeated key would make the
            // collection initializer throw ArgumentException every time the method runs.
            Dictionary<string, string> finalidades = new Dictionary<string, string>
            {
                { "01", "Crédito em Conta Corrente" },
                { "02", "Pagamento de Aluguel / Condomínio" },
                { "03", "Pagamento de Duplicatas e Títulos" },
                { "04", "Pagamento de Dividendos" },
                { "05", "Pagamento de Mensalidades Escolares" },
                { "06", "Pagamento de Salário" },
                { "07", "Pagamento a Fornecedor / Honorários" },
                { "08", "Pagamento de Câmbio / Fundos / Bolsas" },
                { "09", "Repasse de Arrecadação / Pagamento de Tributos" },
                { "11", "DOC / TED para Poupança" },
                { "12", "DOC / TED para Depósito Judicial" },
                { "13", "Pensão Alimentícia" },
                { "14", "Restituição de Imposto de Renda" },
                { "99", "Outros" },
                { "00001", "Pagamento de Impostos Tributos e Taxas" },
                { "00002", "Pagamento a Concessionárias Serviço Público" },
                { "00003", "Pagamento de Dividendos" },
                { "00005", "Pagamento a Fornecedores" },
                { "00005-PP", "Pagamento a Fornecedores conta poupança" },
                { "00006", "Pagamento de Honorários" },
                { "00007", "Pagamento de aluguéis e taxas condomínio" },
                { "00008", "Pagamento de duplicatas e títulos" },
                { "00009", "Pagamento de mensalidade escolar" },
                { "00010", "Crédito em conta" },
                { "00012", "Depósito Judicial" },
                { "00101", "Pensão alimentícia" },
                { "99999", "Outros" }
            };
            // Each call yields a newly built dictionary, so a caller may add or remove entries
            // without changing what the next caller receives.
            return finalidades;
        }

        /// <summary>
        /// Maps each occurrence code to its description. Lookups use the default ordinal,
        /// case-sensitive string comparison, so "aa" does not match "AA". An unknown code raises
        /// KeyNotFoundException through the indexer, and TryGetValue avoids that.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Keys are two-character codes, either two digits such as "00" or letter pairs and
            // letter-digit pairs such as "AG" and "A1". Equal descriptions are allowed under
            // different keys, so "A1" and "W1" share one text. The same key twice, for instance a
            // second "99", would make the initializer throw ArgumentException on every call, which
            // is why "99" appears only once here, at the end. Any code added here also needs an
            // entry in ObterSituacaoDasOcorrencias, or it will have text but no situation.
            var ocorrencias = new Dictionary<string, string>
            {
                { "00", "Crédito ou Débito Efetivado" },
                { "01", "Insuficiência de Fundos - Débito Não Efetuado" },
                { "02", "Crédito ou Débito Cancelado pelo Pagador/ Credor" },
                { "03", "Débito Autorizado pela Agência -Efetuado" },
                { "AA", "Controle Inválido" },
                { "AB", "Tipo de Operação Inválido" },
                { "AC", "Tipo de Serviço Inválido" },
                { "AD", "Forma de Lançamento Inválida" },
                { "AE", "Tipo/ Número de Inscrição Inválido(gerado na crítica ou para informar rejeição) *" },
                { "AF", "Código de Convênio Inválido" },
                { "AG", "Agência/ Conta Corrente / DV Inválido" },
                { "AH", "Número Seqüencial do Registro no Lote Inválido" },
                { "AI", "Código de Segmento de Detalhe Inválido" },
                { "AJ", "Tipo de Movimento Inválido" },
                { "AK", "Código da Câmara de Compensação do Banco do Favorecido / Depositário Inválido" },
                { "AL", "Código do Banco do Favorecido ou Depositário Inválido" },
                { "AM", "Agência Mantenedora da Conta Corrente do Favorecido Inválida" },
                { "AN", "Conta Corrente/ DV do Favorecido Inválido" },
                { "AO", "Nome do Favorecido não Informado" },
                { "AP", "Data Lançamento Inválida/ Vencimento Inválido" },
                { "AQ", "Tipo / Quantidade da Moeda Inválido" },
                { "AR", "Valor do Lançamento Inválido" },
                { "AS", "Aviso ao Favorecido - Identificação Inválida" },
                { "AT", "Tipo / Número de Inscrição do Favorecido / Contribuinte Inválido" },
                { "AU", "Logradouro do Favorecido não Informado" },
                { "AV", "Número do Local do Favorecido não Informado" },
                { "AW", "Cidade do Favorecido não Informada" },
                { "AX", "CEP/ Complemento do Favorecido Inválido" },
                { "AY", "Sigla do Estado do Favorecido Inválido" },
                { "AZ", "Código / Nome do Banco Depositário Inválido" },
                { "A1", "Sequencial De Arq. Diverge Do Esperado" },
                { "A2", "Finalidade Do Doc/Ted Invalida" },
                { "A3", "Banco/Tipo Registro/Cod Rem-Ret Invalido" },
                { "A4", "Registro Do Arquivo Remessa Nao Identificado" },
                { "A5", "Registro Header Nao Encontrado" },
                { "A6", "Registro Trailler Nao Encontrado" },
                { "A7", "Remessa Sem Registros Detalhe" },
                { "A8", "Arquivo Com Mais De Um Registro Header" },
                { "A9", "Arquivo Com Mais De Um Registro Trailler" },
                { "BA", "Código/ Nome da Agência Depositário não Informado" },
                { "BB", "Número do Documento Inválido(Seu Número)" },
                { "BC", "Nosso Número Invalido" },
                { "BD", "Inclusão Efetuada com Sucesso" },
                { "BE", "Alteração Efetuada com Sucesso" },
                { "BF", "Exclusão Efetuada com Sucesso" },
                { "BG", "Agência / Conta Impedida Legalmente" },
                { "B1", "Bloqueado Pendente de Autorização" },
                { "B3", "Bloqueado pelo cliente" },
                { "B4", "Bloqueado pela captura de titulo da cobrança" },
                { "B8", "Bloqueado pela Validação de Tributos" },
                { "CA", "Código de barras - Código do Banco Inválido" },
                { "CB", "Código de barras - Código da Moeda Inválido" },
                { "CC", "Código de barras - Dígito Verificador Geral Inválido" },
                { "CD", "Código de barras - Valor do Título Inválido" },
                { "CE", "Código de barras - Campo Livre Inválido" },
                { "CF", "Valor do Documento / Principal / menor que o minimo Inválido" },
                { "CH", "Valor do Desconto Inválido" },
                { "CI", "Valor de Mora Inválido" },
                { "CJ", "Valor da Multa Inválido" },
                { "CK", "Valor do IR Inválido" },
                { "CL", "Valor do ISS Inválido" },
                { "CG", "Valor do Abatimento inválido" },
                { "CM", "Valor do IOF Inválido" },
                { "CN", "Valor de Outras Deduções Inválido" },
                { "CO", "Valor de Outros Acréscimos Inválido" },
                { "HA", "Lote Não Aceito" },
                { "HB", "Inscrição da Empresa Inválida para o Contrato" },
                { "HC", "Convênio com a Empresa Inexistente / Inválido para o Contrato" },
                { "HD", "Agência / Conta Corrente da Empresa Inexistente/ Inválida para o Contrato" },
                { "HE", "Tipo de Serviço Inválido para o Contrato 34 de 35" },
                { "HF", "Conta Corrente da Empresa com Saldo Insuficiente" },
                { "HG", "Lote de Serviço fora de Seqüência" },
                { "HH", "Lote de Serviço Inválido" },
                { "HI", "Arquivo não aceito" },
                { "HJ", "Tipo de Registro Inválido" },
                { "HL", "Versão de Layout Inválida" },
                { "HU", "Hora de Envio Inválida" },
                { "IA", "Pagamento exclusive em Cartório" },
                { "IJ", "Competência ou Período de Referencia ou Numero da Parcela invalido" },
                { "IL", "Código Pagamento / Receita não numérico ou com zeros" },
                { "IM", "Município Invalido" },
                { "IN", "Numero Declaração Invalido" },
                { "IO", "Numero Etiqueta invalido" },
                { "IP", "Numero Notificação invalido" },
                { "IQ", "Inscrição Estadual invalida" },
                { "IR", "Divida Ativa Invalida" },
                { "IS", "Valor Honorários ou Outros Acréscimos invalido" },
                { "IT", "Período Apuração invalido" },
                { "IU", "Valor ou Percentual da Receita invalido" },
                { "IV", "Numero Referencia invalido" },
                { "PA", "Pix não efetivado" },
                { "PB", "Transação interrompida devido a erro no PSP do Recebedor" },
                { "PC", "Número da conta transacional encerrada no PSP do Recebedor" },
                { "PD", "Tipo incorreto para a conta transacional especificada" },
                { "PE", "Tipo de transação não é suportado/autorizado na conta transacional especificada" },
                { "PF", "CPF/CNPJ do usuário recebedor não é consistente com o titular da conta transacional especificada" },
                { "PG", "CPF/CNPJ do usuário recebedor incorreto" },
                { "PH", "Ordem rejeitada pelo PSP do Recebedor" },
                { "PI", "ISPB do PSP do Pagador inválido ou inexistente" },
                { "PJ", "Chave não cadastrada no DICT" },
                { "PK", "Qr Code Invalido/Vencido" },
                { "PL", "Forma De Iniciação Invalida" },
                { "PM", "Chave inválida ou inválida para o Favorecido" },
                { "PN", "Chave De Pagamento Não Informada" },
                { "SC", "Validação parcial" },
                { "TA", "Lote não Aceito - Totais do Lote com Diferença" },
                { "W1", "Sequencial De Arq. Diverge Do Esperado" },
                { "WW", "Duplicidade De Sequencial De Arquivo" },
                { "XB", "Número de Inscrição do Contribuinte Inválido" },
                { "XC", "Código do Pagamento ou Competência ou Número de Inscrição Inválido" },
                { "XF", "Código do Pagamento ou Competência não Numérico ou igual á zeros" },
                { "YA", "Título não Encontrado" },
                { "YB", "Identificação Registro Opcional Inválido" },
                { "YC", "Código Padrão Inválido" },
                { "YD", "Código de Ocorrência Inválido" },
                { "YE", "Complemento de Ocorrência Inválido" },
                { "YF", "Alegação já Informada" },
                { "ZA", "Transferencia Devolvida" },
                { "ZB", "Transferencia mesma titularidade não permitida" },
                { "ZC", "Código pagamento Tributo inválido" },
                { "ZD", "Competência Inválida" },
                { "ZE", "Título Bloqueado na base" },
                { "ZF", "Sistema em Contingência – Título com valor maior que referência" },
                { "ZG", "Sistema em Contingência – Título vencido (pagamento de cobrança)" },
                { "ZH", "Sistema em contingência - Título indexado" },
                { "ZI", "Beneficiário divergente" },
                { "ZJ", "Limite de pagamentos parciais excedido" },
                { "ZK", "Título já liquidado" },
                { "ZT", "Valor outras entidades inválido" },
                { "ZU", "Sistema Origem Inválido" },
                { "ZW", "Banco Destino não recebe DOC" },
                { "ZX", "Banco Destino inoperante para DOC" },
                { "ZY", "Código do Histórico de Credito Invalido" },
                { "ZV", "Autorização iniciada no Internet Banking" },
                //adicionais
                { "Z0", "Conta com bloqueio*" },
                { "Z1", "Conta fechada. É necessário ativar a conta*" },
                { "Z2", "Conta com movimento controlado*" },
                { "Z3", "Conta cancelada*" },
                { "Z4", "Registro inconsistente (Título) *" },
                { "Z5", "Apresentação indevida(Título) *" },
                { "Z6", "Dados do destinatário inválidos*" },
                { "Z7", "Agência ou conta destinatária do crédito inválida*" },
                { "Z8", "Divergência na titularidade*" },
                { "Z9", "Conta destinatária do crédito encerrada*" },
                { "C1", "COMPROR – Devolvido por outros bancos**" },
                { "C2", "COMPROR – Recusado**" },
                { "C3", "COMPROR – Rejeitado por sistema**" },
                { "C4", "COMPROR – Rejeitado por horário**" },
                { "C6", "COMPROR – Aprovado**" },
                { "C7", "COMPROR – Compromisso Inválido**" },
                /// não estava na lista, mas aparece na tela de não conciliados
                { "99", "Bloqueado Outros Motivos" }
            };
            // Returns the freshly built table; nothing is cached, so the full initializer runs
            // again on each call.
            return ocorrencias;
        }

        /// <summary>
        /// Classifies every occurrence code into a situation stored as int. Only "00" and "03"
        /// become Liquidado, only "BD" and "BE" become Agendado, only "ZA" becomes Estorno, and
        /// every other code, including "BF" and "SC", becomes Rejeitado. A code missing from this
        /// table has no situation at all and is not treated as Rejeitado by this class.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // The keys match those of ObterOcorrencias one for one and in the same order, so both
            // tables answer for the same codes. Worked example: a return carrying "BD" reads as
            // "Inclusão Efetuada com Sucesso" in the description table and as Agendado here. "ZA"
            // reads as "Transferencia Devolvida" and Estorno, and "01" reads as "Insuficiência de
            // Fundos - Débito Não Efetuado" and Rejeitado. Values are converted with To<int>(), so
            // readers compare against the integer form of SituacaoDaOcorrenciaEnum.
            var situacoes = new Dictionary<string, int>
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
        { "A1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "A9", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
        { "BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
        { "BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "B1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "B3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "B4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "B8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
        { "HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "IV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
        { "SC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "W1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "WW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "XB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "XC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "XF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZA", SituacaoDaOcorrenciaEnum.Estorno.To<int>() },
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
        { "ZT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "ZV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z0", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "Z9", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "C7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
        { "99", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };

            // Like the other tables, a new dictionary is returned on each call, so edits by one
            // caller do not reach another.
            return situacoes;
        }


    }
}
