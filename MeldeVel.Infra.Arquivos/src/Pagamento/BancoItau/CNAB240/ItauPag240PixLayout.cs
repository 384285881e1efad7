/*
 * Describes one bank payment file layout to the rest of the program through the ILayoutDePagamento
 * contract. It exposes fixed identity values: the layout code, a description, the bank codes, the
 * country, the layout type and a PIX flag. It also builds three lookup tables on demand.
 * ObterFinalidades maps purpose codes to descriptions, ObterOcorrencias maps two-character
 * occurrence codes to descriptions, and ObterSituacaoDasOcorrencias maps those same codes to a
 * situation value, so the two occurrence tables are read side by side by code. Nothing is kept
 * between calls: each list-returning property and each method builds a new object every time, so
 * no call order is required and no mutable data is shared.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240
{
    /// <summary>
    /// The members below are only constants and freshly built collections. The class has no fields
    /// or constructor logic, so an instance carries no state, and any number of instances behave
    /// identically.
    /// </summary>
    public class ItauPag240PixLayout : ILayoutDePagamento
    {
        /// <summary>
        /// Constant key made from the bank code listed in CodigosDeBanco, an underscore and the
        /// format name. It is the only member that names this layout as a single string, and it
        /// holds no PIX marker even though PixImplementado is true, so the description is the only
        /// text that mentions PIX.
        /// </summary>
        public string CodigoDoLayout => "341_CNAB240";

        /// <summary>
        /// Display label only. No table or lookup in this class reads it, so editing the wording
        /// changes what users see without affecting any code mapping here.
        /// </summary>
        public string DescricaoDoLayout => "ITAU Padrão CNAB 240 com PIX";

        /// <summary>
        /// Expression-bodied, so each read allocates a new one-element list. A caller that adds to
        /// or clears the returned list changes only its own copy, and two reads never return the
        /// same instance. The entry "341" is stored as text, so it matches only a three-digit
        /// string of the same form and never the number 341.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };

        /// <summary>
        /// Same fresh-list behaviour as CodigosDeBanco. The single entry is the two-letter country
        /// code "BR", compared as text, so "br" is a different value.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Reports the layout type as the int that To&lt;int&gt;() yields for
        /// EnumTipoLayoutGenerico.LayoutRemessaERetorno. That expression runs again on each read
        /// instead of being stored once.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Constant true, with no condition behind it. Nothing else in this class reads the flag,
        /// so the tables below are the same whether or not a caller checks it.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// Returns purpose codes keyed by exact string, with two code families in one dictionary:
        /// two-digit codes ("01" to "13" plus "99") and five-digit zero-padded codes ("00001" to
        /// "00520"). Keys use the default string equality, which is ordinal and case-sensitive. So
        /// "01" and "00001" are separate entries with different texts, and an unpadded "1" or "6"
        /// matches neither family. Worked example: "06" and "00004" both give "Pagamento de
        /// Salários", but "6" and "4" give no entry at all.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // The collection initializer calls Add for each pair, so a repeated key throws
            // ArgumentException when this method runs, not at compile time. Repeated descriptions
            // are allowed because only keys must be unique, for example "Pagamento de Dividendos"
            // under both "04" and "00003", and "Pensão Alimentícia" under both "13" and "00101".
            // The five-digit family has gaps: "00011" is followed by "00015", and "00016" by
            // "00043". Any code inside a gap, such as "00012", has no entry.
            var dicionario = new Dictionary<string, string>()
            {
                { "01", "Crédito em Conta" },
                { "02", "Pagamento de Aluguel / Condomínio" },
                { "03", "Pagamento de Duplicatas / Títulos" },
                { "04", "Pagamento de Dividendos" },
                { "05", "Pagamento de Mensalidade Escolar" },
                { "06", "Pagamento de Salários" },
                { "07", "Pagamento de Fornecedores / Honorários" },
                { "08", "Pagamento de Câmbio / Fundos" },
                { "09", "Repasse de Arrecadação / Pagamento de Tributos" },
                { "10", "Transferência Internacional de Reais" },
                { "11", "DOC para Poupança" },
                { "12", "DOC para Depósito Judicial" },
                { "13", "Pensão Alimentícia" },
                { "99", "Outros" },

                { "00001", "Pagamento de Impostos,Tributos e Taxas"},
                { "00002", "Pagamento a Concessionárias de Serviço Público"},
                { "00003", "Pagamento de Dividendos"},
                { "00004", "Pagamento de Salários"},
                { "00005", "Pagamento de Fornecedores"},
                { "00006", "Pagamento de Honorários"},
                { "00007", "Pagamento de Aluguéis e Taxas e Condomínio"},
                { "00008", "Pagamento de Duplicatas e Títulos"},
                { "00009", "Pagamento de Mensalidades Escolares"},
                { "00010", "Crédito em Conta Corrente ou Conta Poupança"},
                { "00011", "Pagamento a Corretoras"},
                { "00015", "Liquidação Financeira Operadora Cartão de Crédito"},
                { "00016", "Crédito em Conta Investimento"},
                { "00043", "Lei Rouanet – Patrocínio"},
                { "00044", "Lei Rouanet – Doação"},
                { "00100", "Depósito Judicial"},
                { "00101", "Pensão Alimentícia"},
                { "00200", "Transferência Internacional de Reais"},
                { "00201", "Ajuste Posição Mercado Futuro"},
                { "00204", "Compra / Venda de Ações – Bolsas de Valores e Mercado de Balcão"},
                { "00205", "Contrato referenciado em Ações / Índices de Ações – BV / BMF"},
                { "00300", "Restituição de Imposto de Renda"},
                { "00500", "Restituição de Prêmio de Seguros"},
                { "00501", "Pagamento de indenização de Sinistro de Seguro"},
                { "00502", "Pagamento de Prêmio de Co - seguro"},
                { "00503", "Restituição de prêmio de Co - seguro"},
                { "00504", "Pagamento de indenização de Co - seguro"},
                { "00505", "Pagamento de prêmio de Resseguro"},
                { "00506", "Restituição de prêmio de Resseguro"},
                { "00507", "Pagamento de Indenização de Sinistro de Resseguro"},
                { "00508", "Restituição de Indenização de Sinistro de Resseguro"},
                { "00509", "Pagamento de Despesas com Sinistros"},
                { "00510", "Pagamento de Inspeções / Vistorias Prévias"},
                { "00511", "Pagamento de Resgate de Título de Capitalização"},
                { "00512", "Pagamento de Sorteio de Título de Capitalização"},
                { "00513", "Pagamento de Devolução de Mensalidade de Título de Capitalização"},
                { "00514", "Restituição de Contribuição de Plano Previdenciário"},
                { "00515", "Pagamento de Benefício Previdenciário de Pecúlio"},
                { "00516", "Pagamento de Benefício Previdenciário de Pensão"},
                { "00517", "Pagamento de Benefício Previdenciário de Aposentadoria"},
                { "00518", "Pagamento de Resgate Previdenciário"},
                { "00519", "Pagamento de Comissão de Corretagem"},
                { "00520", "Pagamento de Transferências / Portabilidade de Reserva de Seguro / Previdência"}
            };

            // Returns a new dictionary on every call. Callers may add or remove entries without
            // affecting later calls, but each call rebuilds every pair from scratch.
            return dicionario;
        }

        /// <summary>
        /// Maps each occurrence code to its description. Keys are two characters mixing letters and
        /// digits ("00", "AE", "D0", "X1"), and lookups are ordinal and case-sensitive. So "ae", "
        /// AE" or "AE " finds nothing, while "D0" (digit zero) and "DO" (letter O) are different
        /// keys. Some descriptions repeat under different codes, such as "Valor do Documento
        /// Inválido" for both "CF" and "IB", or "Valor do Abatimento Inválido" for "CG" and "IC". A
        /// description therefore cannot be used to recover a unique code.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The key set and order here match ObterSituacaoDasOcorrencias entry for entry.
            // Adding, removing or renaming a code in one table without the other leaves a code
            // with a description but no situation, or a situation with no description. The same
            // Add-based initializer is used, so a repeated code throws ArgumentException when the
            // method is called.
            var dicionario = new Dictionary<string, string>()
            {
                { "00", "Pagamento Efetuado" },
                { "AE", "Data de Pagamento Alterada" },
                { "AG", "Número do Lote Inválido" },
                { "AH", "Número Sequencial do Registro no Lote Inválido" },
                { "AI", "Produto Demonstrativo de Pagamento não Contratado" },
                { "AJ", "Tipo de Movimento Inválido" },
                { "AL", "Códgo do Banco Favorecido Invalido" },
                { "AM", "Agência do Favorecido Inválida" },
                { "AN", "Conta Corrente do Favorecido Inválida / Conta Investimento Extinta em 30/04/2011" },
                { "AO", "Nome do Favorecido Invalido" },
                { "AP", "Data de Pagamento / Data de Validade / Hora de Lançamento / Arrecadação / Apuração Inválida" },
                { "AQ", "Quantidade de Registros Maior que 999999" },
                { "AR", "Valor Arrecadado / Lançamento Inválido" },
                { "BC", "Nosso Número Invalido" },
                { "BD", "Pagamento Agendado" },
                { "BE", "Pagamento Agendado com Forma Alterada para OP" },
                { "BI", "CNPJ / CPF do Favorecido no Segmento J-52 ou B Inválido" },
                { "BL", "Valor da Parcela Inválido" },
                { "CD", "CNPJ / CPF Informado Divergente do Cadastro" },
                { "CE", "Pagamento Cancelado" },
                { "CF", "Valor do Documento Inválido" },
                { "CG", "Valor do Abatimento Inválido" },
                { "CH", "Valor do Desconto Inválido" },
                { "CI", "CNPJ / CPF / Identificador / Inscrição Estadual / Inscrição no CAD / ICMS Inválido" },
                { "CJ", "Valor da Multa Inválido" },
                { "CK", "Tipo de Inscrição Inválida" },
                { "CL", "Valor do INSS Inválido" },
                { "CM", "Valor do COFINS Inválido" },
                { "CN", "Conta não Cadastrada" },
                { "CO", "Valor de Outras Entidades Inválido" },
                { "CP", "Confirmação de OP Cumprida" },
                { "CQ", "Soma das Faturas Difere do Pagamento" },
                { "CR", "Valor CSLL Inválido" },
                { "CS", "Data de Vencimento da Fatura Inválida" },
                { "DA", "Número de Depend. Salário Familia Invalido" },
                { "DB", "Número de Horas Semanais Inválido" },
                { "DC", "Salário de Contribuição INSS Inválido" },
                { "DD", "Salário de Contribuição Fgts Inválido" },
                { "DE", "Valor Total dos Proventos Inválido" },
                { "DF", "Valor Total dos Descontos Inválido" },
                { "DG", "Valor Líquido não numérico" },
                { "DH", "Valor Liq. Informado Difere do Calculado" },
                { "DI", "Valor do Salário-Base Inválido" },
                { "DJ", "Base de Cálculo IRRF Inválida" },
                { "DK", "Base de Cálculo Fgts Inválida" },
                { "DL", "Forma de Pagamento Incompatível com Holerite" },
                { "DM", "E-Mail do Favorecido Inválido" },
                { "DV", "DOC / TED Devolvido pelo Banco Favorecido" },
                { "D0", "Finalidade do Holerite Inválida" },
                { "D1", "Mês de Competencia do Holerite Inválida" },
                { "D2", "Dia da Competencia do Holerite Inválida" },
                { "D3", "Centro de Custo Inválido" },
                { "D4", "Campo Numérico da Funcional Inválido" },
                { "D5", "Data Início de Férias não Numérica" },
                { "D6", "Data Início de Férias Inconsistente" },
                { "D7", "Data Fim de Férias não Numérico" },
                { "D8", "Data Fim de Férias Inconsistente" },
                { "D9", "Número de Dependentes IR Inválido" },
                { "EM", "Confirmação de OP Emitida" },
                { "EX", "Devolução de OP não Sacada pelo Favorecido" },
                { "E0", "Tipo de Movimento Holerite Inválido" },
                { "E1", "Valor 01 do Holerite / Informe Inválido" },
                { "E2", "Valor 02 do Holerite / Informe Inválido" },
                { "E3", "Valor 03 do Holerite / Informe Inválido" },
                { "E4", "Valor 04 do Holerite / Informe Inválido" },
                { "FC", "Pagamento Efetuado Através de Financiamento Compror" },
                { "FD", "Pagamento Efetuado Através de Financiamento Descompror" },
                { "HA", "Erro no Header de Arquivo" },
                { "HM", "Erro no Header do Lote" },
                { "IB", "Valor do Documento Inválido" },
                { "IC", "Valor do Abatimento Inválido" },
                { "ID", "Valor de Desconto Inválido" },
                { "IE", "Valor da Mora Inválido" },
                { "IF", "valor da Multa Inválido" },
                { "IG", "Valor da Dedução Inválido" },
                { "IH", "Valor do Acréscimo Inválido" },
                { "II", "Data de Vencimento Inválida" },
                { "IJ", "Competência / Período Referência / Parcela Inválida" },
                { "IK", "Tributo não Liquidável Via SISPAG ou não Conveniado com Itaú" },
                { "IL", "Código de Pagamento / Empresa / Receita Inválido" },
                { "IM", "Tipo X Forma não Compatível" },
                { "IN", "Banco / Agencia não Cadastrados" },
                { "IO", "DAC / Valor / Competência / Identificador do Lacre Inválido" },
                { "IP", "DAC do Código de Barras Inválido" },
                { "IQ", "Dívida Ativa ou Número de Etiqueta Inválido" },
                { "IR", "Pagamento Alterado" },
                { "IS", "Concessionária não Conveniada com Itaú" },
                { "IT", "Valor do Tributo Inválido" },
                { "IU", "Valor da Receita Bruta Acumulada Inválido" },
                { "IV", "Número do Documento Origem / Referência Inválido" },
                { "IX", "Código do Produto Inválido" },
                { "LA", "Data de Pagamento de um Lote Alterada" },
                { "LC", "Lote de Pagamentos Cancelado" },
                { "NA", "Pagamento Cancelado por Falta de Autorização" },
                { "NB", "Identificação do Tributo Inválida" },
                { "NC", "Exercício (Ano Base) Inválido" },
                { "ND", "Código Renavam não Encontrado / Inválido" },
                { "NE", "UF Inválida" },
                { "NF", "Código Município Invalido" },
                { "NG", "Placa Inválida" },
                { "NH", "Opção / Parcela de Pagamento Inválida" },
                { "NI", "Tributo Já Foi Pago ou Está Vencido" },
                { "NR", "Operação não Realizada" },
                { "RJ", "Registro Rejeitado" },
                { "SS", "Pagamento Cancelado por Insuficiência de Saldo / Limite Diário de Pagto" },
                { "TA", "Lote não Aceito - Totais do Lote com Diferença" },
                { "TI", "Titularidade Inválida" },
                { "X1", "Forma Incompatível com Layout 010" },
                { "X2", "Número da Nota Fiscal Inválido" },
                { "X3", "Identificador de NF / CNPJ Inválido" },
                { "X4", "Forma 32 Inválida" },
                { "PD", "Aquisição Confirmada" }
            };

            // Returns a new instance per call, as in ObterFinalidades. Changes a caller makes to
            // it are not seen by any later call.
            return dicionario;
        }

        /// <summary>
        /// Classifies each occurrence code into a situation, stored as the int that To&lt;int&gt;()
        /// yields for a SituacaoDaOcorrenciaEnum member. Only six codes avoid Rejeitado: "00", "FC"
        /// and "FD" map to Liquidado, "BD" and "BE" map to Agendado, and "PD" maps to Antecipado.
        /// Every other code in the table maps to Rejeitado. Worked example: looking up "BE" yields
        /// the Agendado value, "FD" yields Liquidado, and "SS" yields Rejeitado.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Because the keys mirror ObterOcorrencias exactly, a code found there is also found
            // here. A code absent from both, such as lowercase "bd", makes the Dictionary indexer
            // throw KeyNotFoundException, while TryGetValue returns false and leaves the int at
            // zero. Each To<int>() call is evaluated inside the initializer, once per entry, every
            // time the method runs.
            var dicionario = new Dictionary<string, int>()
            {
                {"00" , SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                {"AE" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AG" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AH" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AJ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AL" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AN" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AO" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AP" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AQ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"AR" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"BC" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"BD" , SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                {"BE" , SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                {"BI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"BL" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CD" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CE" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CF" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CG" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CH" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CJ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CK" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CL" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CN" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CO" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CP" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CQ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CR" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"CS" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DA" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DB" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DC" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DD" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DE" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DF" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DG" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DH" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DJ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DK" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DL" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"DV" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D0" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D1" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D2" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D3" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D4" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D5" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D6" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D7" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D8" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"D9" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"EM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"EX" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"E0" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"E1" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"E2" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"E3" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"E4" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"FC" , SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                {"FD" , SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                {"HA" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"HM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IB" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IC" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"ID" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IE" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IF" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IG" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IH" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"II" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IJ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IK" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IL" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IM" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IN" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IO" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IP" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IQ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IR" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IS" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IT" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IU" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IV" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"IX" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"LA" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"LC" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NA" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NB" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NC" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"ND" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NE" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NF" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NG" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NH" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"NR" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"RJ" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"SS" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"TA" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"TI" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"X1" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"X2" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"X3" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"X4" , SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                {"PD" , SituacaoDaOcorrenciaEnum.Antecipado.To<int>() }
            };

            // Returns a fresh dictionary on every call, so the conversions for every entry are
            // repeated per call. A caller that needs repeated lookups can hold on to one returned
            // instance instead of calling again. Editing that instance does not change what later
            // calls return.
            return dicionario;
        }
    }
}
