/*
 * Holds one receivable unit of the V9.03 statement response as text, with recebiveisV9 holding
 * entries of the same type. RetornoEExtratoV93 takes credito when the trimmed produto is "C" and
 * debito otherwise, and uses dataCreditoDebito for every date.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno
{
    public class DetalhesDeUnidadesRecebiveisV93
    {
        public List<DetalhesDeUnidadesRecebiveisV93> recebiveisV9 { get; set; }

        public string rede { get; set; }

        public string bandeira { get; set; }

        public string produto { get; set; }

        public string numeroLote { get; set; }

        public string banco { get; set; }

        public string agencia { get; set; }

        public string conta { get; set; }

        public string codigoLojaErp { get; set; }

        public string codigoEstabelecimento { get; set; }

        public string dataCreditoDebito { get; set; }

        public string credito { get; set; }

        public string debito { get; set; }

        public string historico { get; set; }

        public string tipoProduto { get; set; }

        public string codigoProduto { get; set; }
    }
}
