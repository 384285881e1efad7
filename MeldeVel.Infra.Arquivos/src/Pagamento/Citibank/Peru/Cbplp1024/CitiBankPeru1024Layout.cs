/*
 * Describes the Citibank Peru CBPLP 1024 layout to the layout interfaces: its code, description,
 * bank code, country, and that it serves both remittance and return files. Purposes and
 * occurrences come from fixed dictionaries built anew on each call, and the list properties build
 * a new list on each read, so callers may change what they receive without affecting later reads.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024
{
    public class CitiBankPeru1024Layout : ILayoutDePagamento, ILayoutBancario
    {
        public string CodigoDoLayout => "PE_007_CBPLP1024";

        public string DescricaoDoLayout => "Citibank CBPLP 1024 - Peru";

        public List<string> CodigosDeBanco => new List<string> { "007" };

        public List<string> Paises => new List<string> { "PE" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Maps each purpose code to its description; only these eight codes are offered.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            var finalidades = new Dictionary<string, string>
            {
                { "20", "Transferir Pedido. Outro Título." },
                { "21", "Quinta Categoria De Ativos" },
                { "22", "Fornecedores" },
                { "23", "CTS" },
                { "30", "Transferir Pedido. Mesmo Título" },
                { "31", "Quarta Categoria De Ativos" },
                { "41", "Ativos Tributados-Outros" },
                { "51", "Ativos Não Tributados-Outros" },
            };
            return finalidades;
        }

        public bool PixImplementado => false;

        /// <summary>
        /// Only one default occurrence code exists, and ObterSituacaoDasOcorrencias maps it to no
        /// situation.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            var ocorrencias = new Dictionary<string, string>
            {
                { "00", "Ocorrência Padrão" }
            };
            return ocorrencias;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var situacao = new Dictionary<string, int>
            {
                { "00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() },
            };
            return situacao;
        }
    }
}
