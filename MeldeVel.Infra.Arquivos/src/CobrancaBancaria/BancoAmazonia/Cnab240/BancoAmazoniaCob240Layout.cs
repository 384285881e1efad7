/*
 * Describes the Banco da Amazônia CNAB 240 collection layout with fixed values: layout code
 * 003_Cnab240, bank 003, country BR, one wallet and one boleto format. Table lookups are forwarded
 * to a single TabelasDoBancoAmazonia created in the constructor. Licence settings come from a
 * BancoAmazoniaCob240PropriedadeDaLicenca, and ModalidadeDeBoleto reads straight through to it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240
{
    public class BancoAmazoniaCob240Layout : ILayoutDeCobranca, ILayoutBancario 
    {
        private readonly TabelasDoBancoAmazonia _tabelasBancoAmazonia;

        public BancoAmazoniaCob240Layout()
        {
            _tabelasBancoAmazonia = new TabelasDoBancoAmazonia();
            PropriedadeDaLicenca = new BancoAmazoniaCob240PropriedadeDaLicenca();

            // Only one wallet is offered, with code and type both "1".
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "1",
                    Nome = "1 - Cobrança Simples",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string>
            {
                "003_Boleto",
            };
        }

        public string CodigoDoLayout => "003_Cnab240";
        
        public string DescricaoDoLayout => "Banco Amazônia CNAB240";
        
        /// <summary>
        /// Expression-bodied, so each read builds a new list and a caller's changes to it are not
        /// kept; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>()
        {
            "003" // Banco Amazonia
        };
        
        public List<string> Paises => new List<string>
        {
            "BR"
        };

        /// <summary>
        /// The generic layout-type enum is exposed as its integer value through the To&lt;int&gt;
        /// extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoAmazonia.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoAmazonia.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoAmazonia.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoAmazonia.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
