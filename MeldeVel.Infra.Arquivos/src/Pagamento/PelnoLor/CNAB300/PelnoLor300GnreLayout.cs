/*
 * Describes one payment file layout, registered under code "001_CNAB300" for bank code "001" and
 * country "BR", and answers the lookups the ILayoutDePagamento contract asks of it. The properties
 * are expression-bodied, so each read of CodigosDeBanco or Paises builds a new list, and a caller
 * that changes one list does not affect later reads. The three methods also build a new dictionary
 * on each call: the purposes (finalidades) offered for a remittance, the return codes
 * (ocorrências) with their descriptions, and the same codes mapped to a situation number. The last
 * two share the same key set and work as a pair: a code read from a return file gives its text
 * from ObterOcorrencias and its status from ObterSituacaoDasOcorrencias. Only "00" counts as
 * settled; every other listed code is a rejection.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300
{
    /// <summary>
    /// Layout de Pagamento Banco do Brasil (CNAB 300).
    /// </summary>
    public class PelnoLor300GnreLayout : ILayoutDePagamento
    {
        /// <summary>
        /// Código do Layout
        /// </summary>
        public string CodigoDoLayout => "001_CNAB300";

        /// <summary>
        /// Descrição do Layout
        /// </summary>
        public string DescricaoDoLayout => "Banco Do Brasil Padrão CNAB 300 para pagamentos de GNREs";

        /// <summary>
        /// Códigos de Bancos do Layout
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };

        /// <summary>
        /// Países do Layout
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Tipo de Layout
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Se o Layout permite envio de Pix
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Obtém Lista de Finalidades Existentes no Layout
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            
            // Holds a single purpose, "01", so any caller that lists or validates finalidades for
            // this layout sees exactly one option. The indexer initializer assigns rather than
            // adds, so writing a key twice would silently keep the last value instead of throwing
            // as Add would.
            var finalidades = new Dictionary<string, string>()
            {
                
                ["01"] = "Finalidade Padrão GNRE",
            };

            // A new dictionary is returned on each call, so a caller may change it freely without
            // affecting later calls.
            return finalidades;
        }

        /// <summary>
        /// Obtém Lista de Ocorrências
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Keys are two-character strings matching the code as read from the return file, so
            // "5" would not match "05". The list has gaps (30, 31, 34, 36 and 39 to 81, among
            // others), and the indexer throws KeyNotFoundException for any absent code, so lookups
            // of unknown codes need TryGetValue. Some texts repeat, "09" and "82" both read
            // "Convênio não ativo" and "20" and "97" share a text, yet the keys stay distinct.
            var ocorrencias = new Dictionary<string, string>()
            {
                ["00"] = "Crédito ou Débito Efetivado",
                ["01"] = "Campo não numérico",
                ["02"] = "Valor maior do que o permitido",
                ["03"] = "Campo com dígito verificador inválido",
                ["04"] = "Identificador do produto inválido",
                ["05"] = "Código de segmento inválido",
                ["06"] = "Código de moeda inválido",
                ["07"] = "Ano inválido no campo data",
                ["08"] = "Barra Secretaria da Fazenda inválido",
                ["09"] = "Convênio não ativo",
                ["10"] = "Quantidade de dias maior do que o limite",
                ["11"] = "Erro no cálculo do valor",
                ["12"] = "Código de incidência de multa inválido",
                ["13"] = "Valor do dígito difere do valor do código de barra",
                ["14"] = "Erro na depuração da barra",
                ["15"] = "Erro na recuperação de índice",
                ["16"] = "Erro na recuperação de feriado",
                ["17"] = "Documento vencido",
                ["18"] = "Recebimento indevido pelo autoatendimento",
                ["19"] = "Erro no sistema DB2",
                ["20"] = "Sem comunicação com o sistema de contas correntes",
                ["21"] = "Data do pagamento vencida",
                ["22"] = "Convênio não autorizado",
                ["23"] = "Ausência de autorização de débito",
                ["24"] = "Autorização de débito inválida",
                ["25"] = "Autorização de débito irregular",
                ["26"] = "Data pagamento anterior data atual",
                ["27"] = "Tipo inválido ou incompatível com a receita",
                ["28"] = "Campo referência não numérico",
                ["29"] = "Exigida referência válida",
                ["32"] = "Data vencimento inválida",
                ["33"] = "Valor juros invalido",
                ["35"] = "Valor total inválido",
                ["37"] = "Autorização de débito não vinculado ao convênio remetente",
                ["38"] = "Convênio não autorizado a efetuar pagamento p/autorização",
                ["82"] = "Convênio não ativo",
                ["85"] = "Header do arquivo inválido",
                ["87"] = "Remessa sem Trailer",
                ["88"] = "Número sequencial da remessa duplicado",
                ["90"] = "Identificador arquivo não é REC300",
                ["91"] = "Convênio não cadastrado",
                ["93"] = "Problemas no campo Ocorrências de Retorno",
                ["94"] = "Convenio remetente em situação irregular",
                ["95"] = "Saldo insuficiente",
                ["96"] = "Convenio destinatário da Receita em situação irregular",
                ["97"] = "Sem comunicação com o sistema de contas correntes",
                ["99"] = "Débito não autorizado",

            };
			
			// Built fresh on each call, like the other lookups, so callers that cache it must
			// refresh it themselves.
			return ocorrencias;
        }

        /// <summary>
        /// Obtém Dictionary de Ocorrências x Situação Para Facilitar Consultas.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // The keys must mirror ObterOcorrencias exactly. A code added only there would have a
            // description but no situation, and a lookup here would fail. For example, "00"
            // resolves to Liquidado, while "95" (Saldo insuficiente) resolves to Rejeitado, like
            // every other non-zero code. Each value is the enum member converted to an int through
            // To<int>(), so a consumer compares these numbers with the enum's int values, not with
            // the enum type.
            var situacao = new Dictionary<string, int>()
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(),
                ["01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["02"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["03"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["04"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["05"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["06"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["07"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["08"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["09"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["10"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["11"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["12"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["13"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["14"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["15"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["16"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["17"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["18"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["19"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["20"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["21"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["22"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["23"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["24"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["25"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["26"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["27"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["28"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["29"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["32"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["33"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["35"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["37"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["38"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["82"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["85"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["87"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["88"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["90"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["91"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["93"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["94"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["95"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["96"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["97"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),
                ["99"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(),

            };

            // The caller gets its own copy, with no state shared between calls or with the text
            // dictionary.
            return situacao;
        }
    }
}
