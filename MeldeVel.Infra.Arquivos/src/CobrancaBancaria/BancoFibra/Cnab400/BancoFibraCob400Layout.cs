/*
 * Describes the Banco Fibra CNAB400 collection layout: the bank's licence properties, three
 * carteiras, two slip formats, and lookups for document kinds, remittance actions and bank
 * occurrences that all forward to TabelasDoBancoFibraCob400. BancoFibraProcessarBoleto holds an
 * instance as the only entry in its layout list.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400
{
    public class BancoFibraCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoFibraCob400 _tabelasDoBancoFibra;

        public BancoFibraCob400Layout()
        {
            _tabelasDoBancoFibra = new TabelasDoBancoFibraCob400();
            PropriedadeDaLicenca = new BancoFibraCobPropriedadeDaLicenca();
            // Codes have two or three digits; the processor pads them to three, so '01' becomes
            // '001' in the free field and the nosso número digit.
            Carteiras = new List<ICarteira>
            {
                new Carteira{Codigo = "01", Nome = "Banco Fibra - Carteira 01", Tipo = "1"},
                new Carteira{Codigo = "110", Nome = "Banco Fibra - Carteira 110", Tipo = "1"},
                new Carteira{Codigo = "121", Nome = "Banco Fibra - Carteira 121", Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>
            {
                "224_Boleto",
                "224_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "224_CNAB400";
        public string DescricaoDoLayout => "Banco Fibra CNAB400";
        /// <summary>
        /// Expression-bodied, so each read returns a new list and a caller's changes to it are not
        /// kept.
        /// </summary>
        public List<string> CodigosDeBanco => new() { "224" };
        public List<string> Paises => new() { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoFibra.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoFibra.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoFibra.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoFibra.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Read through the licence properties, so it reports the value set there, NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
