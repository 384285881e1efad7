/*
 * Describes the Santander CNAB150 automatic-debit layout to the rest of the system: fixed
 * identifiers (layout code, bank code 033, country BR, layout type), four registered carteiras and
 * four boleto format codes. The constructor builds one tables object and one license-property
 * object, and those two instances back every later call. Each Obter* method delegates to the
 * tables object. ModalidadeDeBoleto is read from the license object, so it reports whatever that
 * object was built with.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class BancoSantaderCob150Layout : ILayoutDeCobranca
    {
        public BancoSantaderCob150Layout()
        {
            // Created once per layout instance and shared by all four Obter* methods, which only
            // forward to it.
            _tabelasBancoSantander150 = new TabelasDoBancoSantander150();
            PropriedadeDaLicenca = new BancoSantaderCob150PropriedadeDaLicenca();
            // All four carteiras have Tipo "1", and each Codigo repeats the number at the start of
            // its Nome, e.g. Codigo "3" for "3 - COBRANÇA CAUCIONADA".
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo="1", Nome = "1 - COBRANÇA SIMPLES - ELETRÔNICA COM REGISTRO", Tipo = "1"},
                new Carteira {Codigo="3", Nome = "3 - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO", Tipo = "1"},
                new Carteira {Codigo="4", Nome = "4 - COBRANÇA DESCONTADA - ELETRÔNICA COM REGISTRO", Tipo = "1"},
                new Carteira {Codigo="5", Nome = "5  COBRANÇA SIMPLES - RÁPIDA COM REGISTRO", Tipo = "1"}
            };

            FormatosDeBoleto = new List<string>() { "033_Boleto", "033_BoletoComprovanteEntrega", "033_BoletoLogoBancoReciboComPIX", "033_BoletoLogoBancoReciboComPIX_V2" };
        }

        private readonly TabelasDoBancoSantander150 _tabelasBancoSantander150;
       
        #region Implementation of ILayoutBancario

        public string CodigoDoLayout => "033_DebitoCC";
        
        public string DescricaoDoLayout => "Banco Santader Cobrança Débito Automático CNAB150";
        
        /// <summary>
        /// The expression body builds a new list on every read, so a caller that adds to it changes
        /// nothing here.
        /// </summary>
        public List<string> CodigosDeBanco =>  new List<string>() { "033" };
      
        public List<string> Paises =>  new List<string>() { "BR" };
        
        /// <summary>
        /// The generic remittance layout enum value is converted to its integer with
        /// To&lt;int&gt;().
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        #endregion

        #region Implementation of ILayoutDeCobranca

        public List<ICarteira> Carteiras { get; }
     
        /// <summary>
        /// Forwards to the license object; with the one made in the constructor this yields
        /// NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        public List<string> FormatosDeBoleto { get; }

        #endregion

        #region Implementation of ILayoutBancarioCobranca
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander150.ObterAcoesDaRemessa();
        }
        
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander150.ObterEspeciesDeDocumentos();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSantander150.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander150.OcorrenciaBancarias();
        }
        #endregion
    }
}
