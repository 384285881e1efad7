/*
 * Describes the Banco Votorantim CNAB240 collection remittance layout through the
 * ILayoutDeCobranca members. Fixed identity values include the layout code, description, bank code
 * "655", country "BR" and remittance layout type. The wallet list, boleto formats and
 * license-properties object are built once in the constructor. Lookups for document species, bank
 * occurrences and remittance actions are forwarded to a single Banco Votorantim tables instance.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab240
{
    public class BancoVotorantimCob240Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout; every table lookup method below forwards to this instance
        /// rather than holding its own data.
        /// </summary>
        private readonly TabelasDoBancoVotorantimCnab240 _tabelasBancoVotorantim240;

        public BancoVotorantimCob240Layout()
        {
            _tabelasBancoVotorantim240 = new TabelasDoBancoVotorantimCnab240();

            PropriedadeDaLicenca = new BancoVotorantimCobPropriedadeDaLicenca();

            // Each wallet has Tipo "1". Names are padded with trailing spaces to the width of the
            // longest name.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "001", Nome = "Carteira 001                                                  ", Tipo = "1", },
                new Carteira { Codigo = "100", Nome = "Cobrança Escritural para Operação de Desconto                 ", Tipo = "1", },
                new Carteira { Codigo = "200", Nome = "Cobrança Escritural para Carteira Caução – Garantia           ", Tipo = "1", },
                new Carteira { Codigo = "300", Nome = "Cobrança Escritural para Carteira Simples                     ", Tipo = "1", },
                new Carteira { Codigo = "400", Nome = "Cobrança Direta (Pré-Impressa) para Carteira Caução – Garantia", Tipo = "1", },
                new Carteira { Codigo = "500", Nome = "Cobrança Direta (Pré-Impressa) para Carteira Simples          ", Tipo = "1", },
            };

            FormatosDeBoleto = new List<String>
            {
                "655_Boleto",
                "655_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "655_CNAB240";

        public string DescricaoDoLayout => "Banco Votorantim CNAB240";

        /// <summary>
        /// Expression-bodied, so each read builds a fresh list; changes a caller makes to the
        /// returned list do not carry into later reads.
        /// </summary>
        public List<String> CodigosDeBanco => new List<string>
        {
            "655"
        };

        public List<String> Paises => new List<string>
        {
            "BR"
        };

        /// <summary>
        /// The remittance enum member converted to its int value via the To extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoVotorantim240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoVotorantim240.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoVotorantim240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoVotorantim240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read on each access from the license-properties object created in the constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
