using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20.Retornos
{
    /// <summary>
    /// Registration answer: one result per charge sent, each with its own status and the slip the
    /// bank issued.
    /// </summary>
    public class RetornoSucessoTornevioApiV20
    {
        public List<ResultadoRegistroTornevioApiV20> resultado { get; set; }
    }

    public class ResultadoRegistroTornevioApiV20
    {
        public StatusResultadoTornevioApiV20 status { get; set; }
        public BoletoTornevioApiV20 boleto { get; set; }
    }

    public class StatusResultadoTornevioApiV20
    {
        public int codigo { get; set; }
        public string mensagem { get; set; }
    }

    public class BoletoTornevioApiV20
    {
        public string nossoNumero { get; set; }
        public string codigoBarras { get; set; }
        public string linhaDigitavel { get; set; }
        public string qrCode { get; set; }
    }

    /// <summary>
    /// Answer to a write-off or due-date change; the callers read nothing from it.
    /// </summary>
    public class RetornoSucessoBaixaAlteracaoTornevioApiV20
    {
    }

    /// <summary>
    /// Answer to a query: the slip's situation, its history (the last entry dates the credit) and
    /// the amounts paid.
    /// </summary>
    public class RetornoSucessoConsultaTornevioApiV20
    {
        public ResultadoConsultaTornevioApiV20 resultado { get; set; }
    }

    public class ResultadoConsultaTornevioApiV20
    {
        public string situacaoBoleto { get; set; }
        public List<ListaHistoricoConsultaTornevioApiV20> listaHistorico { get; set; } = new List<ListaHistoricoConsultaTornevioApiV20>();
        public decimal valor { get; set; }
        public decimal valorJurosMora { get; set; }
        public decimal valorMulta { get; set; }
        public decimal valorPrimeiroDesconto { get; set; }
        public decimal valorAbatimento { get; set; }
        public string dataVencimento { get; set; }
        public string qrCode { get; set; }
    }

    public class ListaHistoricoConsultaTornevioApiV20
    {
        public string dataHistorico { get; set; }
    }
}

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20
{
    /// <summary>
    /// The bank's error answer: a list of code/message pairs. It starts with one empty pair, which
    /// the callers fill with the HTTP status when the answer has no body.
    /// </summary>
    public class RetornoErroTornevioApiV20
    {
        public List<ErroTornevioApiV20> mensagens { get; set; } = new List<ErroTornevioApiV20> { new ErroTornevioApiV20() };
        public bool ErroToken { get; set; }
    }

    public class ErroTornevioApiV20
    {
        public string codigo { get; set; }
        public string mensagem { get; set; }
    }

    /// <summary>
    /// OAuth token answer; expires_in is in seconds.
    /// </summary>
    public class TokenTornevioApiV20
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
    }
}
