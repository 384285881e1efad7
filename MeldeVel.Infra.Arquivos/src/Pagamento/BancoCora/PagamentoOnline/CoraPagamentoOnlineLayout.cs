/*
 * Describes a payment layout for bank code 403 in country BR that uses no file exchange and has no
 * Pix support. CodigosDeBanco, Paises and the three Obter methods build a new collection on each
 * call, so a caller that changes one does not affect later reads. Each dictionary holds the single
 * key "CORA_API".
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoCora.PagamentoOnline
{
    public class CoraPagamentoOnlineLayout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "403_CORA_API";
        public string DescricaoDoLayout => "Banco CORA - Sem Remessa de Arquivo";
        public List<string> CodigosDeBanco => new() {"403"};
        public List<string> Paises => new() {"BR"};
        /// <summary>
        /// The enum member is turned into its int value by the To&lt;int&gt; extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        public bool PixImplementado => false;

        public Dictionary<string, string> ObterFinalidades()
        {
            return new Dictionary<string, string>
            {
                { "CORA_API", "CORA_API" }
            };
        }

        public Dictionary<string, string> ObterOcorrencias()
        {
            return new Dictionary<string, string>
            {
                { "CORA_API", "CORA_API" }
            };
        }

        /// <summary>
        /// The one occurrence maps to the int value of SituacaoDaOcorrenciaEnum.Nenhuma.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            return new Dictionary<string, int>
            {
                { "CORA_API", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
            };
        }
    }
}
