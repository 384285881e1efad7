/*
 * Declares the Mexico Citibank 1024 payment layout, used for both remittance and return, tied to
 * bank code "002" and country "MX". It also supplies the layout's purpose, occurrence and
 * occurrence-status tables.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024
{
    using System.Collections.Generic;

    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Arquivos.Layouts;
    using MeldeVel.Infra.Tipos.Extensoes;

    public class CitiBanamex1024Layout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "MX_002_CBPLP1024";

        public string DescricaoDoLayout => "Citibank CBPLP 1024 - México";

        /// <summary>
        /// Each access builds a new list, so changes a caller makes to it are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "002" };

        public List<string> Paises => new List<string> { "MX" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public Dictionary<string, string> ObterFinalidades()
        {
            var finalidades = new Dictionary<string, string>
            {
                ["05"] = "Sem nota fiscal",
                ["06"] = "Com nota fiscal",
            };

            return finalidades;
        }

        public bool PixImplementado => false;

        /// <summary>
        /// Only occurrence "00" exists, and ObterSituacaoDasOcorrencias maps that same code to the
        /// Nenhuma status, so a lookup of any other code in either table finds nothing.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            var ocorrencias = new Dictionary<string, string>
            {
                ["00"] = "Ocorrência Padrão"
            };

            return ocorrencias;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var situacoes = new Dictionary<string, int>
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()
            };

            return situacoes;
        }
    }
}
