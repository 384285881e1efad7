using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Contém os dados da API retornada pela classe <see cref="PagamentoOnlineApi"/>
    /// </summary>
    public interface IPagamentoOnlineApi : IProcessoOnlineApi
    {
        /// <summary>
        /// Propriedade que Armazenar o paramametro da api transformando em objeto
        /// </summary>
        List<IParametroApi> ParametrosApi
        {
            // Same parameter list contract as IPagamentoOnline.ParametrosApi, here on the API
            // description side.
            get;
            set;
        }
    }
}
