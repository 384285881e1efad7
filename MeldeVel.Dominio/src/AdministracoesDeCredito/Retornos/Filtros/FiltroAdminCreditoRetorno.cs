/*
 * Holds search criteria for credit-administration return records: a convenio, a file-date range
 * whose open ends are null, a status, a remittance-link kind and a movement type.
 */
using System;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros
{
    public class FiltroAdminCreditoRetorno
    {
        public int ConvenioId { get; set; }
        public DateTime? DataArquivoDe { get; set; }
        public DateTime? DataArquivoAte { get; set; }
        public AdminCreditoRetornoStatusEnum StatusEnum { get; set; }
        public TipoVinculoRemCreditoEnum VinculadoRemessa { get; set; }
        public EnumTipoDeMovimentoGenerico TipoMovimento { get; set; }
    }
}
