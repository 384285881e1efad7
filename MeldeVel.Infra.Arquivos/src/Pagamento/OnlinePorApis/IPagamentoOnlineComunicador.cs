using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Interface para comunicação da Api com ip
    /// <seealso cref="PagamentoOnlineComunicador"/>
    /// </summary>
    public interface IPagamentoOnlineComunicador : IProcessoOnlineComunicador
    {
        /// <summary>
        /// Propriedade que Armazenar o paramametro da api transformando em objeto
        /// </summary>
        List<IParametroApi> ParametrosApi
        {
            // Parameters are given to the communicator so the requests can use them.
            get; set;
        }
    }
}
