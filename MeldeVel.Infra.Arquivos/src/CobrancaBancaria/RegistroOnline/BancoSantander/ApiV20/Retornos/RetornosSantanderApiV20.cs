using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV20
{
    /// <summary>
    /// Answer to a bank slip registration, write-off or change: the slip's bar code, digitable
    /// line and, with Pix, its QR code and link.
    /// </summary>
    public class RetornoSucessoRegistroSantander
    {
        public string barCode { get; set; }
        public string digitableLine { get; set; }
        public string qrCodePix { get; set; }
        public string qrCodeUrl { get; set; }
    }

    /// <summary>
    /// Answer to a bank slip query: the slips found (_content), each with its status, due date and
    /// the amounts paid (text that may use a decimal comma).
    /// </summary>
    public class RetornoSucessoConsultaSantanderV20
    {
        public List<BoletoConsultaSantanderV20> _content { get; set; } = new List<BoletoConsultaSantanderV20>();
    }

    public class BoletoConsultaSantanderV20
    {
        public string status { get; set; }
        public string dueDate { get; set; }
        public string paidValue { get; set; }
        public string interestValue { get; set; }
        public string discountValue { get; set; }
    }
}
