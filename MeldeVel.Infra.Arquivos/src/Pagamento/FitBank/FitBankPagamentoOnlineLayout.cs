/*
 * Defines a payment layout for bank code "450" in country "BR" by giving fixed answers to the
 * ILayoutDePagamento queries. Every property and method builds a new list or dictionary on each
 * call, so editing one result does not change what the next call returns. All three dictionaries
 * use the same single key, "FIT_API", so a code found in one is also found in the others.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.FitBank
{
    public class FitBankPagamentoOnlineLayout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "450_FITBANK_API";

        public string DescricaoDoLayout => "Banco FITBANK - Sem Remessa de Arquivo";

        public List<string> CodigosDeBanco => new List<string> { "450" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public bool PixImplementado => true;

        public Dictionary<string, string> ObterFinalidades() => new Dictionary<string, string> { { "FIT_API", "FITBANK_API" } };

        public Dictionary<string, string> ObterOcorrencias() => new Dictionary<string, string> { { "FIT_API", "FITBANK_API" } };

        /// <summary>
        /// The situation for "FIT_API" is SituacaoDaOcorrenciaEnum.Nenhuma, stored as an int
        /// through To&lt;int&gt;(), which is the same conversion TipoLayout uses.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias() => new Dictionary<string, int> { { "FIT_API", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() } };
    }
}
