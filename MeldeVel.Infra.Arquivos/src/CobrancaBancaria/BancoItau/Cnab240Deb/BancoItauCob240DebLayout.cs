/*
 * Describes a remittance layout for bank code 341 with automatic account debit: fixed identity
 * values, a list of portfolios and the boleto format codes. The constructor builds one lookup
 * table and one license-properties object. The four Obter methods pass straight through to that
 * table, and ModalidadeDeBoleto is read from the license-properties object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb
{
    public class BancoItauCob240DebLayout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Every Obter method delegates to this single instance, so what they return is exactly
        /// what this table returns on each call.
        /// </summary>
        private readonly TabelaBancoItauDebitoAutomatico _tabelasBancoItau;

        public BancoItauCob240DebLayout()
        {
            _tabelasBancoItau = new TabelaBancoItauDebitoAutomatico();
            PropriedadeDaLicenca = new BancoItauCob240DebPropriedadeDaLicenca();
            // Six portfolios, all of type "I". Codes 109, 110 and 111 share one name, and 112 and
            // 212 share another, so only the code tells them apart.
            Carteiras = new List<ICarteira>
                {
                    new Carteira {Codigo = "109", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I"},
                    new Carteira {Codigo = "110", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I"},
                    new Carteira {Codigo = "111", Nome = "DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I"},
                    new Carteira {Codigo = "112", Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / CONTRATUAL", Tipo = "I"},
                    new Carteira {Codigo = "176", Nome = "Carteira 176 - ShopLine", Tipo = "I"},
                    new Carteira {Codigo = "212", Nome = "ESCRITURAL ELETRÔNICA - SIMPLES / CONTRATUAL", Tipo = "I"}
                };

            FormatosDeBoleto = new List<string> {"341_Boleto", "341_BoletoComprovanteEntrega", "341_BoletoLogoBancoRecibo"};
        }

        public string CodigoDoLayout => "341_DebitoCC";

        public string DescricaoDoLayout => "Banco Itau CNAB240 Débito Automático";

        /// <summary>
        /// Expression-bodied, so each read builds a new list, and a caller that changes it does not
        /// affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };

        /// <summary>
        /// Like CodigosDeBanco, each read returns a new single-item list.
        /// </summary>
        public List<string> Paises => new List<string> {"BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoItau.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// PropriedadeDaLicenca is getter-only and set in the constructor to an object whose
        /// ModalidadeDeBoleto is fixed at NaoDefinido, so this value is NaoDefinido for every
        /// instance of this layout.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto; 
    }
}
