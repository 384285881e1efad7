/*
 * Supplies the fixed description of one bank payment file layout: its identifiers, the bank code
 * and country it applies to, its layout kind, and three lookup tables keyed by two-character
 * codes. No state is kept between calls, because every property and method builds its list or
 * dictionary anew. ObterOcorrencias and ObterSituacaoDasOcorrencias use the same set of keys, so a
 * code read from a returned file can be looked up in both. The first gives its text and the second
 * its outcome as an integer. ObterFinalidades is a separate table of purpose codes with padded
 * descriptions.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240
{
    /// <summary>
    /// Holds no fields and reads no input, so every member returns the same content on every call,
    /// and instances are interchangeable.
    /// </summary>
    public class VotorantimCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// The identifier starts with the same "655" that CodigosDeBanco returns, so a change to
        /// the bank code has to be made in both places to keep them in step.
        /// </summary>
        public string CodigoDoLayout => "655_CNAB240";
        /// <summary>
        /// Human-readable label for the layout, kept separate from the identifier above.
        /// </summary>
        public string DescricaoDoLayout => "Banco Votorantim CNAB 240";
        /// <summary>
        /// An expression-bodied property, so each read creates a new single-item list; a caller
        /// that adds to or removes from it changes only its own copy.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() {"655"};
        /// <summary>
        /// Also rebuilt on each read, holding only the country code "BR".
        /// </summary>
        public List<string> Paises => new List<string>() {"BR"};

        /// <summary>
        /// The enum member is turned into an int by the To&lt;int&gt; extension, so consumers see
        /// the numeric value of LayoutRemessaERetorno rather than the enum itself.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        /// <summary>
        /// Constant false with no condition behind it.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Builds the table of purpose codes on each call and returns it, so callers may change the
        /// result freely.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Keys are two-digit strings from "01" to "19", but "14" and "15" have no entry. A
            // lookup of "14" gets false from TryGetValue, or a KeyNotFoundException from the
            // indexer. Each description carries trailing spaces, so a caller that compares, joins
            // or displays the text may need to trim it first. For example, key "01" returns
            // "Crédito em Conta" followed by blanks, not the bare words. Adding a key that is
            // already present makes the collection initializer throw ArgumentException when this
            // method runs.
            var finalidades = new Dictionary<string, string>()
            {
                {"01", "Crédito em Conta                                                      "},
                {"02", "Pagamento de Aluguel/Condomínio                                       "},
                {"03", "Pagamento de Duplicata/Títulos                                        "},
                {"04", "Pagamento de Dividendos                                               "},
                {"05", "Pagamento de Mensalidade Escolar                                      "},
                {"06", "Pagamento de Salários                                                 "},
                {"07", "Pagamento a Fornecedores                                              "},
                {"08", "Operações de Câmbios/Fundos/Bolsa de Valores                          "},
                {"09", "Repasse de Arrecadação/Pagamento de Tributos                          "},
                {"10", "Transferência Internacional em Real                                   "},
                {"11", "DOC para Poupança                                                     "},
                {"12", "DOC para Depósito Judicial                                            "},
                {"13", "Outros                                                                "},
                {"16", "Pagamento de bolsa auxílio                                            "},
                {"17", "Remuneração à cooperado                                               "},
                {"18", "Pagamento de honorários                                               "},
                {"19", "Pagamento de prebenda (Remuneração a padres e sacerdotes)             "},
            };

            // A new instance per call, so nothing is shared between callers.
            return finalidades;
        }

        /// <summary>
        /// Builds the table from return codes to their descriptions; its key set matches the one in
        /// ObterSituacaoDasOcorrencias one for one.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Keys are two-character strings that mix digits and letters, for example "00" to
            // "03", "AA" to "AZ", "H1" to "H9", "NC" and "TA". The default string comparer is
            // used, so matching is case-sensitive and "aa" finds nothing. Keys are also never
            // trimmed, so a code read with extra spaces will not match. As in the other tables, a
            // repeated key would throw ArgumentException when the initializer runs. Keep any added
            // or removed code in step with ObterSituacaoDasOcorrencias so that both lookups
            // succeed for it.
            var ocorrencias = new Dictionary<string, string>()
            {
                {"00", "Crédito ou Débito Efetivado \uF0E0 Este código indica que o pagamento foi confirmado"},
                {"01", "Insuficiência de Fundos - Débito Não Efetuado"},
                {"02", "Crédito ou Débito Cancelado pelo Pagador/Credor"},
                {"03", "Débito Autorizado pela Agência - Efetuado"},
                {"AA", "Controle Inválido"},
                {"AB", "Tipo de Operação Inválido"},
                {"AC", "Tipo de Serviço Inválido"},
                {"AD", "Forma de Lançamento Inválida"},
                {"AE", "Tipo/Número de Inscrição Inválido"},
                {"AF", "Código de Convênio Inválido"},
                {"AG", "Agência/Conta Corrente/DV Inválido"},
                {"AH", "Nº Sequencial do Registro no Lote Inválido"},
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
                {"CA", "Código de Barras -Código do Banco Inválido"},
                {"CB", "Código de Barras -Código da Moeda Inválido"},
                {"CC", "Código de Barras -Dígito Verificador Geral Inválido"},
                {"CD", "Código de Barras -Valor do Título Divergente/ Inválido"},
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
                {"HG", "Lote de Serviço Fora de Sequência"},
                {"HH", "Lote de Serviço Inválido"},
                {"HI", "Arquivo não aceito"},
                {"HJ", "Tipo de Registro Inválido"},
                {"HK", "Código Remessa / Retorno Inválido"},
                {"HL", "Versão de layout inválida"},
                {"HM", "Mutuário não identificado"},
                {"HN", "Tipo do benefício não permite empréstimo"},
                {"HO", "Beneficio cessado / suspenso"},
                {"HP", "Beneficio possui representante legal"},
                {"HQ", "Benefício é do tipo PA(Pensão alimentícia)"},
                {"HR", "Quantidade de contratos permitida excedida"},
                {"HS", "Benefício não pertence ao Banco informado"},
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
                {"H5", "Cancelamento de empréstimo retroativo "},
                {"H6", "Outros Motivos de Glosa"},
                {"H7", "Margem consignável excedida para o mutuário acima do prazo do contrato"},
                {"H8", "Mutuário desligado do empregador"},
                {"H9", "Mutuário afastado por licença"},
                {"IA", "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou diferente da base de Titular do Benefício"},
                {"IB", "Dados do pagamento divergente com registro da CIP"},
                {"NC", "Dados do pagamento divergente com registro da CIP"},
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
            };

            // Returned as built; each call gives an independent dictionary.
            return ocorrencias;
        }

        /// <summary>
        /// Maps each return code to a situation value. The value is the int produced by
        /// To&lt;int&gt; from a SituacaoDaOcorrenciaEnum member, not the enum itself.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Only "00" and "03" map to Liquidado, and only "BD" and "BE" map to Agendado. Every
            // other key maps to Rejeitado. For example, a returned "01" gives the description
            // "Insuficiência de Fundos - Débito Não Efetuado" from ObterOcorrencias and Rejeitado
            // here. A returned "BD" gives "Inclusão Efetuada com Sucesso" and Agendado. Because
            // the outcome comes only from this table and not from the description text, changing a
            // code's outcome means editing its entry here. A code added only to ObterOcorrencias
            // would have no situation at all.
            var situacaoDasOcorrencias = new Dictionary<string, int>()
            {
                {"00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                {"01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                {"AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>()},
                {"BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>()},
                {"BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H6", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"H9", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"IB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"NC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                {"ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
            };

            // A new dictionary on every call, with the same keys as the description table.
            return situacaoDasOcorrencias;
        }
    }
}
