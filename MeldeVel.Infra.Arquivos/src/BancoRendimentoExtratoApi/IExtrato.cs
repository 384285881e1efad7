// The parts of Banco Rendimento's statement service contract (Extrato.svc) that the generated
// client beside this file and its callers use, over System.ServiceModel's defaults.
namespace BancoRendimentoExtratoApi
{
    /// <summary>
    /// The statement service: one query of a period's statement, authorised by the account key.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BancoRendimentoExtratoApi.IExtrato")]
    public interface IExtrato
    {
        [System.ServiceModel.OperationContractAttribute()]
        System.Threading.Tasks.Task<ExtratoDTO> ConsultaAsync(ConsultaParametroDTO parametros, string chave);
    }

    /// <summary>
    /// Whether a statement item credits or debits the account.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TipoOperacaoExtrato", Namespace="http://schemas.datacontract.org/2004/07/CooperDesp.Servicos.DTO.Extrato")]
    public enum TipoOperacaoExtrato
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credito,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debito,
    }
}
