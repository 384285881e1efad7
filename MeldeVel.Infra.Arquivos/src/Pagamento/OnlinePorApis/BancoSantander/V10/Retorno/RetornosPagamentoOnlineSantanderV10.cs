using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoSantander.V10.Retorno
{
    /// <summary>
    /// Answer to a workspace query; its id is the workspace payments are sent to.
    /// </summary>
    public class RetornoSucessoPagSantanderWorkspaceV10
    {
        public string id { get; set; }
    }

    /// <summary>
    /// What every payment answer (boleto, tax with or without bar code, Pix transfer, Pix QR code)
    /// carries: the payment id, its status and, when refused, the reject code and reason.
    /// </summary>
    public abstract class RetornoSucessoPagSantanderV10
    {
        public string id { get; set; }
        public string status { get; set; }
        public string rejectCode { get; set; }
        public string rejectReason { get; set; }
        public TransacaoPagSantanderV10 transaction { get; set; }
    }

    /// <summary>
    /// The bank's transaction of a settled payment (its code is the authentication kept).
    /// </summary>
    public class TransacaoPagSantanderV10
    {
        public string code { get; set; }
    }

    public class RetornoSucessoPagSantanderBoletoV10 : RetornoSucessoPagSantanderV10
    {
    }

    public class RetornoSucessoPagSantanderTributoCodigoDeBarrasV10 : RetornoSucessoPagSantanderV10
    {
    }

    public class RetornoSucessoPagSantanderTributoSemCodigoDeBarrasV10 : RetornoSucessoPagSantanderV10
    {
    }

    public class RetornoSucessoPagSantanderTranferenciaPixV10 : RetornoSucessoPagSantanderV10
    {
    }

    public class RetornoSucessoPagSantanderQrCodePixV10 : RetornoSucessoPagSantanderV10
    {
    }

    /// <summary>
    /// Error body of the payments API, as the DDA API gives it (RetornoSantanderErroDdaV10).
    /// </summary>
    public class RetornoSantanderErroV10
    {
        public string _errorCode { get; set; }
        public string _message { get; set; }
        public string _details { get; set; }
        public List<ErroPagSantanderV10> _errors { get; set; }

        /// <summary>
        /// Callers renew the token and retry only when this flag is set.
        /// </summary>
        public bool ErroToken { get; set; }
        public string JsonRetorno { get; set; }
    }

    public class ErroPagSantanderV10
    {
        public string _code { get; set; }
        public string _message { get; set; }
        public string _field { get; set; }
    }
}
