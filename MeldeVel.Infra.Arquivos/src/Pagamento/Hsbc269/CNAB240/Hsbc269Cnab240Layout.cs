/*
 * Supplies the fixed lookup data for one bank's 240-column payment file layout, behind the
 * ILayoutDePagamento interface. The properties identify the layout by code, description, bank
 * codes, countries, file type and a Pix flag. The three methods build lookup tables: payment
 * purpose codes to texts, and return codes both to texts and to a settlement situation. A return
 * code read from a file is looked up in both of the last two tables, to get a readable message and
 * a situation as an int. The class holds no fields and every member builds its value on each read,
 * so calls need no order and share no state.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240
{
    /// <summary>
    /// Layout for bank code "269" in the 240-column format, used for both sending and return files.
    /// Its three tables share the return-code keys, so they must be kept in step.
    /// </summary>
    public class Hsbc269Cnab240Layout : ILayoutDePagamento
    {
        #region Propriedades
        /// <summary>
        /// This code identifies the layout. Changing it changes how the layout is found wherever it
        /// is looked up by this code.
        /// </summary>
        public string CodigoDoLayout => "269_CNAB240";
        /// <summary>
        /// Only shown text; nothing in this class keys on it, unlike CodigoDoLayout. It contains
        /// accented characters, so the source file's encoding must keep them intact.
        /// </summary>
        public string DescricaoDoLayout => "HSBC 269 Padrão CNAB 240";
        /// <summary>
        /// Expression-bodied, so each read returns a fresh list. Changes a caller makes to the
        /// result are never seen by other reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "269"};
        /// <summary>
        /// Like CodigosDeBanco, this builds a new single-entry list on every read. It holds the
        /// two-letter ISO 3166 country code, so a caller that filters layouts by country must
        /// compare against "BR" in that form.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Stored as an int through To&lt;int&gt;(), so the value follows the enum member's number.
        /// Renumbering EnumTipoLayoutGenerico changes what this layout reports.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Reports that this layout has no Pix support, so flows that depend on Pix are not offered
        /// for it.
        /// </summary>
        public bool PixImplementado => false;
        #endregion
              
        #region Métodos
        /// <summary>
        /// Holds two code sets in one table: five-digit purpose codes and two-digit ones. They
        /// never collide, because keys are compared as exact strings, so "01" and "00001" are
        /// separate entries. The caller must pass the code with the same width and leading zeros
        /// the file uses, because "1" matches nothing. A new dictionary is built on every call, so
        /// callers may change the result without affecting later calls.
        /// </summary>
        public Dictionary<string,string> ObterFinalidades()
        {
            // Most texts are right-padded with spaces to a common width, and a few longer ones run
            // past it. Consumers that show or compare these texts should trim them. Any new entry
            // must use a key not already present, or the initializer throws ArgumentException when
            // the method is called.
            var dict = new Dictionary<string, string>
            {
                { "00001", "Pagamento de Impostos, Tributos e Taxas                                                        " },
                { "00002", "Pagamento a Concessionárias de Serviço Público                                                 " },
                { "00003", "Pagamentos de Dividendos                                                                       " },
                { "00004", "Pagamento de Salários                                                                          " },
                { "00005", "Pagamento de Fornecedores                                                                      " },
                { "00006", "Pagamento de Honorários                                                                        " },
                { "00007", "Pagamento de Alugueis e Taxas de Condomínio                                                    " },
                { "00008", "Pagamento de Duplicatas e Títulos                                                              " },
                { "00009", "Pagamento de Mensalidade Escolar                                                               " },
                { "00010", "Credito em Conta                                                                               " },
                { "00011", "Pagamento a Corretoras                                                                         " },
                { "00012", "Pagamento de Boleto Bancário em Cartório                                                       " },
                { "00013", "Pagamento de Tarifas pela Prestação de Serviços de Arrecadação de Convênios                    " },
                { "00014", "Repasse de valores ref. A títulos liquidados em cartórios de protesto                          " },
                { "00015", "Liquidação financeira de operação de cartão                                                    " },
                { "00018", "Operações seguro habitacional - SFH                                                            " },
                { "00019", "Operações de FDS – Caixa                                                                       " },
                { "00023", "Taxa de Administração                                                                          " },
                { "00027", "Pagamento de Acordo/Execução Judicial                                                          " },
                { "00028", "Liquidação de Empréstimos Consignados                                                          " },
                { "00029", "Pagamento de bolsa auxílio                                                                     " },
                { "00030", "Remuneração a cooperado                                                                        " },
                { "00031", "Pagamento de prebenda(Remuneração a padres e sacerdotes)                                       " },
                { "00033", "Pagamento de juros sobre capotal proprio                                                       " },
                { "00034", "Pagamento de rendimentos ou amortização s/ contas e/ou debêntures                              " },
                { "00035", "Taxa de Serviço                                                                                " },
                { "00036", "Pagamento de cheque para não correntista                                                       " },
                { "00037", "Pagamento de juros e/ou amortização de títulos depositadosem garantia nas Câmaras              " },
                { "00038", "Estorno ou Restituição - Diversos                                                              " },
                { "00039", "Pagamento de Vale Trasporte                                                                    " },
                { "00040", "Simples Nacional                                                                               " },
                { "00041", "Repasse de Valores para o FUNDEB                                                               " },
                { "00042", "Repasse de Valores de Convênio Centralizado                                                    " },
                { "00043", "Patrocínio com Incentivo Fiscal                                                                " },
                { "00044", "Doação com Incentivo Fiscal                                                                    " },
                { "00045", "Transferência de conta corrente de instituição não bancária para sua Conta de Liquidação       " },
                { "00047", "Pagamento de Rescisão de Contrato de Trabalho                                                  " },
                { "00050", "Reembolso de despesas com estruturação de operações de renda fixa e variável                   " },
                { "00097", "COmpra de Moeda Estrangeira pelo FSB - Fundo Soberano do Brasil                                " },
                { "00100", "Deposito Judicial                                                                              " },
                { "00101", "Pensão Alimentícia                                                                             " },
                { "00103", "Cessão de créditos - Liquidação principal por aquisição de creditos ou direitos creditórios ou fluxo de caixa garantida por créditos, por ordem cliente PJ financeira" },
                { "00104", "Cessão de créditos - Liquidação principal por aquisição de creditos ou direitos creditórios por ordem de FIDC ou cia securitizadora" },
                { "00107", "Cessão de créditos - Repasse contratual de fluxo de caixa ou de recebíveis pagos por ordem de cliente PJ financeira                                                                           " },
                { "00108", "Cessão de créditos - Repasse contratual de fluxo de caixa ou de recebíveis pagos antecipadamente por ordem de cliente PJ financeira                                                            " },
                { "00109", "Cessão de créditos - Ajuste diversos                                                           " },
                { "00110", "Transferência entre contas de mesma titularidade                                               " },
                { "00111", "Crédito para investidor em cliente da IF Creditada                                             " },
                { "00112", "Débito de investidor em cliente da IF Creditada                                                " },
                { "00113", "Pagamento de Operações de Crédito por Cliente                                                  " },
                { "00114", "Resgate de aplicação financeira de cliente para conta de sua titularidade                      " },
                { "00117", "Aplicação financeira em nome do cliente remetente                                              " },
                { "00123", "Cessão de créditos - Liquidação principal por recompra de créditos ou direitos creditórios ou fluxo de caixa garantida por créditos, por ordem cliente PJ financeira                          " },
                { "00124", "Cessão de créditos - Liquidação principal por recompra de créditos ou direitos creditórios por ordem de FIDC ou cia securitizadora                                                        " },
                { "00131", "FGCoop - Recolhimento Fundo Garantidor do Cooperativismo de Crédito                            " },
                { "00132", "FGCoop - devolução de recolhimento a maior                                                     " },
                { "00139", "Crédito ao consumidor decorrente de programa de incentivo fiscal                               " },
                { "00157", "Tributos Municipais ISS - LCP 157                                                              " },
                { "00200", "Transferência Internacional em Reais                                                           " },
                { "00201", "Ajuste Posição Mercado Futuro                                                                  " },
                { "00202", "Repasse de Valores do BNDES                                                                    " },
                { "00203", "Liquidação de Compromissos junto ao BNDES                                                      " },
                { "00204", "Operação de Compra/Venda de Ações - Bolsas de Valores e Mercado de Balcão                      " },
                { "00205", "Contratos referenciados em ações ou índices de ações - Bolsas de Valores, de Merc. e de Futuro " },
                { "00206", "Operação de Câmbio - Não Interbancária                                                         " },
                { "00207", "Operações no Mercado de Renda Fixa e de Renda Variável com Utilização de Intermediário         " },
                { "00208", "Operação de Câmbio - Mercado Interbancário - Instituições sem conta Reservas Bancárias         " },
                { "00209", "Pagamento de Operações com identificação de destinatário final                                 " },
                { "00300", "Restituição de Importo de Renda                                                                " },
                { "00301", "Ordem Bancária do Tesouro - OBT                                                                " },
                { "00302", "Pagamento de multas ao BACEN por atrasos de importação                                         " },
                { "00303", "Restituição de tributos - RFB                                                                  " },
                { "00500", "Restituição de Prêmios de Seguros                                                              " },
                { "00501", "Pagamento de Indenização de Sinistro de Seguro                                                 " },
                { "00502", "Pagamento de Prêmio de Co-Seguro                                                               " },
                { "00504", "Pagamento de Indenização de Sinistro de Co-Seguro                                              " },
                { "00505", "Pagamento de Prêmio de Resseguro                                                               " },
                { "00507", "Pagamento de Indenização de Sinistro de Resseguro                                              " },
                { "00508", "Restituição de Indenização de Sinistro de Resseguro                                            " },
                { "00509", "Pagamento de Despesas com Sinistros                                                            " },
                { "00510", "Pagamento de Inspeções/Vistorias Previas                                                       " },
                { "00511", "Pagamento de Resgate de Titulo da Capitalização                                                " },
                { "00512", "Pagamento de Sorteio de Titulo de Capitalização                                                " },
                { "00513", "Pagamento de Devolução de Mensalidade de Titulo de Capitalização                               " },
                { "00514", "Restituição de Contribuição de Plano Previdenciário                                            " },
                { "00515", "Pagamento de Beneficio Previdenciário de Pecúlio                                               " },
                { "00516", "Pagamento de Beneficio Previdenciário de Pensão                                                " },
                { "00517", "Pagamento de Beneficio Previdenciário de Aposentadoria                                         " },
                { "00518", "Pagamento de Resgate Previdenciário                                                            " },
                { "00519", "Pagamento de Comissão de Corretagem                                                            " },
                { "00520", "Pagamento de Transferências/Portabilidade de Reserva de Seguro/Previdência                     " },
                { "99999", "Outros                                                                                         " },
                { "01"   , "Crédito em Conta Corrente                                                                         " },
                { "02"   , "Pagamento de Aluguel/Condomínio                                                                   " },
                { "03"   , "Pagamento de Duplicata/Títulos                                                                    " },
                { "04"   , "Pagamento de Dividendos                                                                           " },
                { "05"   , "Pagamento de Mensalidade Escolar                                                                  " },
                { "07"   , "Pagamento a Fornecedores/Honorários                                                               " },
                { "08"   , "Operações de Câmbios/Fundos/Bolsa de Valores                                                      " },
                { "09"   , "Repasse de Arrecadação/Pagamento de Tributos                                                      " },
                { "11"   , "DOC para Poupança (exclusivo para conta poupança)                                                 " },
                { "12"   , "DOC para Depósito Judicial                                                                        " },
                { "13"   , "Pensão Alimentícia                                                                                " },
                { "99"   , "Outros                                                                                            " }
            };
            // The caller owns this dictionary. The two code sets mean different things for similar
            // digits: "00004" gives "Pagamento de Salários" plus trailing spaces, while "04" gives
            // "Pagamento de Dividendos". So the caller must know which code set the file field
            // carries before looking up. Some two-digit codes are absent, such as "06" and "10".
            // For those the indexer throws KeyNotFoundException and TryGetValue returns false, so
            // callers should use the second form when the code comes from a file.
            return dict;
        }

        /// <summary>
        /// Return codes are two characters, digits or upper-case letters, as the file carries them.
        /// Lookups are ordinal and case-sensitive, so "a1" would not find "A1". The texts have no
        /// padding, unlike the ones in ObterFinalidades.
        /// </summary>
        public Dictionary<string,string> ObterOcorrencias()
        {
            // Keys are listed in the layout's own grouping, not in sorted order, so a new code
            // must be checked against the whole list for duplicates. A repeated key throws
            // ArgumentException when the initializer runs.
            var dict = new Dictionary<string, string>
            {
                { "00", "Crédito Efetuado"},
                { "01", "Insuficiência de Fundos - Débito não efetuado"},
                { "02", "Cancelamento aceito"},
                { "03", "Débito Autorizado pela Agência - Efetuado"},
                { "04", "Débito Pendente de aprovação"},
                { "05", "Débito Parcialmente Aprovado"},
                { "06", "Débito Aprovado Porèm Não Liquidado"},
                { "10", "Aguardando Saldo Disponível"},
                { "11", "Aguardando Liquidação"},
                { "15", "Pagamento Pendente De Liquidação no Compliance"},
                { "18", "Aguardando envio do Liquidante"},
                { "A1", "Finalidade DOC TED inválido"},
                { "AA", "Controle Inválido"},
                { "AB", "Tipo De Operação Inválido"},
                { "AC", "Tipo de Serviço inválido"},
                { "AD", "Forma de Lançamento Inválido"},
                { "AE", "Tipo/Numero de Inscrição inválido"},
                { "AF", "Codigo de Convênio inválido"},
                { "AG", "Agência/Conta Corrente/DV inválido"},
                { "AH", "N° Sequencial do Registro no Lote inválido"},
                { "AI", "Codigo do Segmento de Detalhe inválido"},
                { "AJ", "Tipo de movimento inválido"},
                { "AK", "Código da Câmara de Compensação do Banco favorecido/depositário inválido"},
                { "AL", "Código do Banco favorecido/depositário inválido"},
                { "AM", "Banco, Agência do favorecido inválida"},
                { "AN", "Conta Corrente do favorecido inválida"},
                { "AO", "Nome favorecido não informado"},
                { "AP", "Data lançamento inválida"},
                { "AQ", "Tipo ou Quantidade da Moeda inválido"},
                { "AR", "Valor do lançamento inválido"},
                { "AS", "Aviso ao Favorecido- Identificação Inválida"},
                { "AT", "Tipo/Número de Inscrição do favorecido inválido"},
                { "AU", "Logradouro do favorecido não informado (agência)"},
                { "AV", "Numero Local do Favorecido Não Informado"},
                { "AW", "Cidade Do Favorecido Não Informado"},
                { "AX", "Cep/Complemento do Favorecido Inválido"},
                { "AY", "Sigla do Estado do Favorecido Inválido"},
                { "AZ", "Código Banco depositário inválido"},
                { "BD", "Inclusão efetuada com Sucesso"},
                { "CC", "Código de Barras - Digito Verificador Geral Inválido"},
                { "CD", "Código de Barras - Valor do Titulo Invalido"},
                { "CL", "Valor do ISS inválido"},
                { "HS", "Beneficio Não Pertence ao Banco Informado"},
                { "YD", "Código de Ocorrência Inválido"},
                { "Z1", "Forma de Lançamento DOC ou TED invalido pois banco origem igual a banco destino"},
                { "ZI", "Beneficiário divergente"},
                { "ZJ", "Limite de pagamentos parciais excedido"},
                { "ZL", "CPF ou CNPJ do Cliente inválido"},
                { "ZM", "Registro Inválido"},
                { "ZN", "Nome da empresa obrigatório"},
                { "ZO", "Dados do Cedente inválidos"},
                { "ZP", "Dados do Sacador inválidos"},
                { "ZQ", "Codigo identificado do pagamento obrigatório"},
                { "ZR", "Ocorrencia não identificada"},
                { "ZZ", "Validação interna ZAP"},
                { "NA", "Faltando o nome do contribuinte"},
                { "NB", "Periodo de Apuração inválido"},
                { "NC", "Identificação do Contribuinte inválida"},
                { "ND", "Valor Tributo não informado"},
                { "NE", "Código receita não informado"},
                { "NF", "Numero de referência inválido"},
                { "NG", "Data de Vencimento inválido"},
                { "NH", "Complemento de Segmento inválido"},
                { "RL", "Limite do cliente excedido"},
                { "RT", "Rejeitado por hora limite"},
                { "RV", "Rejeitado por validação"},
                { "RA", "Rejeitado por autorização"},
                { "RS", "Rejeitado por falta de saldo"},
                { "RC", "Rejeitado Compliance"},
                { "RR", "Rejeitado sem retorno do Compliance"},
                { "RB", "Pagamento bloqueado"},
                { "RE", "Pagamento estornada"},
                { "RX", "Pagamento Excluido"}
            };
            // The 73 return codes here are the same set held by ObterSituacaoDasOcorrencias, so
            // one code read from a file resolves in both. For example, "ZJ" gives "Limite de
            // pagamentos parciais excedido" here and Rejeitado there, and "BD" gives "Inclusão
            // efetuada com Sucesso" here and Agendado there. A new dictionary is built on every
            // call, so a caller that resolves many records should keep one instance rather than
            // call this per record.
            return dict;
        }

        /// <summary>
        /// Maps each return code to a situation stored as an int, not as the enum. Every key here
        /// must match a key in ObterOcorrencias, because a code present in one table and absent
        /// from the other would have a text but no situation, or the reverse. A code missing from
        /// this table gets no situation at all, so callers must handle a failed lookup themselves.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Only "00" and "03" map to Liquidado and only "BD" maps to Agendado. Every other code
            // here maps to Rejeitado. Changing one of these values changes how a returned payment is
            // settled, so edit entries one by one against ObterOcorrencias rather than copying
            // blocks. A duplicate key in this initializer throws ArgumentException every time the
            // method runs, not at build time.
            var dict = new Dictionary<string, int>()
            {
                { "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
                { "04", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "05", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "06", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "10", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "11", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "15", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "18", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "A1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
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
                { "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
                { "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "Z1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ZZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "ND", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "NH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
                { "RX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
            };
                
            // The values are plain ints, so callers should compare them with
            // SituacaoDaOcorrenciaEnum members converted through To<int>() rather than with
            // numeric literals, which would go stale if the enum were renumbered. The situation
            // comes from this table alone and not from the text in ObterOcorrencias. For example,
            // "03" gives Liquidado, "BD" gives Agendado, and "RS" gives Rejeitado. As with the
            // other tables, a code absent here throws on the indexer, so a code read from a file
            // should be resolved with TryGetValue.
            return dict;

        }
        #endregion
    }
}
