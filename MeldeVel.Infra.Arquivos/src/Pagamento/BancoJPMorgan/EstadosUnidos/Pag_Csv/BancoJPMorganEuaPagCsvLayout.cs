/*
 * Describes a payment layout with a fixed code and description, one bank code, one country, no Pix
 * support and a layout type of remittance plus return. Each lookup method returns a new dictionary
 * with a single entry under key "00", so finalidade, ocorrência and its situação all resolve
 * through that one code.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv
{
    public class BancoJPMorganEuaPagCsvLayout : ILayoutDePagamento
    {
        public string CodigoDoLayout => "US_363_PAG_EUA";
        public string DescricaoDoLayout => "Banco J.P. Morgan AG - Estados Unidos";
        /// <summary>
        /// Expression-bodied, so each read builds a fresh list, and a caller that changes it does
        /// not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
                                              {
                                                  "363"
                                              };

        public List<string> Paises => new List<string>
                                      {
                                          "US"
                                      };

        public bool PixImplementado => false;
        /// <summary>
        /// The To&lt;int&gt; extension turns the generic enum member into its int value, so callers
        /// compare against the enum's numeric value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        public Dictionary<string, string> ObterFinalidades()
        {
            var retorno = new Dictionary<string, string>
                          {
                              ["00"] = "Nao utiliza finalidade"
                          };
            return retorno;
        }

        public Dictionary<string, string> ObterOcorrencias()
        {
            var retorno = new Dictionary<string, string>
                          {
                              ["00"] = "Ocorrencia Padrao EUA"
                          };
            return retorno;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            var retorno = new Dictionary<string, int>
                          {
                              ["00"] = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()
                          };
            return retorno;
        }
    }
}
