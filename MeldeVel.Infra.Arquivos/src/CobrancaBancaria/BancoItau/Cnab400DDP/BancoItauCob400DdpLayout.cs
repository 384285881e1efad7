/*
 * Describes the Itaú CNAB400 "Desconto de Duplicatas" remittance layout: bank code 341, country BR
 * and the generic remittance layout type. The constructor builds everything the layout exposes:
 * the accepted carteiras, the boleto formats and a license-properties object. The species,
 * occurrence and action tables are not stored here; each call is passed on to a shared
 * TabelasDoBancoItau instance. ModalidadeDeBoleto comes from the license properties, so this
 * layout and BancoItauCob400DdpPropriedadeDaLicenca must stay consistent.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP
{
    using System.Collections.Generic;
    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Arquivos.Layouts;
    using Tipos.Extensoes;

    public class BancoItauCob400DdpLayout : ILayoutDeCobranca
    {
        /// <summary>
        /// One TabelasDoBancoItau per layout instance, created in the constructor and used by every
        /// table lookup method below.
        /// </summary>
        private readonly TabelasDoBancoItau _tabelasDoBancoItau;

        public BancoItauCob400DdpLayout()
        {
            _tabelasDoBancoItau = new TabelasDoBancoItau();
            // Get-only property assigned once here, so the license data of a layout object can't
            // be swapped later.
            PropriedadeDaLicenca = new BancoItauCob400DdpPropriedadeDaLicenca();
            // Fourteen carteiras, all of type "D". Some Nome values contain tabs and trailing
            // spaces, and they are kept exactly as written. The remittance copies the chosen
            // carteira's Codigo and Tipo into each detail record.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "109", Nome = "DIRETA ELETRONICA SEM EMISSÃO\t\t ", Tipo = "D" },
                new Carteira { Codigo = "112", Nome = "ESCRITURAL ELETRÔNICA\t\t\t\t ", Tipo = "D" },
                new Carteira { Codigo = "156", Nome = "COBRANÇA EXPRESSA ESCRITURAL       ", Tipo = "D" },
                new Carteira { Codigo = "157", Nome = "COBRANÇA EXPRESSA DIRETA ELETRONICA", Tipo = "D" },
                new Carteira { Codigo = "352", Nome = "DESC DP ESCRITURAL – AGÊNCIA\t\t", Tipo = "D" },
                new Carteira { Codigo = "354", Nome = "DESC DP ESCRITURAL – Emp Três     ", Tipo = "D" },
                new Carteira { Codigo = "358", Nome = "DESC DP ESCRITURAL – Emp Dois     ", Tipo = "D" },
                new Carteira { Codigo = "359", Nome = "DESC DP ESCRITURAL A – EMP Dois   ", Tipo = "D" },
                new Carteira { Codigo = "364", Nome = "DESC DP ESCRITURAL A - AGÊNCIA    ", Tipo = "D" },
                new Carteira { Codigo = "365", Nome = "DESC DP ESCRITURAL A – EMP Três   ", Tipo = "D" },
                new Carteira { Codigo = "383", Nome = "DESC DP ESCRITURAL EMP Quatro     ", Tipo = "D" },
                new Carteira { Codigo = "384", Nome = "DESC DP ESCRITURAL A – Emp Quatro ", Tipo = "D" },
                new Carteira { Codigo = "458", Nome = "DESC DP ESCRITURAL – EMP Um       ", Tipo = "D" },
                new Carteira { Codigo = "459", Nome = "DESC DP ESCRITURAL A – EMP Um     ", Tipo = "D" },
            };

            // Boleto format identifiers, each prefixed with the bank code 341.
            FormatosDeBoleto = new List<string>
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo"
            };
        }

        /// <summary>
        /// <see cref="ILayoutDeCobranca.CodigoDoLayout"/>
        /// </summary>
        public string CodigoDoLayout => "341_Cnab400Ddp";

        /// <summary>
        /// <see cref="ILayoutDeCobranca.DescricaoDoLayout"/>
        /// </summary>
        public string DescricaoDoLayout => "Banco Itau CNAB400 Desconto de Duplicatas";

        /// <summary>
        /// <see cref="ILayoutDeCobranca.CodigosDeBanco"/>
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };

        /// <summary>
        /// <see cref="ILayoutDeCobranca.Paises"/>
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// <see cref="ILayoutDeCobranca.TipoLayout"/>
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// <see cref="ILayoutDeCobranca.ObterSiglaEspeciesDeDocumentos"/>
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelasDoBancoItau.ObterSiglaEspeciesDeDocumentos();

        /// <summary>
        /// <see cref="ILayoutDeCobranca.ObterOcorrenciaBancarias"/>
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoItau.OcorrenciaBancarias();
        
        /// <summary>
        /// Filled only by the constructor. The property has no setter, but callers can still change
        /// the list's contents.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }
        
        /// <summary>
        /// Both lookups return whatever TabelasDoBancoItau produces on each call; nothing is cached
        /// here.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoItau.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoItau.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Always NaoDefinido for this layout, because BancoItauCob400DdpPropriedadeDaLicenca sets
        /// that value in its constructor and has no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
