/*
 * Describes a CNAB400 collection remittance layout for bank code 341 and country BR: a fixed code
 * and description, one portfolio, three boleto format codes, and lookup tables for document
 * species, remittance actions and bank occurrences. All four lookup methods forward to one
 * TabelasDoBancoItau instance built in the constructor. The boleto modality is read through from
 * the licence-properties object, which is also built there.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI
{
    public class BancoItauCob400LayoutLsInt : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoItau _tabelasDoBancoItau;

        public BancoItauCob400LayoutLsInt()
        {
            _tabelasDoBancoItau = new TabelasDoBancoItau();

            PropriedadeDaLicenca = new BancoItauCob400PropriedadeDaLicencaLsInt();

            // The list holds exactly one portfolio, code "109" with Tipo "1"; the property has no
            // setter, but the list itself stays mutable.
            Carteiras = new List<ICarteira>() {

                new Carteira {
                      Codigo = "109"
                    , Nome = "Banco EvvaVan como Correspondente Itaú"
                    , Tipo = "1"
               },
            };
            FormatosDeBoleto = new List<string>
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo",
            };

        }
      
        public string CodigoDoLayout => "341_CNAB400_LSI";

        public string DescricaoDoLayout => "Banco EvvaVan como Correspondente Itaú CNAB400";

        /// <summary>
        /// Expression-bodied, so each read builds a fresh list and a caller's changes are not seen
        /// by later reads, unlike FormatosDeBoleto and Carteiras, which return the same instance
        /// every time.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>()
        {
            "341",
        };

        public List<string> Paises => new List<string>()
        {
            "BR",
        };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoItau.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Not stored here: it mirrors PropriedadeDaLicenca, whose constructor sets NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
      

    }
}
