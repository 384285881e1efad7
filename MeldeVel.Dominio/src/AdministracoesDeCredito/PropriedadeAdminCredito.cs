/*
 * Holds a bank's code and number plus display settings, each a label and a mask, for the convenio
 * and for up to three extra fields, with TemOutrasInformacoes as a flag. Every setter is internal,
 * so code outside this assembly can only read the values.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public class PropriedadeAdminCredito : IPropriedadeAdminCredito
    {
        public string BancoCodigo { get; internal set; }
        public string BancoNumero { get; internal set; }
        public string ConvenioLabel { get; internal set; }
        public string ConvenioMascara { get; internal set; }
        public bool TemOutrasInformacoes { get; internal set; }
        public string OutrasInformacao1Label { get; internal set; }
        public string OutrasInformacao1Mascara { get; internal set; }
        public string OutrasInformacao2Label { get; internal set; }
        public string OutrasInformacao2Mascara { get; internal set; }
        public string OutrasInformacao3Label { get; internal set; }
        public string OutrasInformacao3Mascara { get; internal set; }
    }
}
