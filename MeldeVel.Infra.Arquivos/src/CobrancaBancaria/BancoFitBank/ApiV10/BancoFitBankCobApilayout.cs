/*
 * Describes the FitBank API collection layout, which works without a remittance file: it holds the
 * FitBank licence properties, a single carteira 109 and one slip format, and forwards document
 * kinds, remittance actions and occurrences to TabelasDoBancoFitBank. BancoFitBankProcessarApi and
 * RemessaBancoFitBankCobApi each create their own instance.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFitBank.ApiV10
{
    public class BancoFitBankCobApiLayout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoFitBank _tabelasDoBancoFitBank;

        public BancoFitBankCobApiLayout()
        {
            _tabelasDoBancoFitBank = new TabelasDoBancoFitBank();
            PropriedadeDaLicenca = new BancoFitBankCobApiPropriedadeDaLicenca();
            // Code '109' already has three digits, so the processor's PadLeft(3) leaves it as is.
            Carteiras = new List<ICarteira>
            {
                new Carteira{Codigo = "109", Nome = "Banco FitBank API - Sem Remessa de Arquivo", Tipo = "1"},
            };
            FormatosDeBoleto = new List<string>
            {
                "450_Boleto"                
            };
        }

        public string CodigoDoLayout => "450_API";
        public string DescricaoDoLayout => "Banco FitBank API - Sem Remessa de Arquivo";
        /// <summary>
        /// Each read builds a new list.
        /// </summary>
        public List<string> CodigosDeBanco => new() { "450" };
        public List<string> Paises => new() { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoFitBank.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoFitBank.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// The only action is '01', API registration of slips.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoFitBank.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoFitBank.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards to the licence properties, which set NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
