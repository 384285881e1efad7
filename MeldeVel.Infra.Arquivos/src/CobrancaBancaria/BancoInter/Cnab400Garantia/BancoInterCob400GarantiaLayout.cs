/*
 * Describes the Banco Inter "077_Cnab400Garantia" collection layout for the ILayoutDeCobranca
 * contract: fixed identity values, three wallets, two boleto formats and license properties. Each
 * table lookup is forwarded to a single TabelasDoBancoInter built in the constructor, so all calls
 * on one instance read from the same tables object.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia
{
    public class BancoInterCob400GarantiaLayout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoInter _tabelasDoBancoInter;

        public BancoInterCob400GarantiaLayout()
        {
            _tabelasDoBancoInter = new TabelasDoBancoInter();

            // Must be assigned here because ModalidadeDeBoleto reads through it on every access.
            PropriedadeDaLicenca = new BancoInterCobPropriedadeDaLicenca();

            // Created once per instance, so callers share and can modify this same list.
            Carteiras = new List<ICarteira>()
            {
                new Carteira {Codigo = "110", Nome = "Cobrança Direta " , Tipo = "1"},
                new Carteira {Codigo = "121", Nome = "Cobrança Expressa" , Tipo = "1"},
                new Carteira {Codigo = "112", Nome = "Cobrança - Carteira 112" , Tipo = "1"}
            };

            FormatosDeBoleto = new List<string>
            {
                "077_Boleto",
                "077_BoletoLogoBancoRecibo",
            };

        }

        public string CodigoDoLayout => "077_Cnab400Garantia";
        public string DescricaoDoLayout => "Banco Inter CNAB400 Garantia";
        /// <summary>
        /// Expression-bodied, so each read builds a new list and changes to a returned list are
        /// lost, unlike FormatosDeBoleto and Carteiras.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "077" };
        public List<string> Paises => new List<string>() { "BR" };
        /// <summary>
        /// Computed on each read from the generic enum member through the To&lt;int&gt;()
        /// extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessaERetorno.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoInter.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoInter.OcorrenciaBancarias();
        }
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoInter.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoInter.ObterEspeciesDeDocumentos();
        }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
