/*
 * Plain data holder that pairs a bank and carteira with a layout and boleto format, each as a
 * code-and-name pair.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts
{
    public class ContratoBancarioLicencaBanco
    {
        public string BancoCodigo { get; set; }
        public string BancoNome { get; set; }
        public string Carteira { get; set; }
        public string CarteiraNome { get; set; }
        public string LayoutCodigo { get; set; }
        public string LayoutNome { get; set; }
        public string FormatoBoleto { get; set; }
        /// <summary>
        /// ModalidadeBoleto is numeric; its readable text is kept separately in
        /// ModalidadeBoletoDescricao.
        /// </summary>
        public int ModalidadeBoleto { get; set; }
        public string ModalidadeBoletoDescricao { get; set; }
    }
}
