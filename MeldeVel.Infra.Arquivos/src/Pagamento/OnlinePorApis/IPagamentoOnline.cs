using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Adds to the generic online process a refresh token, the documents to pay, and the API
    /// parameters.
    /// </summary>
    public interface IPagamentoOnline : IProcessoOnline
    { 
        /// <summary>
        /// Atributo que guarda o Token da requisição
        /// </summary>
        string RefreshToken
        {
            // This is kept apart from the inherited Token, so renewing the access token can use
            // it.
            get; set;
        }

        /// <summary>
        /// Lista de documentos de pagamento pertencentes a essa classe
        /// </summary>
        List<DocumentoPagamento> DocumentosPagamento
        {
            // Get-only: callers add to and remove from the returned list instead of replacing it.
            get;
        }

        /// <summary>
        /// Propriedade que Armazenar o paramametro da api transformando em objeto
        /// </summary>
        List<IParametroApi> ParametrosApi
        {
            // Settable, so an implementation may hold null until parameters are assigned.
            get;
            set;
        }
    }    
}
