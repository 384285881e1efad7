using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.PixV10.Retornos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20.Retornos
{
    /// <summary>
    /// Registration answer: the bank's number for the charge, its payment line and, when the
    /// charge carries Pix, the QR code.
    /// </summary>
    public class RetornoSucessoBancoDoBrasilApiV20
    {
        public string numero { get; set; }
        public string linhaDigitavel { get; set; }
        public QrCodeBancoDoBrasilApiV20 qrCode { get; set; }
    }

    public class QrCodeBancoDoBrasilApiV20
    {
        public string url { get; set; }
        public string txId { get; set; }
        public string emv { get; set; }
    }

    /// <summary>
    /// Answer to a write-off (baixa) or a change: when the bank recorded it.
    /// </summary>
    public class RetornoSucessoBaixaAlteracaoBancoDoBrasilApiV20
    {
        public string dataBaixa { get; set; }
        public string horarioBaixa { get; set; }
        public string dataAtualizacao { get; set; }
        public string horaAtualizacao { get; set; }
    }

    /// <summary>
    /// Answer to a charge query: its state code and, once paid, the dates (dd.MM.yyyy) and amounts.
    /// </summary>
    public class RetornoConsultaSucessoBancoDoBrasilApiV20
    {
        public int codigoEstadoTituloCobranca { get; set; }
        public string status { get; set; }
        public string dataCreditoLiquidacao { get; set; }
        public string dataRecebimentoTitulo { get; set; }
        public decimal valorPagoSacado { get; set; }
        public decimal valorCreditoCedente { get; set; }
        public decimal valorJuroMoraRecebido { get; set; }
        public decimal valorMultaRecebido { get; set; }
        public decimal valorDescontoUtilizado { get; set; }
        public decimal valorImpostoSobreOprFinanceirasRecebidoTitulo { get; set; }
        public decimal valorAbatimentoTotal { get; set; }
    }
}

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20
{
    /// <summary>
    /// The bank's error answer (its own codigo/mensagem/erros shape or the OAuth one, as the Pix
    /// API's), whose item list may also come as "errors".
    /// </summary>
    public class RetornoErroBancoDoBrasilApiV20 : RetornoErroBancoDoBrasilPixV10
    {
        public List<ErroBancoDoBrasilPixV10> Errors { get; set; } = new List<ErroBancoDoBrasilPixV10>();
    }
}
