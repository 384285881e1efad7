/*
 * Holds one adjustment or fee entry of the V9.03 statement response, with every field kept as
 * text. Its ajustesV9 list holds entries of the same type. RetornoEExtratoV93 reads that list from
 * the ajustes member of each success page and takes credito or debito according to produto. It
 * parses dataVenda and dataCreditoDebito as yyyyMMdd after dropping non-digits, and turns the
 * amounts into decimals.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.EExtrato.Versao93.Retorno
{
    public class DetalhesDeAjusteETarifaV93
    {
        public List<DetalhesDeAjusteETarifaV93> ajustesV9 { get; set; }

        public string dataVenda { get; set; }

        public string nsu { get; set; }

        public string autorizacao { get; set; }

        public string plano { get; set; }

        public string rede { get; set; }

        public string bandeira { get; set; }

        public string produto { get; set; }

        public string numeroLote { get; set; }

        public string areaCliente { get; set; }

        public string banco { get; set; }

        public string agencia { get; set; }

        public string conta { get; set; }

        public string codigoLojaErp { get; set; }

        public string codigoEstabelecimento { get; set; }

        public string statusConciliacao { get; set; }

        public string dataCreditoDebito { get; set; }

        public string credito { get; set; }

        public string debito { get; set; }

        public string historico { get; set; }

        public string mesReferencia { get; set; }

        public string tid { get; set; }

        public string tipoProduto { get; set; }

        public string codigoProduto { get; set; }

        public string parcela { get; set; }
    }
}
