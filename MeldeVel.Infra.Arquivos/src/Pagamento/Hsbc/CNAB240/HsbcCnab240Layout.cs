/*
 * Supplies the fixed description of a CNAB 240 payment file layout tied to bank code 399, together
 * with the lookup tables used to read and classify its codes. Scalar members give the layout
 * identifier, description, bank codes, country, layout type and Pix flag. Three methods return
 * tables: payment purpose codes to descriptions, occurrence codes to descriptions, and occurrence
 * codes to a situation value. Every member is expression-bodied and builds a new object on each
 * access, so the class holds no state, needs no call order, and a caller that edits a returned
 * list or dictionary does not affect later calls.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240
{
    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Tipos.Extensoes;
    using System.Collections.Generic;

    using static MeldeVel.Infra.Arquivos.Layouts.EnumTipoLayoutGenerico;

    /// <summary>
    /// Implements ILayoutDePagamento with no fields or constructor logic, so any two instances
    /// return equal data and an instance can be created wherever the interface is needed.
    /// </summary>
    public class HsbcCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// The "399" prefix of this identifier is the same value as the single entry in
        /// CodigosDeBanco; changing one without the other leaves the identifier and the bank list
        /// naming different banks.
        /// </summary>
        public string CodigoDoLayout     => "399_CNAB240";
        
        /// <summary>
        /// Human-readable label only; nothing in this class reads it back.
        /// </summary>
        public string DescricaoDoLayout => "HSBC Padrão CNAB 240";
        
        /// <summary>
        /// A new one-element list is built on every read, so adding a bank code to the returned
        /// list is lost on the next access; to support another bank the literal here must change.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "399" };
        
        /// <summary>
        /// Holds the two-letter country code "BR" as its only entry and, like CodigosDeBanco, is
        /// rebuilt on each access.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };
        
        /// <summary>
        /// Exposes the layout type as an int by passing the statically imported enum member
        /// LayoutRemessaERetorno through the To&lt;int&gt; extension, so callers compare against an
        /// integer rather than the enum type.
        /// </summary>
        public int TipoLayout => LayoutRemessaERetorno.To<int>();
        
        /// <summary>
        /// Constant false; none of the members below carry any Pix-specific codes or data.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Keys are two-character, zero-padded strings running contiguously from "01" to "22" plus
        /// "50", 23 entries in all, so a lookup with "1" or an int finds nothing. A duplicate key
        /// in this collection initializer would throw ArgumentException each time the method is
        /// called, not at compile time.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades() =>
            new Dictionary<string, string>
            {
                {  "01", "Crédito em Conta Corrente" },
                {  "02", "Pagamento de Aluguel/Condomínio" },
                {  "03", "Pagamento de Duplicata/Títulos" },
                {  "04", "Pagamento de Dividendos" },
                {  "05", "Pagamento de Mensalidade Escolar" },
                {  "06", "Pagamento de Salários" },
                {  "07", "Pagamento a Fornecedores/Honorários" },
                {  "08", "Operações de Câmbios/Fundos/Bolsa de Valores" },
                {  "09", "Repasse de Arrecadação/Pagamento de Tributos" },
                {  "10", "Transferência Internacional em Reais" },
                {  "11", "DOC para Poupança (exclusivo para conta poupança)" },
                {  "12", "DOC para Depósito Judicial" },
                {  "13", "Pensão Alimentícia" },
                {  "14", "Restituição Imposto de Renda" },
                {  "15", "DOC Fgts LC 110/01" },
                {  "16", "Pagamento de bolsa auxílio" },
                {  "17", "Remuneração a cooperado" },
                {  "18", "Pagamento de honorários" },
                {  "19", "Pagamento de prebenda (Remuneração a Padres e Sacerdotes)" },
                {  "20", "Doação com Incentivo Fiscal" },
                {  "21", "Patrocínio com Incentivo Fiscal" },
                {  "22", "Restituição de Tributos" },
                {  "50", "Transferência de Conta Salário" },
            };
        
        /// <summary>
        /// Keys mix two-digit numeric codes and two-letter codes and are matched with the
        /// dictionary's default case-sensitive string comparison, so "aa" does not find "AA". "O1",
        /// "O2" and "O3" begin with the letter O and are different keys from "01" (insufficient
        /// funds) and "02" (cancellation accepted); the initializer would throw on a duplicate,
        /// which confirms they differ. Two keys can share a description, as "40" and "HD" both do,
        /// so the text alone cannot be turned back into a unique code. Looking up an unlisted code
        /// with the indexer throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias() =>
            new Dictionary<string, string>
            {
                { "00", "Crédito Efetuado" },
                { "01", "Insuficiência de Fundos - Débito não efetuado" },
                { "02", "Cancelamento aceito" },
                { "34", "Conta corrente de débito bloqueada" },
                { "40", "Conta corrente/Poupança para crédito bloqueada" },
                { "42", "Código de Barras inválido" },
                { "51", "Data desconto inválida" },
                { "52", "Data desconto maior que data vencimento" },
                { "54", "Valor do desconto inválido" },
                { "56", "Compromisso de Agendamento Automático incorreto" },
                { "57", "Compromisso de Agendamento Automático já processado" },
                { "58", "Compromisso de Agendamento Automático não encontrado" },
                { "59", "Compromisso de Agendamento Automático com valor inválido" },
                { "60", "Compromisso de Agendamento Automático com Data de vencimento inválida" },
                { "61", "Número do Documento da parcela Cobrança Não Registrada HSBC inválido" },
                { "62", "Valor do Lançamento da parcela Cobrança Não Registrada HSBC inválido" },
                { "63", "Código do Documento da parcela Cobrança Não Registrada HSBC inválido" },
                { "64", "Data do vencimento da parcela Cobrança Não Registrada HSBC inválida" },
                { "65", "Parcela Cobrança Não Registrada HSBC já cadastrada" },
                { "66", "Valor acima de R$ 999999999,99" },
                { "72", "Título Inativo" },
                { "73", "Título bloqueado pelo cedente" },
                { "74", "Título inexistente" },
                { "75", "Cedente informado inexistente" },
                { "76", "CPF/CNPJ do credor divergente/Inválido" },
                { "77", "Agência e/ou CONTA CORRENTE encerrada" },
                { "78", "Agência e/ou CONTA CORRENTE inválida/inexistente" },
                { "79", "Dados do Credor inválido" },
                { "80", "Motivo não esclarecido" },
                { "81", "Processo indisponível no momento" },
                { "83", "Tipo de Conta diferenciada" },
                { "90", "Título Pago em duplicidade" },
                { "92", "Valor a pagar igual a zeros" },
                { "93", "Valor desconto maior que título" },
                { "94", "Valor do título não confere" },
                { "95", "Título já baixado" },
                { "96", "Título já devolvido" },
                { "97", "Título já liquidado" },
                { "AA", "Controle Inválido" },
                { "AC", "Tipo de Serviço inválido" },
                { "AG", "Agência/Conta Corrente/DV inválido" },
                { "AJ", "Tipo de movimento inválido" },
                { "AK", "Código da Câmara de Compensação do Banco favorecido/depositário inválido" },
                { "AL", "Código do Banco favorecido/depositário inválido" },
                { "AM", "Banco, Agência do favorecido inválida" },
                { "AN", "Conta Corrente do favorecido inválida" },
                { "AO", "Nome favorecido não informado" },
                { "AP", "Data lançamento inválida" },
                { "AQ", "Tipo ou Quantidade da Moeda inválido" },
                { "AR", "Valor do lançamento inválido" },
                { "AT", "Tipo/Número de Inscrição do favorecido inválido" },
                { "AU", "Logradouro do favorecido não informado (agência)" },
                { "AZ", "Código Banco depositário inválido" },
                { "BB", "Seu número inválido" },
                { "BC", "Nosso número inválido" },
                { "BD", "Confirmação pagamento agendado" },
                { "BG", "Pagamento não permitido neste canal" },
                { "BN", "Contrato sem opção outra Camara" },
                { "BO", "Banco não esta operando C/TED" },
                { "BP", "Conta Pendente / Paralisada" },
                { "CB", "Código moeda inválido-barras" },
                { "CC", "Código dígito verificador inválido#barras" },
                { "CD", "Valor do barras divergente" },
                { "CE", "Área livre inválida-barras" },
                { "CP", "Valor do INSS inválido" },
                { "CQ", "Código de pagamento de Guia da Previdência Social inválido" },
                { "CR", "Competência inválida" },
                { "CS", "Identificação do contribuinte inválida" },
                { "CT", "Outros erros" },
                { "DA", "Código da Receita Inválido/Incorreto" },
                { "DC", "Número Referência Inválido/Incorreto" },
                { "DE", "Valor Receita Bruta Inválido/Incorreto" },
                { "DG", "Percentual Informado Inválido/Incorreto" },
                { "HA", "Lote não Aceito" },
                { "HB", "CPF/CNPJ do originador diverge do cadastrado" },
                { "HC", "Convênio com a empresa inexistente/inválido para o contrato" },
                { "HD", "Conta corrente/Poupança para crédito bloqueada" },
                { "HE", "Tipo de pagamento não permitido para o contrato" },
                { "HF", "Valor compromisso excede valor limite diário" },
                { "HJ", "Sem Convênio com Empresa Credora" },
                { "HK", "Código Remessa / Retorno Inválido" },
                { "O1", "OP Pendente" },
                { "O2", "OP Resgatada" },
                { "O3", "OP Estornada" },
                { "OH", "Contrato cancelado" },               
                { "YW", "Problemas operacionais" },
            };

        /// <summary>
        /// Classifies each occurrence code for the situation logic: "00" maps to Liquidado, "BD"
        /// maps to Agendado, and every other key maps to Rejeitado, each stored as an int through
        /// To&lt;int&gt; rather than as the enum. Example: a return line carrying "BD" is described
        /// as "Confirmação pagamento agendado" by ObterOcorrencias and classified here as the
        /// Agendado integer, while "AR" gets "Valor do lançamento inválido" there and the Rejeitado
        /// integer here. The key set is the same as in ObterOcorrencias, so a code added to one
        /// table and not the other can be described but not classified, or the reverse, and an
        /// indexer lookup of the missing key throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias() =>
            new Dictionary<string, int>
            {
                { "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "34", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "40", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "42", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "51", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "52", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "54", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "56", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "57", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "58", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "59", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "60", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "61", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "62", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "63", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "64", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "65", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "66", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "72", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "73", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "74", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "75", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "76", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "77", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "78", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "79", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "80", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "81", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "83", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "90", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "92", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "93", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "94", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "95", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "96", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "97", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "DA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "DC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "DE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "DG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "O1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "O2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "O3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "OH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };
    }
}
