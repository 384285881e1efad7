/*
 * Describes one payment-file layout to the rest of the program through ILayoutDePagamento. It
 * exposes fixed identifying strings, the single bank code and country it serves, the
 * LayoutRemessaERetorno layout type, and code-to-description tables for purposes and occurrences.
 * Every list-returning getter and every method builds a new list or dictionary on each call, so a
 * caller can change what it receives without affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024
{
    public class CitiBankArgentina1024Layout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "AR_016_CBPLP1024";

        public string DescricaoDoLayout => "Citibank CBPLP 1024 - Argentina";

        public List<string> CodigosDeBanco => new List<string>() { "016" };

        public List<string> Paises => new List<string>() { "AR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Keys are compared as exact text, so two-digit and three-digit codes are distinct
        /// entries: "01" and "001" find different descriptions, and "1" finds none.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            var dadosTransacoes = new Dictionary<string, string>
            {
                { "01", "Fornecedores Coelsa" },
                { "02", "Salários Coelsa" },
                { "03", "Pagamentos Judiciais da Coelsa" },
                { "04", "Pagamentos Judiciais Datanet" },
                { "05", "Salários Datanet" },
                { "06", "Provedores de Datanet" },
                { "07", "Contas Próprias Datanet" },
                { "001", "Pagamento a Fornecedores" },
                { "002", "Pagamento de Salário" }
            };
            return dadosTransacoes;
        }

        public bool PixImplementado => false;

        public Dictionary<string, string> ObterOcorrencias()
        {
            var descricaoOcorrencias = new Dictionary<string, string> { { "00", "Ocorrência Padrão" } };

            return descricaoOcorrencias;
        }

        /// <summary>
        /// The only occurrence code, "00", maps to SituacaoDaOcorrenciaEnum.Nenhuma and matches the
        /// single entry returned by ObterOcorrencias.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            return new Dictionary<string, int> { { "00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() } };
        }
    }
}
