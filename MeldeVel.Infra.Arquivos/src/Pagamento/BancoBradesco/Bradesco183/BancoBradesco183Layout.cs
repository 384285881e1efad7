/*
 * Describes the Bradesco 183-position payment layout for bank code 237 in Brazil. It is flagged
 * for both remittance and return and has Pix turned off. Its purpose, occurrence and
 * occurrence-status tables each hold only the "00" default entry.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183
{
    public class BancoBradesco183Layout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "237_PagBradesco";

        public string DescricaoDoLayout => "Bradesco 183 Posições";

        public List<string> CodigosDeBanco => new List<string> { "237", };

        public List<string> Paises => new List<string> { "BR", };

        /// <summary>
        /// The generic layout-type enum is stored as its integer value through the To&lt;int&gt;()
        /// extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public bool PixImplementado => false;

        public Dictionary<string, string> ObterFinalidades() => new Dictionary<string, string>
        {
            { "00", "Finalidade Padrão" },
        };

        public Dictionary<string, string> ObterOcorrencias() => new Dictionary<string, string>
        {
            { "00", "Ocorrência Padrão" },
        };

        /// <summary>
        /// Keys match those of ObterOcorrencias, so the default occurrence "00" resolves to the
        /// status Nenhuma.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias() => new Dictionary<string, int>
        {
            { "00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() },
        };
    }
}
