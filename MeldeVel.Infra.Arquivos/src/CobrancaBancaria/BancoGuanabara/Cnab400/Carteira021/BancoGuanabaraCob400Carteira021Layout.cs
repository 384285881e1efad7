/*
 * Describes the Banco Guanabara CNAB400 remittance layout for carteira 021. It exposes fixed
 * identifiers (layout code, bank code 612, country BR and layout type), plus one wallet and one
 * boleto format that the constructor builds once. Lookup tables for document species, occurrences
 * and remittance actions are forwarded from a single TabelasDoBancoGuanabaraCob400 instance.
 * Boleto modality is read through the license-property object, so the two never disagree.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira021
{
    public class BancoGuanabaraCob400Carteira021Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// One table instance is created per layout, and every Obter* method below delegates to it.
        /// </summary>
        private readonly TabelasDoBancoGuanabaraCob400 _tabelasDoBancoGuanabara;

        public BancoGuanabaraCob400Carteira021Layout()
        {
            _tabelasDoBancoGuanabara = new TabelasDoBancoGuanabaraCob400();
            PropriedadeDaLicenca = new BancoGuanabaraCobCarteira021PropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "021", Nome = "Cobrança Simples", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string> { "612_Boleto" };
        }

        public string CodigoDoLayout => "612_Cnab400";
        public string DescricaoDoLayout => "Banco Guanabara CNAB400";

        /// <summary>
        /// The getter builds a new list on each access, so a caller that changes the returned list
        /// does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "612" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoGuanabara.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoGuanabara.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }


        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoGuanabara.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoGuanabara.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// This forwards to the license object, which sets NaoDefinido in its constructor and has
        /// no setter, so the value stays NaoDefinido for the life of the instance.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
